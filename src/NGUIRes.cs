using System;
using UnityEngine;

public static class NGUIRes
{
    public static void SetSprite(UISprite sprite, string res) { throw new NotImplementedException(); }
    public static UIAtlas GetAtlas(string res) { throw new NotImplementedException(); }
    public static string GetSpriteName(string res) { throw new NotImplementedException(); }
}
