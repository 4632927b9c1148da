// Stand-in for NGUI's UITable: lays its active children out in a column, in name order when sorted.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UITable : MonoBehaviour
{
    public bool sorted;
    public bool repositionNow;

    void Start() { Reposition(); }

    void LateUpdate()
    {
        if (!repositionNow) { return; }
        repositionNow = false;
        Reposition();
    }

    /// <summary>Each active child goes below the previous one, as far down as its widget is high (100 without one).</summary>
    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        foreach (Transform child in transform) { if (child.gameObject.activeSelf) { children.Add(child); } }
        if (sorted) { children.Sort((a, b) => string.CompareOrdinal(a.name, b.name)); }
        float y = 0f;
        foreach (Transform child in children)
        {
            child.localPosition = new Vector3(0f, y, child.localPosition.z);
            UIWidget widget = child.GetComponentInChildren<UIWidget>();
            y -= widget != null ? widget.height : 100f;
        }
    }
}
