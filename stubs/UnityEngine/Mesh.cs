// Stand-in for UnityEngine.Mesh: vertices and uv kept as data.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int subMeshCount { get; set; } = 1;

        /// <summary>Appends the meshes' vertices and uv, one copy per instance; one submesh when merged.</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> v = new List<Vector3>();
            List<Vector2> u = new List<Vector2>();
            foreach (CombineInstance ci in combine)
            {
                v.AddRange(ci.mesh.vertices);
                u.AddRange(ci.mesh.uv);
            }
            vertices = v.ToArray();
            uv = u.ToArray();
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
        }

        public void Optimize() { }
    }
}
