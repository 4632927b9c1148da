using System;
using UnityEngine;
using Object = UnityEngine.Object;
using jalriNor.Legion.Routers.Common;

namespace jalriNor.Legion.Routers.Common
{
    public static class ResourcesProvider
    {
        public static T Instantiate<T>(string path) where T : Object { throw new NotImplementedException(); }
        public static T InstantiateComponent<T>(string path) where T : Component { throw new NotImplementedException(); }
        public static void InstantiateAsync<T>(string path, Action<T> onLoaded) where T : Object { throw new NotImplementedException(); }
        public static void InstantiateCompAsync<T>(string path, Action<T> onLoaded) where T : Component { throw new NotImplementedException(); }
        public static void LoadAsync<T>(string path, Action<T> onLoaded) where T : Object { throw new NotImplementedException(); }
    }
}
