// Stand-in for UnityEngine.Renderer: keeps its material (a blank one until set); nothing draws.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material shared;
        private bool instanced;

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get { return shared ?? (shared = new Material(Shader.Find("Diffuse"))); }
            set { shared = value; instanced = false; }
        }

        /// <summary>The renderer's own copy of its shared material, made on first use, as in Unity.</summary>
        public Material material
        {
            get
            {
                if (!instanced) { shared = (Material)Instantiate(sharedMaterial); instanced = true; }
                return shared;
            }
            set { shared = value; instanced = true; }
        }
    }
}
