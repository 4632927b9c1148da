// Stand-in for NGUI's UIAnchor: each Update it places its object on a side of its container (a widget) or of the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center
    }

    public GameObject container;
    public Side side = Side.Center;
    public Vector2 relativeOffset;

    /// <summary>UI units are screen pixels with the screen's centre at the origin.</summary>
    void Update()
    {
        UIWidget widget = container != null ? container.GetComponent<UIWidget>() : null;
        Vector3 center = widget != null ? widget.transform.position : Vector3.zero;
        Vector2 size = widget != null ? new Vector2(widget.width * widget.transform.lossyScale.x, widget.height * widget.transform.lossyScale.y)
            : new Vector2(Screen.width, Screen.height);
        float sx = side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft ? -0.5f
            : side == Side.BottomRight || side == Side.Right || side == Side.TopRight ? 0.5f : 0f;
        float sy = side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight ? -0.5f
            : side == Side.TopLeft || side == Side.Top || side == Side.TopRight ? 0.5f : 0f;
        transform.position = new Vector3(center.x + (sx + relativeOffset.x) * size.x, center.y + (sy + relativeOffset.y) * size.y, transform.position.z);
    }
}
