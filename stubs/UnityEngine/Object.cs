// Stand-in for UnityEngine.Object: fake null once destroyed, end-of-frame Destroy, Instantiate as a deep copy.
using System;

namespace UnityEngine
{
    public class Object
    {
        string m_name;
        // Set when the destroy has taken effect; from then on the object compares equal to null.
        internal bool destroyed;

        // A component's name is its game object's name.
        public string name
        {
            get
            {
                if (this is Component c && !ReferenceEquals(c.m_gameObject, null)) return c.m_gameObject.name;
                return m_name ?? string.Empty;
            }
            set
            {
                if (this is Component c && !ReferenceEquals(c.m_gameObject, null)) c.m_gameObject.name = value;
                else m_name = value;
            }
        }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static implicit operator bool(Object o) => !IsNull(o);

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode() => base.GetHashCode();

        // A destroyed object prints as "null", as in Unity.
        public override string ToString() => destroyed ? "null" : name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj, float t = 0)
        {
            if (IsNull(obj)) return;
            Engine.DestroyLater(obj, t);
        }

        public static void DestroyObject(Object obj) => Destroy(obj);

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            Engine.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Clone(original, parent);

        public static Object Instantiate(Object original) => Cloner.Clone(original, null);

        public static Object Instantiate(Object original, Transform parent) => Cloner.Clone(original, parent);

        // Destroyed assets and components: drop their state; GameObject overrides to destroy its hierarchy.
        internal virtual void OnDestroyNow() { destroyed = true; }

        // Plain assets (materials, sprites...) are copied member-wise; game objects deep-copied by Cloner.
        internal virtual Object CloneAsset()
        {
            var copy = (Object)MemberwiseClone();
            copy.name = name + "(Clone)";
            return copy;
        }
    }

    public class ScriptableObject : Object
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
