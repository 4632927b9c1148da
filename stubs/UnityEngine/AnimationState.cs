// Stand-in for UnityEngine.AnimationState.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        internal AnimationState(string name) { this.name = name; }

        public string name { get; private set; }
        public float speed { get; set; } = 1f;
        /// <summary>
        /// Settable and 1 by default, unlike Unity's read-only clip length.
        /// </summary>
        public float length { get; set; } = 1f;
        public float time { get; set; }
        public int layer { get; set; }
    }
}
