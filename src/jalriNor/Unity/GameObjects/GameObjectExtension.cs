using System;
using UnityEngine;
using jalriNor.Unity.GameObjects;

namespace jalriNor.Unity.GameObjects
{
    public static class GameObjectExtension
    {
        public static GameObject GetChild(this GameObject go, string path) { throw new NotImplementedException(); }
        public static T GetChild<T>(this GameObject go, string path) where T : Component { throw new NotImplementedException(); }
        public static T GetComponentOrNew<T>(this GameObject go) where T : Component { throw new NotImplementedException(); }
    }
}
