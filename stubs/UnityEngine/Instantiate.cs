// Stand-in for Unity's Instantiate: copies a hierarchy with its components, remapping references into the copy, then wakes the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return original.CloneAsset();

            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component from, Component to)>();
            GameObject copy = CopyTree(source, map, pairs);
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);

            foreach (var (from, to) in pairs) CopyFields(from, to, map);
            foreach (var (_, to) in pairs) Engine.ComponentAdded(to);
            return map[original];
        }

        // Game objects, transforms and empty component instances; fields are filled once all exist.
        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(source.name) { blank = source.blank, exact = source.exact, listed = source.listed, layer = source.layer, tag = source.tag };
            if (!source.activeSelf) go.SetActive(false);
            RectTransform rt = go.rectTransform, srcRt = source.rectTransform;
            rt.CopyLocal(srcRt);
            rt.CopyRect(srcRt);
            map[source] = go;
            map[srcRt] = rt;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                var to = (Component)Activator.CreateInstance(c.GetType(), true);
                to.Attach(go);
                go.components.Add(to);
                map[c] = to;
                pairs.Add((c, to));
            }
            foreach (Transform child in source.transform.children)
            {
                if (child.gameObject.destroyed) continue;
                GameObject childCopy = CopyTree(child.gameObject, map, pairs);
                childCopy.transform.SetParent(go.transform, false);
            }
            return go;
        }

        // Stand-in components keep all their state; game components their serializable public fields, as Unity copies them.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour fb) ((Behaviour)to).m_enabled = fb.m_enabled;
            bool standIn = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || IsUnityEvent(f.FieldType)) continue;
                    // Private fields marked [SerializeField] are left at their defaults in the
                    // copy here, unlike Unity, which copies them along with the public ones.
                    if (!standIn && !(f.IsPublic && !f.IsInitOnly && Serializable(f.FieldType))) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static bool Serializable(Type t)
        {
            // Any struct counts as serializable here, while Unity copies only its own value types
            // and structs marked [Serializable].
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            return t.IsClass && !typeof(Delegate).IsAssignableFrom(t) && t.IsSerializable;
        }

        static bool IsUnityEvent(Type t)
        {
            for (; t != null; t = t.BaseType)
                if (t.FullName == "UnityEngine.Events.UnityEventBase") return true;
            return false;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o:
                    return map.TryGetValue(o, out Object mapped) ? mapped : o;
                case Array a:
                    if (!typeof(Object).IsAssignableFrom(a.GetType().GetElementType())) return a.Clone();
                    var array = (Array)a.Clone();
                    for (int i = 0; i < array.Length; i++) array.SetValue(Remap(array.GetValue(i), map), i);
                    return array;
                case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object item in list) copy.Add(Remap(item, map));
                    return copy;
                default:
                    // A class instance in a field, such as a [Serializable] class or a Dictionary,
                    // ends up shared by the original and the copy here; Unity gives the copy its
                    // own instance of a serializable class and does not copy a Dictionary at all.
                    return value;
            }
        }
    }
}
