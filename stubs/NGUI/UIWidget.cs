// Stand-in for NGUI's UIWidget: size, colour, depth and draw call kept as state; nothing draws.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIWidget : MonoBehaviour
{
    private UIDrawCall mDrawCall;

    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public Color color { get; set; } = Color.white;
    public int depth { get; set; }

    /// <summary>The draw call the widget would be drawn in (made on first use).</summary>
    public UIDrawCall drawCall
    {
        get
        {
            if (mDrawCall == null) { mDrawCall = PrefabText.NewAsset("_UIDrawCall").AddComponent<UIDrawCall>(); }
            return mDrawCall;
        }
    }
}
