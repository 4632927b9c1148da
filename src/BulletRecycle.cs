using System;
using UnityEngine;

public class BulletRecycle
{
    public static BulletRecycle Instance { get; }
    public RecycleItem Retain() { throw new NotImplementedException(); }
    public class RecycleItem
    {
        public Bullet comp;
    }
}
