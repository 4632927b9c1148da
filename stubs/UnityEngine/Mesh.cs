using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Mesh : Object
    {
        public int subMeshCount { get; }
        public Vector2[] uv { get; set; }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices) { throw new NotImplementedException(); }
        public void Optimize() { throw new NotImplementedException(); }
    }
}
