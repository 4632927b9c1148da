// Stand-in for NGUI's UILabel: its text.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
}
