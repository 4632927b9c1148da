using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Resources
    {
        public static Object Load(string path) { throw new NotImplementedException(); }
        public static void UnloadUnusedAssets() { throw new NotImplementedException(); }
    }
}
