// Stand-in for UnityEngine.RenderTexture: keeps its size and format; Release marks it released.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        private bool released;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.ARGB32) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public void Release() { released = true; }
        /// <summary>
        /// True from construction until Release here; Unity reports false until Create or first
        /// use.
        /// </summary>
        public bool IsCreated() { return !released; }
    }
}
