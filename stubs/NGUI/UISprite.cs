// Stand-in for NGUI's UISprite: atlas, sprite name and fill amount.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UISprite : UIWidget
{
    private float mFillAmount = 1f;

    public string spriteName { get; set; }
    public UIAtlas atlas { get; set; }
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}
