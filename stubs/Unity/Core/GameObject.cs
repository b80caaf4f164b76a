// Stand-in for UnityEngine.GameObject: components, activation, hierarchy lookups, scene membership.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        readonly Transform m_transform;
        internal bool m_activeSelf = true;
        internal bool m_inScene;
        internal bool m_dontDestroyOnLoad;
        string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components) AddComponent(t);
        }

        /// <summary>inScene=false makes an asset (a loaded prefab): no messages until it is instantiated.</summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            m_inScene = inScene;
            if (inScene) FrameLoop.RegisterObject(this);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is stored as the layer here, while Unity rejects values outside 0 to 31 with an
        /// error.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, and null becomes "Untagged"; Unity throws when the
        /// tag is not defined in its tag manager.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
        public bool CompareTag(string tag) { return m_tag == tag; }

        public bool activeSelf { get { return m_activeSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_inScene || !m_activeSelf) return false;
                Transform p = m_transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        [Obsolete("GameObject.active is obsolete. Use GameObject.SetActive(), GameObject.activeSelf or GameObject.activeInHierarchy.")]
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            if (!m_inScene) { m_activeSelf = value; return; }
            bool was = activeInHierarchy;
            m_activeSelf = value;
            if (was != activeInHierarchy) FrameLoop.RefreshActivation(this);
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }
            if (componentType == typeof(Transform)) return null;
            if (componentType.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
            {
                Debug.LogWarning("Can't add component '" + componentType.Name + "' to " + name + " because such a component is already added to the game object!");
                return null;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type rt in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (rt != null && GetComponent(rt) == null) AddComponent(rt);
            Component c = (Component)CreateEngineObject(componentType);
            AttachComponent(c);
            return c;
        }

        /// <summary>The engine makes components and assets itself, whatever constructors the script declares: a type
        /// without a parameterless constructor is made through its shortest constructor with default arguments.</summary>
        internal static object CreateEngineObject(Type type)
        {
            BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            if (type.GetConstructor(all, null, Type.EmptyTypes, null) != null) return Activator.CreateInstance(type, true);
            ConstructorInfo[] ctors = type.GetConstructors(all);
            Array.Sort(ctors, (a, b) => a.GetParameters().Length.CompareTo(b.GetParameters().Length));
            ParameterInfo[] ps = ctors[0].GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++) args[i] = ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
            return ctors[0].Invoke(args);
        }

        internal void AttachComponent(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            if (m_inScene) FrameLoop.ComponentAdded(c);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
                if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>Unity's string form: the first component whose class (or a base class) has that name.</summary>
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components)
                for (Type t = c.GetType(); !c.m_destroyed && t != null; t = t.BaseType)
                    if (t.Name == type || t.FullName == type) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
                if (!c.m_destroyed && c is T t) return t;
            return default(T);
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in m_components)
                if (!c.m_destroyed && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_components)
                if (!c.m_destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component[] all = GetComponentsInChildren(type, includeInactive);
            return all.Length > 0 ? all[0] : null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            CollectInChildren(this, includeInactive, c => { if (c is T t) list.Add(t); });
            return list.ToArray();
        }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(this, includeInactive, c => { if (type.IsInstanceOfType(c)) list.Add(c); });
            return list.ToArray();
        }

        static void CollectInChildren(GameObject go, bool includeInactive, Action<Component> visit)
        {
            if (!includeInactive && !go.activeInHierarchy && go.m_inScene) return;
            foreach (Component c in go.m_components.ToArray())
                if (!c.m_destroyed) visit(c);
            foreach (Transform child in go.m_transform.m_children.ToArray())
                CollectInChildren(child.gameObject, includeInactive, visit);
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool anchored = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in FrameLoop.SceneObjects())
            {
                if (go.m_destroyed || !go.activeInHierarchy || go.name != parts[0]) continue;
                if (anchored && go.transform.parent != null) continue;
                if (parts.Length == 1) return go;
                Transform t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        // ---- cloning and scene entry ----
        /// <summary>Copies the hierarchy of src (names, active flags, layer, tag, local transforms, components by shallow copy).</summary>
        internal static GameObject CloneHierarchy(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, false);
            go.m_activeSelf = src.m_activeSelf;
            go.layer = src.layer;
            go.m_tag = src.m_tag;
            map[src] = go;
            map[src.m_transform] = go.m_transform;
            go.m_transform.CopyLocalFrom(src.m_transform);
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                Component copy = (Component)c.ShallowCopy();
                copy.ResetIdentity(null);
                copy.ResetLifecycle();
                copy.m_gameObject = go;
                go.m_components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.m_transform.m_children)
            {
                if (child.gameObject.m_destroyed) continue;
                GameObject cc = CloneHierarchy(child.gameObject, map);
                cc.m_transform.SetParentRaw(go.m_transform);
            }
            return go;
        }

        /// <summary>An asset-made hierarchy joins the scene: register every object, then run Awake/OnEnable where active.</summary>
        internal void EnterScene()
        {
            List<GameObject> all = new List<GameObject>();
            CollectSubtree(this, all);
            foreach (GameObject go in all) { go.m_inScene = true; FrameLoop.RegisterObject(go); }
            foreach (GameObject go in all)
                foreach (Component c in go.m_components.ToArray())
                    if (!(c is Transform)) FrameLoop.ComponentAdded(c);
        }

        internal static void CollectSubtree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.m_transform.m_children) CollectSubtree(child.gameObject, into);
        }

        internal override void OnDestroyInternal()
        {
            base.OnDestroyInternal();
            foreach (Component c in m_components) c.m_destroyed = true;
        }
    }

}
