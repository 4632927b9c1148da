using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Application
    {
        public static bool isPlaying { get; }
        public static string loadedLevelName { get; }
        public static void Quit() { throw new NotImplementedException(); }
    }
}
