using System;
using UnityEngine;
using jalriNor.Legion.UI;

namespace jalriNor.Legion.UI
{
    public class NGUICompHolder
    {
        public GameObject go;
        public NGUICompHolder(string prefabName) { }
        public NGUICompHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize) { }
        public T GetComponent<T>(string path) where T : Component { throw new NotImplementedException(); }
        public GameObject GetChild(string path) { throw new NotImplementedException(); }
        public virtual void Init() { throw new NotImplementedException(); }
        public virtual void Reset(params object[] messages) { throw new NotImplementedException(); }
        public virtual void Destroy() { throw new NotImplementedException(); }
        public virtual void OnClick(GameObject go) { throw new NotImplementedException(); }
    }
}
