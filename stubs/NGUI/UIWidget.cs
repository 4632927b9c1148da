using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIWidget : MonoBehaviour
{
    public int width { get; set; }
    public int height { get; set; }
    public Color color { get; set; }
    public int depth { get; set; }
    public UIDrawCall drawCall { get; }
}
