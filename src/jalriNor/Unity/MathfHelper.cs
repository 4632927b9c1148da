using System;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    public static class MathfHelper
    {
        public static float EulerRange(float euler, float min, float max) { throw new NotImplementedException(); }
        public static float Range(float value, float min, float max) { throw new NotImplementedException(); }
    }
}
