// Stand-in for UnityEngine.Time: a simulated clock that Engine.Frame advances by one fixed step.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Time
    {
        private static double scaledTime;

        public static float deltaTime { get; private set; }
        public static float time { get { return (float)scaledTime; } }
        public static float timeScale { get; set; }
        public static float fixedDeltaTime { get; set; }
        /// <summary>
        /// Frame count times the fixed step, not Unity's wall-clock time.
        /// </summary>
        public static float realtimeSinceStartup { get { return (float)(Engine.frameCount * (double)Engine.Step); } }

        internal static void Reset()
        {
            scaledTime = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
            deltaTime = Engine.Step;
        }

        internal static void Advance()
        {
            deltaTime = Engine.Step * timeScale;
            scaledTime += deltaTime;
        }
    }
}
