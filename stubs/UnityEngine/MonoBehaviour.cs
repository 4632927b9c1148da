using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { throw new NotImplementedException(); }
        public Coroutine StartCoroutine(string methodName) { throw new NotImplementedException(); }
        public void StopCoroutine(string methodName) { throw new NotImplementedException(); }
    }
}
