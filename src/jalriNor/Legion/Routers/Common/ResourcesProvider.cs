using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;
using jalriNor.Legion.Routers.Common;
using jalriNor.Unity;

namespace jalriNor.Legion.Routers.Common
{
    /// <summary>
    /// Loads and instantiates by Resources path, or by "r://&lt;bundle&gt;.&lt;asset&gt;" from a downloaded
    /// bundle, which here gives the Resources asset of that name (null while the bundle is not
    /// downloaded). The async forms call back on the next frame.
    /// </summary>
    public static class ResourcesProvider
    {
        public const string BUNDLE_SCHEME = "r://";

        public static T Instantiate<T>(string path) where T : Object
        {
            return (T)Object.Instantiate(Resources.Load(path, typeof(T)));
        }

        public static T InstantiateComponent<T>(string path) where T : Component
        {
            return Instantiate<GameObject>(path).GetComponent<T>();
        }

        public static void InstantiateAsync<T>(string path, Action<T> onLoaded) where T : Object
        {
            LoadAsync<T>(path, asset => onLoaded(asset != null ? (T)Object.Instantiate(asset) : null));
        }

        public static void InstantiateCompAsync<T>(string path, Action<T> onLoaded) where T : Component
        {
            InstantiateAsync<GameObject>(path, go => onLoaded(go != null ? go.GetComponent<T>() : null));
        }

        public static void LoadAsync<T>(string path, Action<T> onLoaded) where T : Object
        {
            SingletonScript<Handler>.Instance.StartCoroutine(LoadC(path, onLoaded));
        }

        private static IEnumerator LoadC<T>(string path, Action<T> onLoaded) where T : Object
        {
            yield return null;
            if (path.StartsWith(BUNDLE_SCHEME))
            {
                string name = path.Substring(BUNDLE_SCHEME.Length);
                int dot = name.IndexOf('.');
                path = AssetBundleLoader.Instance.Downloaded(name.Substring(0, dot)) ? name.Substring(dot + 1) : null;
            }
            onLoaded(path != null ? (T)Resources.Load(path, typeof(T)) : null);
        }
    }
}
