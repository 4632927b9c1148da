using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Screen
    {
        public static int width { get; }
        public static int height { get; }
    }
}
