// Stand-in for UnityEngine.Resources: prefabs read from text files in the resources folder, blank placeholders for the rest.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Resources
    {
        private static readonly Dictionary<string, string> files = new Dictionary<string, string>();
        private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        /// <summary>Indexes the .txt files under the folder by path without extension, ignoring case as Unity does.</summary>
        internal static void Reset(string resourcesPath)
        {
            files.Clear();
            cache.Clear();
            string root = Path.GetFullPath(resourcesPath);
            if (!Directory.Exists(root)) { return; }
            foreach (string file in Directory.GetFiles(root, "*.txt", SearchOption.AllDirectories))
            {
                string rel = Path.GetRelativePath(root, file).Replace('\\', '/');
                files[rel.Substring(0, rel.Length - 4).ToLowerInvariant()] = file;
            }
        }

        internal static string FindFile(string path)
        {
            string file;
            return files.TryGetValue(path.ToLowerInvariant(), out file) ? file : null;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        /// <summary>
        /// The prefab (or the component of that type on its root) if Resources/PATH.txt exists, else a
        /// blank placeholder of the type (a Texture2D for Object, an empty GameObject for GameObject).
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance;
            string file = FindFile(path);
            if (file != null && (type.IsAssignableFrom(typeof(GameObject)) || typeof(Component).IsAssignableFrom(type)))
            {
                Object prefab;
                if (!cache.TryGetValue(path, out prefab))
                {
                    List<GameObject> order;
                    List<GameObject> roots = PrefabText.Parse(file, out order);
                    prefab = roots[0];
                    roots[0].fileOrder = order;
                    cache[path] = prefab;
                }
                return type.IsAssignableFrom(typeof(GameObject)) ? prefab : ((GameObject)prefab).GetComponent(type);
            }
            string key = type.FullName + ":" + path;
            Object placeholder;
            if (!cache.TryGetValue(key, out placeholder))
            {
                placeholder = Placeholder(Path.GetFileName(path), type == typeof(Object) ? typeof(Texture2D) : type);
                cache[key] = placeholder;
            }
            return placeholder;
        }

        private static Object Placeholder(string name, Type type)
        {
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract) { return null; }
                GameObject go = PrefabText.NewAsset(name);
                return type == typeof(GameObject) ? (Object)go : go.AddComponent(type);
            }
            Object o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        public static void UnloadUnusedAssets() { cache.Clear(); }
    }
}
