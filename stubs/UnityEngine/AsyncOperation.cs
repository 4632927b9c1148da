// Stand-in for UnityEngine.AsyncOperation: a scene load that Engine.Frame completes on the next frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal readonly string sceneName;

        internal AsyncOperation(string sceneName) { this.sceneName = sceneName; }

        public bool isDone { get; internal set; }
        public float progress { get { return isDone ? 1f : 0f; } }
    }
}
