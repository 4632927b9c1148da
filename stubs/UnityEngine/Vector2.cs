using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;
        public Vector2(float x, float y) { }
        public static Vector2 one { get; }
        public static Vector2 operator *(Vector2 a, float d) { throw new NotImplementedException(); }
        public static Vector2 operator /(Vector2 a, float d) { throw new NotImplementedException(); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }
}
