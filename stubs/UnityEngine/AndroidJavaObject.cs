using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args) { throw new NotImplementedException(); }
        public T Call<T>(string methodName, params object[] args) { throw new NotImplementedException(); }
        public T GetStatic<T>(string fieldName) { throw new NotImplementedException(); }
    }
}
