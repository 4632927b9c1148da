using System;
using UnityEngine;
using jalriNor.Legion.UI;

/// <summary>
/// The weapon preview: the preview camera's picture in a texture, turned by drags on it; when
/// the holder is made toggleable, a tap on the picture switches it between its place and the full
/// screen.
/// </summary>
public class WeaponTextureHolder : NGUICompHolder
{
    public bool fullScreen;
    private readonly Vector2 relativeOffset;
    private readonly Vector2 relativeSize;
    private readonly bool toggleable;

    public WeaponTextureHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize, bool toggleable) : base(prefabName, relativeOffset, relativeSize)
    {
        this.relativeOffset = relativeOffset;
        this.relativeSize = relativeSize;
        this.toggleable = toggleable;
    }

    /// <summary>
    /// A drag on the picture turns the preview camera.
    /// </summary>
    public override void Init()
    {
        base.Init();
        GetComponent<NGUIClick>("weapontexture").onDrag += (go, delta) => GunCamera.Instance.Rotate(delta);
    }

    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        GetComponent<UITexture>("weapontexture").mainTexture = GunCamera.Instance.renderTexture;
    }

    public void Toggle()
    {
        fullScreen = !fullScreen;
        go.GetComponent<UIAnchor>().relativeOffset = fullScreen ? new Vector2(0.5f, 0.5f) : relativeOffset;
        go.GetComponent<UIStretch>().relativeSize = fullScreen ? Vector2.one : relativeSize;
    }

    public override void OnClick(GameObject go)
    {
        if (toggleable && go.name == "weapontexture") { Toggle(); }
    }
}
