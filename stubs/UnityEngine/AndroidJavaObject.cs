// Stand-in for UnityEngine.AndroidJavaObject on a desktop: there is no Java VM, so every use throws.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal AndroidJavaObject() { throw new Exception("JNI: no Java VM (not running on Android)"); }

        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public T GetStatic<T>(string fieldName) { return default(T); }
    }
}
