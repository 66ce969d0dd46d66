// Part of the engine stand-in: Instantiate's copy. Built-in components and assets copy all their state;
// the project's own classes copy what Unity serializes (public or [SerializeField] fields of serializable
// types). References to objects inside the copied hierarchy are pointed at their copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class ObjectCopier
    {
        static readonly Assembly s_Engine = typeof(Object).Assembly;
        static readonly object s_Skip = new object();

        internal static GameObject CloneHierarchy(GameObject source, Dictionary<Object, Object> map)
        {
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone = CloneShell(source, map, pairs);
            foreach (KeyValuePair<Component, Component> p in pairs)
                CopyFields(p.Key, p.Value, map);
            return clone;
        }

        static GameObject CloneShell(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject clone = new GameObject(true);
            clone.name = source.name;
            clone.layer = source.layer;
            clone.tag = source.tag;
            clone.m_ActiveSelf = source.m_ActiveSelf;
            map[source] = clone;
            foreach (Component c in source.m_Components)
            {
                if (c.m_Destroyed)
                    continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                clone.Attach(copy);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in source.transform.m_Children)
            {
                GameObject childClone = CloneShell(child.gameObject, map, pairs);
                childClone.transform.m_Parent = clone.transform;
                clone.transform.m_Children.Add(childClone.transform);
            }
            return clone;
        }

        internal static void AwakeClone(GameObject clone)
        {
            foreach (Component c in clone.m_Components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null)
                {
                    b.m_Awoken = false;
                    PlayerLoop.ComponentAdded(b);
                }
            }
            foreach (Transform child in clone.transform.m_Children.ToArray())
                AwakeClone(child.gameObject);
        }

        internal static Object CloneAsset(Object original)
        {
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            map[original] = copy;
            CopyFields(original, copy, map);
            return copy;
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Assembly == s_Engine;
                if (t == typeof(Component) || t == typeof(MonoBehaviour))
                    continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((f.IsInitOnly && !engine) || (t == typeof(Transform) && (f.Name == "m_Parent" || f.Name == "m_Children")))
                        continue;
                    if ((!engine && !Serialized(f)) || (engine && f.IsNotSerialized))
                        continue;
                    object value = Copy(f.GetValue(source), map, engine);
                    if (value != s_Skip)
                        f.SetValue(target, value);
                }
            }
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType))
                return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        static object Copy(object value, Dictionary<Object, Object> map, bool engine)
        {
            // A null field stays null in the copy here, while Unity's serializer gives a field of
            // a [Serializable] class type a new default instance.
            if (value == null)
                return null;
            Object uo = value as Object;
            if (uo != null)
            {
                Object mapped;
                return map.TryGetValue(uo, out mapped) ? mapped : uo;
            }
            Type t = value.GetType();
            // Any struct is copied whole here, serializable or not, and object references inside
            // it still point at the originals. Unity copies only [Serializable] structs, field by
            // field, and redirects their references into the copied hierarchy.
            if (t.IsPrimitive || t.IsEnum || value is string || t.IsValueType || value is Delegate)
                return value;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    object v = Copy(array.GetValue(i), map, engine);
                    copy.SetValue(v == s_Skip ? null : v, i);
                }
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object o in (IList)value)
                {
                    object v = Copy(o, map, engine);
                    copy.Add(v == s_Skip ? null : v);
                }
                return copy;
            }
            if (engine && value is IDictionary)
            {
                IDictionary copy = (IDictionary)Activator.CreateInstance(t);
                foreach (DictionaryEntry e in (IDictionary)value)
                    copy[e.Key] = Copy(e.Value, map, engine);
                return copy;
            }
            object clone;
            if (engine)
                clone = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            else if (t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly)
                clone = Activator.CreateInstance(t, true);
            else
                return s_Skip;
            CopyFields(value, clone, map);
            return clone;
        }
    }
}
