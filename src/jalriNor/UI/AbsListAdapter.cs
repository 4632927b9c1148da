using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.UI;

namespace jalriNor.UI
{
    public abstract class AbsListAdapter<T> : MonoBehaviour
    {
        public List<T> Items { get; set; }
        public List<GameObject> Views { get; }
        public T GetItem(int index) { throw new NotImplementedException(); }
        public int GetItemCount() { throw new NotImplementedException(); }
        public GameObject GetView(int index) { throw new NotImplementedException(); }
        public TComp GetChild<TComp>(GameObject view, string path) where TComp : Component { throw new NotImplementedException(); }
        public virtual void Reset() { throw new NotImplementedException(); }
        public abstract void ResetView(int index, GameObject view);
        public virtual Transform GetTransform() { throw new NotImplementedException(); }
    }
}
