// Stand-in for UnityEngine.SphereCollider.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;

        internal override float Radius { get { return radius; } }
    }
}
