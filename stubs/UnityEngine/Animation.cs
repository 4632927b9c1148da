using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public AnimationState this[string name] { get { throw new NotImplementedException(); } }
        public bool Play(string animation) { throw new NotImplementedException(); }
        public void Stop(string name) { throw new NotImplementedException(); }
        public void CrossFade(string animation, float fadeLength) { throw new NotImplementedException(); }
    }
}
