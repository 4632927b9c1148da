using System;
using UnityEngine;

public class NGUIClick : MonoBehaviour
{
    public object obj;
    public ClickDelegate onClick;
    public VoidDelegate onOriginClick;
    public VectorDelegate onDrag;
    public BoolDelegate onPress;
    public BoolDelegate onHover;
    public void ClearListener() { throw new NotImplementedException(); }
    public delegate void ClickDelegate(GameObject go, object obj);
    public delegate void VoidDelegate(GameObject go);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void BoolDelegate(GameObject go, bool state);
}
