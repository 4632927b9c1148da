// Stand-in for UnityEngine.Animation: states made on demand; playing records the clip and advances its time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        private AnimationState current;

        /// <summary>The state of that name, made (1 s long) on first use.</summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s)) { states[name] = s = new AnimationState(name); }
                return s;
            }
        }

        public bool IsPlaying(string name) { return current != null && current.name == name; }

        public bool Play(string animation)
        {
            current = this[animation];
            current.time = current.speed < 0f ? current.length : 0f;
            return true;
        }

        public void CrossFade(string animation, float fadeLength) { Play(animation); }

        public void Stop(string name) { if (IsPlaying(name)) { current = null; } }

        /// <summary>Advances the playing clip; the clip stops at its end.</summary>
        private void Update()
        {
            if (current == null) { return; }
            current.time += Time.deltaTime * current.speed;
            if (current.time > current.length || current.time < 0f) { current = null; }
        }
    }
}
