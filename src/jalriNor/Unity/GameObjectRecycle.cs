using System;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    public class GameObjectRecycle
    {
        public class GoRecycleItem
        {
            public GameObject go;
            public void Release() { throw new NotImplementedException(); }
        }
    }
}
