using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    /// <summary>
    /// A pool of copies of one prefab: Retain hands out a free copy (or a new one), Release
    /// deactivates it and gives it back.
    /// </summary>
    public class GameObjectRecycle
    {
        private readonly GameObject prefab;
        private readonly Stack<GoRecycleItem> free = new Stack<GoRecycleItem>();

        public GameObjectRecycle(GameObject prefab)
        {
            this.prefab = prefab;
        }

        public GoRecycleItem Retain()
        {
            if (free.Count > 0) { return free.Pop(); }
            return new GoRecycleItem { go = (GameObject)UnityEngine.Object.Instantiate(prefab), recycle = this };
        }

        public class GoRecycleItem
        {
            public GameObject go;
            internal GameObjectRecycle recycle;

            public void Release()
            {
                go.SetActiveRecursively(false);
                recycle.free.Push(this);
            }
        }
    }
}
