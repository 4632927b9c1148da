using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Rect
    {
        public float xMin { get { throw new NotImplementedException(); } }
        public float xMax { get { throw new NotImplementedException(); } }
        public float yMin { get { throw new NotImplementedException(); } }
        public float yMax { get { throw new NotImplementedException(); } }
    }
}
