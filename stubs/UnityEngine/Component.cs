// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (Invoke, InvokeRepeating and coroutines by the player loop).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class Component : Object
    {
        internal GameObject m_gameObject;
        internal bool awoken;
        internal bool started;

        internal virtual void Attach(GameObject go) { m_gameObject = go; }

        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject?.transform;
        public string tag => m_gameObject?.tag;

        public T GetComponent<T>() => m_gameObject.GetComponent<T>();

        public Component GetComponent(System.Type type) => m_gameObject.GetComponent(type);

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            foreach (Transform t in transform.SelfAndDescendants(includeInactive))
                foreach (Component c in t.gameObject.components)
                    if (!c.destroyed && c is T found) return found;
            return default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            foreach (Transform t in transform.SelfAndDescendants(includeInactive))
                foreach (Component c in t.gameObject.components)
                    if (!c.destroyed && c is T found) list.Add(found);
            return list.ToArray();
        }

        /// <summary>
        /// Unlike Unity's overload that takes an includeInactive argument, this stub has none, so
        /// components on inactive ancestors are always skipped.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (Component c in t.gameObject.components)
                    if (!c.destroyed && c is T found) return found;
            }
            return default;
        }
    }

    public abstract class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (m_gameObject != null && m_gameObject.activeInHierarchy && !destroyed)
                    Engine.EnabledChanged(this, value);
            }
        }

        public bool isActiveAndEnabled => m_enabled && !destroyed && m_gameObject != null && m_gameObject.activeInHierarchy;
    }

    public abstract class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.AddTimer(this, methodName, time, -1);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddTimer(this, methodName, time, repeatRate);

        public void CancelInvoke(string methodName) => Engine.CancelTimers(this, methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => Coroutines.Start(this, routine);

        public Coroutine StartCoroutine(string methodName)
        {
            var routine = Engine.CallByName(this, methodName, null) as IEnumerator;
            return routine == null ? null : Coroutines.Start(this, routine);
        }

        public void StopCoroutine(Coroutine routine) => Coroutines.Stop(routine);
    }
}
