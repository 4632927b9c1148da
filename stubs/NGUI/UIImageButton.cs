// Stand-in for NGUI's UIImageButton: swaps its target sprite's name on enable, press and hover.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;

    /// <summary>Enabled while its collider is.</summary>
    private bool isEnabled { get { Collider c = collider; return c != null && c.enabled; } }

    void Awake() { if (target == null) { target = GetComponentInChildren<UISprite>(); } }

    void OnEnable() { UpdateImage(); }

    void OnPress(bool pressed)
    {
        if (pressed) { SetSprite(pressedSprite); } else { UpdateImage(); }
    }

    void OnHover(bool isOver)
    {
        if (isEnabled) { SetSprite(isOver ? hoverSprite : normalSprite); }
    }

    private void UpdateImage() { if (isEnabled) { SetSprite(normalSprite); } }

    private void SetSprite(string sprite)
    {
        if (target != null && !string.IsNullOrEmpty(sprite)) { target.spriteName = sprite; }
    }
}
