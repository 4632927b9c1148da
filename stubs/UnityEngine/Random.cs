// Stand-in for UnityEngine.Random, seeded anew by each Engine.Start so runs repeat.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Random
    {
        private static System.Random random = new System.Random(0);

        internal static void Reset() { random = new System.Random(0); }

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * value; }

        /// <summary>An int from min included to max excluded; min when max is not above it.</summary>
        public static int Range(int min, int max) { return max > min ? random.Next(min, max) : min; }

        public static float value { get { return (float)random.NextDouble(); } }
    }
}
