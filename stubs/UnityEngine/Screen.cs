// Stand-in for UnityEngine.Screen: a 1280x720 screen.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }
}
