using System;
using UnityEngine;

/// <summary>
/// Sprites named "Atlas/Path.spriteName": the atlas prefab at the path before the last '.', the
/// sprite name after it.
/// </summary>
public static class NGUIRes
{
    public static void SetSprite(UISprite sprite, string res)
    {
        sprite.atlas = GetAtlas(res);
        sprite.spriteName = GetSpriteName(res);
    }

    public static UIAtlas GetAtlas(string res)
    {
        GameObject atlas = (GameObject)Resources.Load(res.Substring(0, res.LastIndexOf('.')), typeof(GameObject));
        return atlas.GetComponent<UIAtlas>();
    }

    public static string GetSpriteName(string res)
    {
        return res.Substring(res.LastIndexOf('.') + 1);
    }
}
