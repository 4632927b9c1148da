// Stand-in for UnityEngine.Collider: every collider is a sphere at its transform's position.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        /// <summary>The sphere's radius: 0.5 for any collider but a SphereCollider.</summary>
        internal virtual float Radius { get { return 0.5f; } }
    }
}
