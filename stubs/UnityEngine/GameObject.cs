using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public Transform transform { get; }
        public bool active { get; set; }
        public void SetActiveRecursively(bool state) { throw new NotImplementedException(); }
        public T GetComponent<T>() where T : Component { throw new NotImplementedException(); }
        public T AddComponent<T>() where T : Component { throw new NotImplementedException(); }
        public T[] GetComponentsInChildren<T>() where T : Component { throw new NotImplementedException(); }
    }
}
