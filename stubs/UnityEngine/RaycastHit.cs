// Stand-in for UnityEngine.RaycastHit.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        /// <summary>
        /// Here always the collider's transform; Unity prefers an attached rigidbody's transform.
        /// </summary>
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }
}
