using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh { get { throw new NotImplementedException(); } set { } }
        public int subMeshIndex { get { throw new NotImplementedException(); } set { } }
    }
}
