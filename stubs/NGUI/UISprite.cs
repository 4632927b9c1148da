using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UISprite : UIWidget
{
    public string spriteName { get; set; }
    public float fillAmount { get; set; }
    public UIAtlas atlas { get; set; }
}
