using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get { throw new NotImplementedException(); } }
        public Vector3 normal { get { throw new NotImplementedException(); } }
    }
}
