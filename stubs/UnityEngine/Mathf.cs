using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = 3.1415927f;
        public static float Tan(float f) { throw new NotImplementedException(); }
        public static int RoundToInt(float f) { throw new NotImplementedException(); }
        public static int Max(int a, int b) { throw new NotImplementedException(); }
        public static float Max(float a, float b) { throw new NotImplementedException(); }
        public static int Min(int a, int b) { throw new NotImplementedException(); }
        public static float Lerp(float a, float b, float t) { throw new NotImplementedException(); }
        public static float Pow(float f, float p) { throw new NotImplementedException(); }
    }
}
