// Stand-in for UnityEngine.Object: names, Unity's null test on destroyed objects, Destroy, Instantiate, finds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objName = "";
        internal bool destroyed;

        public string name
        {
            get { Component c = this as Component; return c != null ? c.gameObject.name : objName; }
            set { Component c = this as Component; if (c != null) { c.gameObject.name = value; } else { objName = value; } }
        }

        public static void Destroy(Object obj) { if (obj != null) { Engine.destroyQueue.Add(obj); } }

        /// <summary>
        /// A null original ends in a NullReferenceException here, while Unity throws an
        /// ArgumentException saying the object to instantiate is null.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (original is GameObject || original is Component)
            {
                GameObject go = original as GameObject ?? ((Component)original).gameObject;
                Dictionary<Object, Object> map = Engine.Clone(new List<GameObject> { go }, go.fileOrder, "(Clone)");
                return map[original];
            }
            Object copy = (Object)original.MemberwiseClone();
            copy.objName = original.objName + "(Clone)";
            copy.CopyState();
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : copy is Component ? ((Component)copy).transform : null;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        /// <summary>Gives a non-scene clone its own copies of mutable state.</summary>
        internal virtual void CopyState() { }

        public static implicit operator bool(Object exists) { return exists != null; }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.destroyed, yNull = (object)y == null || y.destroyed;
            if (xNull || yNull) { return xNull && yNull; }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>Components of that type on active scene objects, GameObjects too if asked.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) { continue; }
                if (type.IsInstanceOfType(go)) { found.Add(go); }
                foreach (Component c in go.components) { if (type.IsInstanceOfType(c)) { found.Add(c); } }
            }
            return found.ToArray();
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
    }
}
