// Stand-in for UnityEngine.AnimationCurve: evaluated linearly between keys.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationCurve
    {
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public Keyframe[] keys { get; set; }

        public float Evaluate(float time)
        {
            if (keys.Length == 0) { return 0f; }
            if (time <= keys[0].time) { return keys[0].value; }
            for (int i = 1; i < keys.Length; i++)
            {
                Keyframe a = keys[i - 1], b = keys[i];
                // Straight lines between keys, ignoring tangents; Unity interpolates a Hermite
                // curve through them.
                if (time <= b.time) { return b.time > a.time ? a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time) : b.value; }
            }
            return keys[keys.Length - 1].value;
        }
    }
}
