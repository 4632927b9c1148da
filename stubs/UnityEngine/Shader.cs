// Stand-in for UnityEngine.Shader: a named placeholder.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        /// <summary>The one placeholder shader of that name.</summary>
        public static Shader Find(string name)
        {
            lock (shaders)
            {
                Shader s;
                if (!shaders.TryGetValue(name, out s)) { shaders[name] = s = new Shader { name = name }; }
                return s;
            }
        }
    }
}
