// Stand-in for UnityEngine.GameObject: a component list with the lifecycle, active state, Find and the blank (placeholder) mode.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        RectTransform m_transform;
        bool m_activeSelf = true;
        string m_tag = "Untagged";

        // A placeholder for art the repo lacks (a prefab, its copies and their children):
        // Transform.Find creates missing children and GetComponent<T>() adds missing components.
        internal bool blank;
        // A blank object whose layout line says "exact": it holds only the components listed, GetComponent adds none.
        internal bool exact;
        // A blank object whose layout line says "listed": its children are only those listed, Find creates none.
        internal bool listed;
        // Loaded from Resources and not in the scene: no lifecycle, not found by GameObject.Find.
        internal bool isAsset;
        // Marked by DontDestroyOnLoad (on a root).
        internal bool keepOnLoad;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            this.isAsset = isAsset;
            m_transform = new RectTransform();
            m_transform.Attach(this);
            components.Add(m_transform);
            if (!isAsset) Engine.Register(this);
        }

        public Transform transform => m_transform;
        internal RectTransform rectTransform => m_transform;
        public GameObject gameObject => this;

        public int layer { get; set; }

        public string tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public bool activeSelf => m_activeSelf;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; t != null; t = t.parent)
                    if (!t.gameObject.m_activeSelf) return false;
                return true;
            }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || destroyed) return;
            bool before = activeInHierarchy;
            m_activeSelf = value;
            bool after = activeInHierarchy;
            if (before != after) Engine.HierarchyActiveChanged(this, after);
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent: cannot add " + componentType);
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType)) return m_transform;
            foreach (var need in Engine.RequiredTypes(componentType))
                if (GetComponent(need, false) == null) AddComponent(need);
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.Attach(this);
            components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => GetComponent(type, blank && !exact);

        internal Component GetComponent(Type type, bool addWhenMissing)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            if (addWhenMissing && !type.IsAbstract && !type.IsInterface && typeof(Component).IsAssignableFrom(type))
                return AddComponent(type);
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false) => m_transform.GetComponentInChildren<T>(includeInactive);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_transform.GetComponentsInChildren<T>(includeInactive);

        // ---- messages ----

        // Calls every method of that name on the object's behaviours, as Unity's SendMessage does.
        public void SendMessage(string methodName) => SendMessage(methodName, null);

        // Like Unity, nothing is sent to an inactive object, and a message nobody takes is logged as an error.
        public void SendMessage(string methodName, object value)
        {
            if (destroyed || !activeInHierarchy) return;
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed && Engine.HasMethod(b, methodName))
                {
                    received = true;
                    Engine.CallByName(b, methodName, value);
                }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- lookup ----

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                // A path: from a root first ("/a/b" only from a root), else from any object named like its first part.
                bool rootOnly = name.StartsWith("/");
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                foreach (bool roots in new[] { true, false })
                {
                    if (!roots && rootOnly) break;
                    foreach (GameObject start in roots ? Engine.Roots() : Engine.AllObjects())
                    {
                        if (start.name != first || !start.activeInHierarchy) continue;
                        Transform t = slash < 0 ? start.transform : start.transform.FindChildPath(path.Substring(slash + 1), false);
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                }
                return null;
            }
            foreach (GameObject go in Engine.AllObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal override void OnDestroyNow() => Engine.DestroyGameObject(this);
    }
}
