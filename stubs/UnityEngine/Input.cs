// Stand-in for UnityEngine.Input: keys set down by Engine.KeyDown for one frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Input
    {
        internal static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        internal static void Reset()
        {
            pending.Clear();
            down.Clear();
        }

        /// <summary>Keys given since last frame go down for this frame.</summary>
        internal static void Advance()
        {
            down.Clear();
            down.UnionWith(pending);
            pending.Clear();
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
    }
}
