using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Time
    {
        public static float deltaTime { get; }
        public static float timeScale { get; set; }
        public static float realtimeSinceStartup { get; }
    }
}
