using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Color
    {
        public Color(float r, float g, float b, float a) { }
        public static Color white { get; }
        public static Color gray { get; }
        public static Color green { get; }
        public static Color yellow { get; }
        public static Color red { get; }
    }
}
