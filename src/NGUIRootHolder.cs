using System;
using UnityEngine;

public class NGUIRootHolder
{
    public Transform GetRootTransform() { throw new NotImplementedException(); }
}
