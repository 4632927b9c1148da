// Stand-in for NGUI's UITexture: its texture.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }
}
