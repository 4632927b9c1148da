// Stand-in for UnityEngine.MonoBehaviour: life-cycle messages (called by Engine) and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Runs the routine to its first yield now; the engine steps it once a frame after Update.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }), methodName);
        }

        private Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(routine, methodName);
            coroutines.Add(co);
            co.Step();
            if (co.done) { coroutines.Remove(co); }
            return co;
        }

        /// <summary>
        /// Stops by name only; Unity can also stop by IEnumerator or Coroutine.
        /// </summary>
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in coroutines.FindAll(c => c.methodName == methodName)) { co.done = true; }
            coroutines.RemoveAll(c => c.done);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in coroutines) { co.done = true; }
            coroutines.Clear();
        }
    }
}
