// Stand-in for NGUI's UIAnchor: each Update it places its object at its offset from the centre of its container (a widget) or of the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIAnchor : MonoBehaviour
{
    public GameObject container;
    public Vector2 relativeOffset;

    /// <summary>UI units are screen pixels with the screen's centre at the origin.</summary>
    void Update()
    {
        UIWidget widget = container != null ? container.GetComponent<UIWidget>() : null;
        Vector3 center = widget != null ? widget.transform.position : Vector3.zero;
        Vector2 size = widget != null ? new Vector2(widget.width * widget.transform.lossyScale.x, widget.height * widget.transform.lossyScale.y)
            : new Vector2(Screen.width, Screen.height);
        transform.position = new Vector3(center.x + relativeOffset.x * size.x, center.y + relativeOffset.y * size.y, transform.position.z);
    }
}
