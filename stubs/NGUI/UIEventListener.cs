// Stand-in for NGUI's UIEventListener: hands OnClick, OnPress, OnDrag and OnHover to its delegates.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public BoolDelegate onHover;
    public VectorDelegate onDrag;

    void OnClick() { if (onClick != null) { onClick(gameObject); } }
    void OnPress(bool isPressed) { if (onPress != null) { onPress(gameObject, isPressed); } }
    void OnHover(bool isOver) { if (onHover != null) { onHover(gameObject, isOver); } }
    void OnDrag(Vector2 delta) { if (onDrag != null) { onDrag(gameObject, delta); } }

    /// <summary>The object's listener, added if it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}
