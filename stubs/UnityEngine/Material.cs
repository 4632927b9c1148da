// Stand-in for UnityEngine.Material: shader, render queue, colour and named textures and offsets kept as data.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        private Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        internal Material() : this(Shader.Find("Diffuse")) { }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader == null ? "" : shader.name;
        }

        public Shader shader { get; set; }
        /// <summary>
        /// Starts at 2000 whatever the shader and changes only when set; Unity reports the shader's
        /// own queue until a material overrides it.
        /// </summary>
        public int renderQueue { get; set; } = 2000;
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Color color { get; set; } = Color.white;

        public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
        public Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { Vector2 o; return offsets.TryGetValue(propertyName, out o) ? o : Vector2.zero; }

        internal override void CopyState()
        {
            textures = new Dictionary<string, Texture>(textures);
            offsets = new Dictionary<string, Vector2>(offsets);
        }
    }
}
