// Stand-in for UnityEngine.Coroutine: a stack of routines stepped once a frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Steps a stack of routines once a frame, running yielded enumerators inline. It holds on a
    /// WaitForSeconds, another coroutine or an async load; any other yielded value resumes on the
    /// next step.
    /// </summary>
    public class Coroutine : YieldInstruction
    {
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly string methodName;
        internal bool done;
        internal int lastFrame = -1;
        private object waitFor;

        internal Coroutine(IEnumerator routine, string methodName)
        {
            stack.Push(routine);
            this.methodName = methodName;
        }

        /// <summary>Resumes the routine unless what it yielded still holds it; nested routines run inline; an exception ends it.</summary>
        internal void Step()
        {
            lastFrame = Engine.frameCount;
            if (!Ready()) { return; }
            waitFor = null;
            while (!done && stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                object current = top.Current;
                IEnumerator nested = current as IEnumerator;
                if (nested != null) { stack.Push(nested); continue; }
                if (current is WaitForSeconds) { waitFor = Time.time + ((WaitForSeconds)current).seconds - 0.0001f; }
                else if (current is Coroutine || current is AsyncOperation) { waitFor = current; }
                return;
            }
            done = true;
        }

        private bool Ready()
        {
            if (waitFor is float) { return Time.time >= (float)waitFor; }
            if (waitFor is Coroutine) { return ((Coroutine)waitFor).done; }
            if (waitFor is AsyncOperation) { return ((AsyncOperation)waitFor).isDone; }
            return true;
        }
    }
}
