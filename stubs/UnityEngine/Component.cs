using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public Transform transform { get; }
        public GameObject gameObject { get; }
        public Animation animation { get; }
        public Renderer renderer { get; }
        public Collider collider { get; }
        public Rigidbody rigidbody { get; }
        public T GetComponent<T>() where T : Component { throw new NotImplementedException(); }
        public T GetComponentInChildren<T>() where T : Component { throw new NotImplementedException(); }
        public T[] GetComponentsInChildren<T>() where T : Component { throw new NotImplementedException(); }
    }
}
