using System;
using System.Collections;
using UnityEngine;
using jalriNor.Async;

namespace jalriNor.Async
{
    /// <summary>
    /// Yield to wait that many seconds of real time, whatever the time scale.
    /// </summary>
    public class WaitForRealSeconds : IEnumerator
    {
        private readonly float endTime;

        public WaitForRealSeconds(float seconds)
        {
            endTime = Time.realtimeSinceStartup + seconds;
        }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            return Time.realtimeSinceStartup < endTime;
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }
    }
}
