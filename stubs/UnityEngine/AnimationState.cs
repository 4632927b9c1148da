using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        public float speed { get; set; }
        public float length { get; }
        public int layer { get; set; }
    }
}
