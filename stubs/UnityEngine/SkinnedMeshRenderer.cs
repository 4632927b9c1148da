// Stand-in for UnityEngine.SkinnedMeshRenderer: a blank mesh and no bones until set.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        private Mesh mesh;

        public Mesh sharedMesh { get { return mesh ?? (mesh = new Mesh()); } set { mesh = value; } }
        public Transform[] bones { get; set; } = new Transform[0];
    }
}
