// Not part of Unity: the host that plays the Unity player's part for the player and the tests (world, frames, input, messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Static host standing in for the Unity player: it owns the scene's object and behaviour
    /// lists, builds scenes and prefab clones from parsed text, and drives each frame's life-cycle
    /// calls by reflection. Start resets the world. LoadScene, Frame and Run then advance it, and
    /// Tap, Press, Drag and KeyDown inject input between frames.
    /// </summary>
    public static class Engine
    {
        /// <summary>One frame of game time, in seconds.</summary>
        public const float Step = 1f / 30f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<AsyncOperation> pendingLoads = new List<AsyncOperation>();
        internal static int frameCount;
        /// <summary>True while prefab assets are built: new objects stay out of the scene and nothing wakes.</summary>
        internal static bool building;
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Set by Application.Quit; the player stops when it sees it.</summary>
        public static bool QuitRequested { get; set; }

        /// <summary>A fresh world: no objects, time 0, input cleared, data and resources folders set, prefs loaded.</summary>
        public static void Start(string dataPath, string resourcesPath)
        {
            foreach (GameObject go in objects.ToArray()) { if (go.transform.parent == null) { DestroyNow(go); } }
            objects.Clear();
            behaviours.Clear();
            destroyQueue.Clear();
            pendingLoads.Clear();
            frameCount = 0;
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
            Random.Reset();
            Directory.CreateDirectory(dataPath);
            Application.persistentDataPath = Path.GetFullPath(dataPath);
            Application.dataPath = Path.GetDirectoryName(Path.GetFullPath(resourcesPath).TrimEnd('/', '\\'));
            Application.loadedLevelName = "";
            Application.isPlaying = true;
            PlayerPrefs.Load();
            Resources.Reset(resourcesPath);
        }

        /// <summary>Destroys the scene objects not kept on load and instantiates Resources/Scenes/NAME.txt.</summary>
        public static void LoadScene(string name)
        {
            string file = Resources.FindFile("Scenes/" + name);
            if (file == null)
            {
                Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null && !go.dontDestroyOnLoad) { DestroyNow(go); }
            }
            Application.loadedLevelName = name;
            List<GameObject> order;
            List<GameObject> roots = PrefabText.Parse(file, out order);
            Clone(roots, order, "");
        }

        /// <summary>One frame: time, input, pending async loads, Start, Update, coroutines, LateUpdate, then deferred destroys.</summary>
        public static void Frame()
        {
            frameCount++;
            Time.Advance();
            Input.Advance();
            // Each queued async load runs whole at the start of the next frame and reports done at
            // once, instead of progressing across frames as Unity's loads do.
            foreach (AsyncOperation op in pendingLoads.ToArray())
            {
                pendingLoads.Remove(op);
                LoadScene(op.sceneName);
                op.isDone = true;
            }
            Behaviour[] all = behaviours.ToArray();
            foreach (Behaviour b in all)
            {
                MonoBehaviour m = b as MonoBehaviour;
                if (m == null || m.started || !m.Live) { continue; }
                m.started = true;
                IEnumerator routine = Call(m, "Start") as IEnumerator;
                if (routine != null) { m.StartCoroutine(routine); }
            }
            foreach (Behaviour b in all) { if (Updates(b)) { Call(b, "Update"); } }
            foreach (Behaviour b in all)
            {
                MonoBehaviour m = b as MonoBehaviour;
                if (m == null || m.destroyed || !m.gameObject.inScene || !m.gameObject.activeInHierarchy) { continue; }
                foreach (Coroutine co in m.coroutines.ToArray()) { if (!co.done && co.lastFrame != frameCount) { co.Step(); } }
                m.coroutines.RemoveAll(co => co.done);
            }
            foreach (Behaviour b in all) { if (Updates(b)) { Call(b, "LateUpdate"); } }
            while (destroyQueue.Count > 0)
            {
                Object[] queued = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object o in queued) { DestroyNow(o); }
            }
        }

        /// <summary>A live behaviour gets Update and LateUpdate once it has had its Start.</summary>
        private static bool Updates(Behaviour b)
        {
            MonoBehaviour m = b as MonoBehaviour;
            return b.Live && (m == null || m.started);
        }

        /// <summary>Frames for that much game time (seconds * 30 frames).</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / Step);
            for (int i = 0; i < frames; i++) { Frame(); }
        }

        /// <summary>The newest active scene object with that name, or whose path ends with PARENT/NAME; null if none.</summary>
        public static GameObject Find(string nameOrPath)
        {
            string[] parts = nameOrPath.Trim('/').Split('/');
            for (int i = objects.Count - 1; i >= 0; i--)
            {
                GameObject go = objects[i];
                if (go.destroyed || !go.inScene || !go.activeInHierarchy) { continue; }
                Transform t = go.transform;
                int p = parts.Length - 1;
                while (p >= 0 && t != null && t.name == parts[p]) { t = t.parent; p--; }
                if (p < 0) { return go; }
            }
            return null;
        }

        /// <summary>OnClick to the object's enabled behaviours, as NGUI's camera sends it.</summary>
        public static void Tap(GameObject go) { Send(go, "OnClick", new object[0]); }

        public static void Press(GameObject go, bool pressed) { Send(go, "OnPress", new object[] { pressed }); }

        public static void Drag(GameObject go, Vector2 delta) { Send(go, "OnDrag", new object[] { delta }); }

        /// <summary>Input.GetKeyDown(code) is true during the next frame.</summary>
        public static void KeyDown(KeyCode code) { Input.pending.Add(code); }

        /// <summary>Delivers a message to the enabled behaviours of an active object; true if one had the method.</summary>
        internal static bool Send(GameObject go, string message, object[] args)
        {
            if (go == null || !go.inScene || !go.activeInHierarchy) { return false; }
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                Behaviour b = c as Behaviour;
                // Unlike Unity's SendMessage, which also reaches disabled behaviours, disabled or
                // not yet awoken behaviours are skipped here.
                if (b == null || !b.Live) { continue; }
                MethodInfo m = FindMethod(b.GetType(), message, args.Length) ?? FindMethod(b.GetType(), message, 0);
                if (m == null) { continue; }
                received = true;
                Invoke(b, m, m.GetParameters().Length == 0 ? null : args);
            }
            return received;
        }

        /// <summary>Calls a life-cycle method by name if the component has one; returns its result.</summary>
        internal static object Call(Component c, string message)
        {
            MethodInfo m = FindMethod(c.GetType(), message, 0);
            return m == null ? null : Invoke(c, m, null);
        }

        private static object Invoke(Component c, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>The most derived instance method of that name and parameter count, public or not.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            (Type, string, int) key = (type, name, argc);
            MethodInfo found;
            lock (methods)
            {
                if (methods.TryGetValue(key, out found)) { return found; }
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && m.GetParameters().Length == argc && !m.IsGenericMethodDefinition) { found = m; break; }
                    }
                }
                methods[key] = found;
            }
            return found;
        }

        /// <summary>Awake (once) and OnEnable of a component whose object turned active.</summary>
        internal static void Wake(Component c)
        {
            if (c.awoken || c.destroyed) { return; }
            c.awoken = true;
            Call(c, "Awake");
            Behaviour b = c as Behaviour;
            if (b != null && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) { Call(b, "OnEnable"); }
        }

        /// <summary>Walks a subtree whose activeInHierarchy changed: Awake/OnEnable, or OnDisable and stopped coroutines.</summary>
        internal static void Activate(GameObject go, bool on)
        {
            foreach (Component c in go.components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (on && !c.awoken) { Wake(c); }
                else if (b != null && b.awoken && b.enabled) { Call(b, on ? "OnEnable" : "OnDisable"); }
                if (!on && b is MonoBehaviour) { ((MonoBehaviour)b).StopAllCoroutines(); }
            }
            foreach (Transform child in go.transform) { if (child.gameObject.activeSelf) { Activate(child.gameObject, on); } }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) { return; }
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go != null)
            {
                DestroyTree(go, go.inScene && go.activeInHierarchy);
                go.transform.SetParentRaw(null);
            }
            else if (comp is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + comp.name + "'.");
                return;
            }
            else if (comp != null)
            {
                DestroyComponent(comp, comp.gameObject.inScene && comp.gameObject.activeInHierarchy);
                comp.gameObject.components.Remove(comp);
            }
            obj.destroyed = true;
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        private static void DestroyTree(GameObject go, bool live)
        {
            foreach (Transform child in go.transform) { DestroyTree(child.gameObject, live && child.gameObject.activeSelf); }
            foreach (Component c in go.components.ToArray()) { DestroyComponent(c, live); }
            go.destroyed = true;
        }

        private static void DestroyComponent(Component c, bool live)
        {
            Behaviour b = c as Behaviour;
            if (b != null && live && b.awoken && b.enabled) { Call(b, "OnDisable"); }
            if (b is MonoBehaviour) { ((MonoBehaviour)b).StopAllCoroutines(); }
            if (c.awoken) { Call(c, "OnDestroy"); }
            c.destroyed = true;
        }

        /// <summary>
        /// Clones trees into the scene (suffix added to the roots' names); references inside them point
        /// at the clones. The clones wake after all are built, in the originals' given order (else depth first).
        /// </summary>
        internal static Dictionary<Object, Object> Clone(List<GameObject> roots, List<GameObject> order, string suffix)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<GameObject> originals = new List<GameObject>();
            bool wasBuilding = building;
            building = true;
            try
            {
                foreach (GameObject root in roots) { CloneTree(root, null, map, originals).name += suffix; }
                foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
                {
                    if (pair.Key is Component && !(pair.Key is Transform)) { CopyFields((Component)pair.Key, (Component)pair.Value, map); }
                }
            }
            finally
            {
                building = wasBuilding;
            }
            if (wasBuilding) { return map; }
            foreach (GameObject go in originals)
            {
                GameObject copy = (GameObject)map[go];
                copy.inScene = true;
                objects.Add(copy);
            }
            foreach (GameObject go in order ?? originals)
            {
                GameObject copy = (GameObject)map[go];
                if (copy.destroyed || !copy.activeInHierarchy) { continue; }
                foreach (Component c in copy.components.ToArray()) { Wake(c); }
            }
            return map;
        }

        private static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<GameObject> originals)
        {
            GameObject go = new GameObject(src.name);
            go.layer = src.layer;
            go.tag = src.tag;
            go.activeSelfValue = src.activeSelfValue;
            go.dontDestroyOnLoad = src.dontDestroyOnLoad;
            go.transform.SetParentRaw(parent);
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            map[src] = go;
            map[src.transform] = go.transform;
            originals.Add(src);
            foreach (Component c in src.components)
            {
                if (c is Transform) { continue; }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform) { CloneTree(child.gameObject, go.transform, map, originals); }
            return go;
        }

        /// <summary>Copies the fields a prefab holds: all but delegates, readonly and [NonSerialized] ones.</summary>
        private static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour) { ((Behaviour)dst).enabled = ((Behaviour)src).enabled; }
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Private fields are copied even without [SerializeField], whereas Unity's
                    // Instantiate copies only public or [SerializeField] fields.
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) { continue; }
                    f.SetValue(dst, CopyValue(f.GetValue(src), f.GetValue(dst), map));
                }
            }
        }

        /// <summary>Objects re-pointed through the map, arrays and lists copied, other classes kept as the clone made them.</summary>
        private static object CopyValue(object v, object fresh, Dictionary<Object, Object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) { return v; }
            Object o = v as Object;
            if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            Array a = v as Array;
            if (a != null)
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) { copy.SetValue(CopyValue(a.GetValue(i), null, map), i); }
                return copy;
            }
            IList list = v as IList;
            if (list != null && v.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list) { copy.Add(CopyValue(item, null, map)); }
                return copy;
            }
            // A field holding any other class keeps the new instance's own initialized value, or
            // shares the source's object when that is null, whereas Unity copies [Serializable]
            // class values field by field.
            return fresh ?? v;
        }

        internal static T[] Cast<T>(Component[] components) where T : Component
        {
            return Array.ConvertAll(components, c => (T)c);
        }
    }
}
