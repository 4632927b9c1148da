// Stand-in for UnityEngine.GameObject (Unity 4.x API): components, activation and finds.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds its components and child tree, finds, adds and activates them, and creates objects
    /// outside the scene while Engine.building is set. Unlike Unity's GameObject, it offers no
    /// SendMessage, CompareTag or GetComponents.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool inScene;
        internal bool dontDestroyOnLoad;
        /// <summary>For a prefab root: its objects in file order, the order their clones wake in.</summary>
        internal List<GameObject> fileOrder;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            inScene = !Engine.building;
            if (inScene) { Engine.objects.Add(this); }
        }

        public Transform transform { get; private set; }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>Unity 4: reads activeInHierarchy, sets activeSelf.</summary>
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) { return; }
            bool was = activeInHierarchy;
            activeSelfValue = value;
            if (inScene && was != activeInHierarchy) { Engine.Activate(this, !was); }
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (Transform child in transform) { child.gameObject.SetActiveRecursively(state); }
            SetActive(state);
        }

        public static GameObject Find(string name) { return Engine.Find(name); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (inScene && activeInHierarchy) { Engine.Wake(c); }
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            Behaviour b = c as Behaviour;
            if (b != null) { Engine.behaviours.Add(b); }
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }

        public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
        public Component GetComponentInChildren(Type type)
        {
            Component[] all = GetComponentsInChildren(type, false);
            return all.Length > 0 ? all[0] : null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            return Engine.Cast<T>(GetComponentsInChildren(typeof(T), includeInactive));
        }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

        /// <summary>This object's and its descendants' components of the type, depth first; inactive objects only if asked.</summary>
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            Collect(type, includeInactive, found);
            return found.ToArray();
        }

        private void Collect(Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !activeInHierarchy) { return; }
            foreach (Component c in components) { if (type.IsInstanceOfType(c)) { found.Add(c); } }
            foreach (Transform child in transform) { child.gameObject.Collect(type, includeInactive, found); }
        }
    }
}
