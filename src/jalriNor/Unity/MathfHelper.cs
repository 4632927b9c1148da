using System;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    public static class MathfHelper
    {
        /// <summary>
        /// An euler angle (0..360) read as -180..180 and clamped to min..max, e.g. 350 in (-30, 30)
        /// gives -10.
        /// </summary>
        public static float EulerRange(float euler, float min, float max)
        {
            euler %= 360f;
            if (euler > 180f) { euler -= 360f; }
            else if (euler < -180f) { euler += 360f; }
            return Range(euler, min, max);
        }

        public static float Range(float value, float min, float max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}
