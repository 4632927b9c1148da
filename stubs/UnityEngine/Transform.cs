using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        public Vector3 eulerAngles { get; set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Vector3 localScale { get; set; }
        public Transform parent { get; set; }
        public int childCount { get; }
        public Transform Find(string name) { throw new NotImplementedException(); }
        public Transform GetChild(int index) { throw new NotImplementedException(); }
        public void LookAt(Vector3 worldPosition) { throw new NotImplementedException(); }
    }
}
