/*
 * Both GetChild forms resolve the path with Transform.Find from the object's own transform, so a
 * missing path gives null rather than an exception; GetComponentOrNew adds only when none is
 * found, so repeated calls return the same component.
 */
using UnityEngine;

namespace jalriNor.Unity.GameObjects
{
    /// <summary>
    /// Finds children by slash path and gets or adds components on a GameObject.
    /// </summary>
    public static class GameObjectExtension
    {
        public static GameObject GetChild(this GameObject go, string path)
        {
            Transform child = go.transform.Find(path);
            return child == null ? null : child.gameObject;
        }

        public static T GetChild<T>(this GameObject go, string path) where T : Component
        {
            Transform child = go.transform.Find(path);
            // Null also comes back when the child exists but has no T.
            return child == null ? null : child.GetComponent<T>();
        }

        public static T GetComponentOrNew<T>(this GameObject go) where T : Component
        {
            T comp = go.GetComponent<T>();
            if (comp == null) { comp = go.AddComponent<T>(); }
            return comp;
        }
    }
}
