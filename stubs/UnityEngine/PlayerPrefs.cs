using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        public static int GetInt(string key) { throw new NotImplementedException(); }
        public static int GetInt(string key, int defaultValue) { throw new NotImplementedException(); }
        public static void SetInt(string key, int value) { throw new NotImplementedException(); }
    }
}
