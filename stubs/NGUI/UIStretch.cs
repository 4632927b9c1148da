// Stand-in for NGUI's UIStretch: each Update it sizes its widget to relativeSize of the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIStretch : MonoBehaviour
{
    public Vector2 relativeSize = Vector2.one;

    void Update()
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget == null) { return; }
        widget.width = Mathf.RoundToInt(relativeSize.x * Screen.width);
        widget.height = Mathf.RoundToInt(relativeSize.y * Screen.height);
    }
}
