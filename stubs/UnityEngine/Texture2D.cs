// Stand-in for UnityEngine.Texture2D: no pixels; PackTextures lays the textures out in a grid.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture2D : Texture
    {
        internal Texture2D() { }

        /// <summary>Unity's built-in 4x4 white texture.</summary>
        public static Texture2D whiteTexture { get; } = new Texture2D(4, 4, TextureFormat.ETC_RGB4, false) { name = "white" };

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>One rect (in 0..1 units) per texture, in a grid of equal cells, row by row.</summary>
        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize)
        {
            int cols = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(textures.Length)));
            int rows = Math.Max(1, (textures.Length + cols - 1) / cols);
            Rect[] rects = new Rect[textures.Length];
            for (int i = 0; i < rects.Length; i++)
            {
                rects[i] = new Rect((float)(i % cols) / cols, (float)(i / cols) / rows, 1f / cols, 1f / rows);
            }
            return rects;
        }
    }
}
