using System;
using System.Collections;
using System.Threading;
using UnityEngine;
using jalriNor.Async;

namespace jalriNor.Async
{
    /// <summary>
    /// Yield that runs the action on a worker thread and waits for it; each frame of waiting gives
    /// the worker up to one frame's time.
    /// </summary>
    public class WaitForThreadCoroutine : IEnumerator
    {
        private readonly Thread thread;

        public WaitForThreadCoroutine(Action threadAction)
        {
            thread = new Thread(() => threadAction());
            thread.Start();
        }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return !thread.Join(TimeSpan.FromSeconds(Time.deltaTime));
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }
    }
}
