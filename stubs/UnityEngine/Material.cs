using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public int renderQueue { get; set; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { throw new NotImplementedException(); }
        public void SetTexture(string propertyName, Texture texture) { throw new NotImplementedException(); }
    }
}
