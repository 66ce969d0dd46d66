// Stands in for ToLua's LuaInterface reflection fallback (over KeraLua): members no wrap registered, found on the type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    internal static class LuaReflection
    {
        static readonly Dictionary<(Type, string, bool), MemberInfo> members =
            new Dictionary<(Type, string, bool), MemberInfo>();
        static readonly Dictionary<(Type, string, bool), MethodBase[]> overloads =
            new Dictionary<(Type, string, bool), MethodBase[]>();
        static readonly Dictionary<string, Type> typeNames = new Dictionary<string, Type>();
        static HashSet<string> namespaces;
        static int assemblyCount;

        // __index of instances, after the registered classes: obj.property, obj.field, obj:Method(...), list[i].
        internal static int Index(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            object o = s.translator.Get(l, 1);
            if (o == null)
                return 0;
            IList list = o as IList;
            if (list != null && l.Type(2) == LuaType.Number)
            {
                s.PushAny(l, list[(int)l.ToInteger(2)]);
                return 1;
            }
            if (l.Type(2) != LuaType.String)
                return 0;
            string name = l.ToString(2, false);
            MemberInfo m = Find(o.GetType(), name, false);
            if (m is MethodInfo)
                PushGroup(s, l, null, name);
            else if (m is PropertyInfo)
                s.PushAny(l, ((PropertyInfo)m).GetValue(o, null));
            else if (m is FieldInfo)
                s.PushAny(l, ((FieldInfo)m).GetValue(o));
            else
                return 0;
            return 1;
        }

        internal static int NewIndex(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            object o = s.translator.Get(l, 1);
            IList list = o as IList;
            if (list != null && l.Type(2) == LuaType.Number)
            {
                Type t = o.GetType();
                Type e = t.IsArray ? t.GetElementType() : t.IsGenericType ? t.GetGenericArguments()[0] : typeof(object);
                list[(int)l.ToInteger(2)] = ConvertTo(s, l, 3, e);
                return 0;
            }
            string name = l.ToString(2, false);
            // A missing or read-only member is thrown here as a C# LuaException, where ToLua
            // raises it as a Lua error.
            if (o == null || !Set(s, l, o, o.GetType(), name, false))
                throw new LuaException(string.Format("field or property '{0}' does not exist on {1}", name,
                    o == null ? "nil" : o.GetType().Name));
            return 0;
        }

        // __index of class tables, after the registered getters: static members, nested types, New (constructors).
        internal static int StaticIndex(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            Type t = s.ClassType(l, 1);
            if (t == null || l.Type(2) != LuaType.String)
                return 0;
            string name = l.ToString(2, false);
            MemberInfo m = Find(t, name, true);
            if (m is MethodInfo || (m == null && name == "New"))
                PushGroup(s, l, t, name);
            else if (m is PropertyInfo)
                s.PushAny(l, ((PropertyInfo)m).GetValue(null, null));
            else if (m is FieldInfo)
                s.PushAny(l, ((FieldInfo)m).GetValue(null));
            else if (m is Type)
                s.PushTypeTable(l, (Type)m);
            else
                return 0;
            return 1;
        }

        // __newindex of class tables: a static property or field, else a plain new field of the table.
        internal static int StaticNewIndex(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            Type t = s.ClassType(l, 1);
            if (t != null && l.Type(2) == LuaType.String && Set(s, l, null, t, l.ToString(2, false), true))
                return 0;
            // Lua's rawset raises an error for a nil or NaN key, so checking first keeps that
            // error a C# exception. Any other key, such as t.myField = 1 on a type without that
            // static member, lands in the table itself.
            if (l.Type(2) == LuaType.Nil || (l.Type(2) == LuaType.Number && double.IsNaN(l.ToNumber(2))))
                throw new LuaException("table index is nil or NaN");
            l.SetTop(3);
            l.RawSet(1);
            return 0;
        }

        // __index of module tables (and of _G): UnityEngine.GameObject and the like without a wrap become class tables
        // of the type.
        internal static int TypeIndex(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(2) != LuaType.String)
                return 0;
            s.PushKey(l, LuaState.KName);
            l.RawGet(1);
            string ns = l.ToString(-1, false);
            l.Pop(1);
            string full = string.IsNullOrEmpty(ns) ? l.ToString(2, false) : ns + "." + l.ToString(2, false);
            // Unlike ToLua, where a type without a wrap reads as nil, any public type in a loaded
            // assembly becomes a class table here. For example, key "GameObject" on the module
            // whose name is "UnityEngine" looks up "UnityEngine.GameObject". Nested types fail
            // this lookup because Type.IsPublic is false for them, so they are reached through
            // StaticIndex of their outer class.
            Type t = FindType(full);
            if (t != null)
                s.PushTypeTable(l, t);
            else if (IsNamespace(full))
                s.PushNewModule(l, full);
            else
                return 0;
            // The rawset of the key and the pushed table into the module means later reads of the
            // same name find it directly, without calling __index again.
            l.PushCopy(2);
            l.PushCopy(-2);
            l.RawSet(1);
            return 1;
        }

        internal static int Equal(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            l.PushBoolean(Equals(s.translator.Get(l, 1), s.translator.Get(l, 2)));
            return 1;
        }

        internal static int ToText(IntPtr L)
        {
            object o = LuaState.Get(L).translator.Get(Lua.FromIntPtr(L), 1);
            Lua.FromIntPtr(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        internal static int Length(IntPtr L)
        {
            ICollection c = LuaState.Get(L).translator.Get(Lua.FromIntPtr(L), 1) as ICollection;
            if (c == null)
                throw new LuaException("attempt to get length of an object that is no collection");
            Lua.FromIntPtr(L).PushInteger(c.Count);
            return 1;
        }

        static MemberInfo Find(Type t, string name, bool isStatic)
        {
            var key = (t, name, isStatic);
            MemberInfo found;
            if (members.TryGetValue(key, out found))
                return found;
            BindingFlags flags = BindingFlags.Public
                | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            foreach (MemberInfo m in t.GetMember(name, flags))
            {
                PropertyInfo p = m as PropertyInfo;
                if ((p != null && p.GetIndexParameters().Length == 0) || m is FieldInfo || m is MethodInfo || (isStatic && m is Type))
                {
                    found = m;
                    break;
                }
            }
            members[key] = found;
            return found;
        }

        static bool Set(LuaState s, Lua l, object o, Type t, string name, bool isStatic)
        {
            MemberInfo m = Find(t, name, isStatic);
            PropertyInfo p = m as PropertyInfo;
            FieldInfo f = m as FieldInfo;
            if (p != null && p.CanWrite)
                p.SetValue(o, ConvertTo(s, l, 3, p.PropertyType), null);
            else if (f != null && !f.IsInitOnly && !f.IsLiteral)
                f.SetValue(o, ConvertTo(s, l, 3, f.FieldType));
            else if (p != null || f != null)
                throw new LuaException(string.Format("'{0}' of {1} is read-only", name, t.Name));
            else
                return false;
            return true;
        }

        // One Lua function per method name (instance methods, resolved on the runtime type of arg 1) or per type and name.
        static void PushGroup(LuaState s, Lua l, Type t, string name)
        {
            var key = (t, name);
            int r;
            if (!s.groups.TryGetValue(key, out r))
            {
                s.PushFunction(l, new MethodGroup(t, name).Call);
                r = l.Ref(LuaRegistry.Index);
                s.groups[key] = r;
            }
            l.RawGetInteger(LuaRegistry.Index, r);
        }

        sealed class MethodGroup
        {
            readonly Type type;
            readonly string name;

            public MethodGroup(Type type, string name)
            {
                this.type = type;
                this.name = name;
            }

            public int Call(IntPtr L)
            {
                LuaState s = LuaState.Get(L);
                Lua l = Lua.FromIntPtr(L);
                object target = null;
                Type t = type;
                int first = 1;
                if (t == null)
                {
                    target = s.translator.Get(l, 1);
                    if (target == null)
                        throw new LuaException("method '" + name + "' needs an object: call it as obj:" + name + "(...)");
                    t = target.GetType();
                    first = 2;
                }
                int n = l.GetTop() - first + 1;
                bool ctor = type != null && name == "New" && Find(t, name, true) == null;
                if (ctor && n == 0 && t.IsValueType)
                {
                    s.PushAny(l, Activator.CreateInstance(t));
                    return 1;
                }
                MethodBase best = null;
                int bestScore = -1;
                foreach (MethodBase m in Overloads(t, ctor))
                {
                    int score = Match(s, l, m.GetParameters(), first, n);
                    if (score > bestScore)
                    {
                        best = m;
                        bestScore = score;
                    }
                }
                if (best == null)
                    throw new LuaException(string.Format("no overload of {0}.{1} takes these {2} arguments", t.Name, name, n));
                ParameterInfo[] ps = best.GetParameters();
                object[] args = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                    args[i] = i < n ? ConvertTo(s, l, first + i, ps[i].ParameterType) : ps[i].DefaultValue;
                // MethodBase.Invoke wraps any exception of the called member in a
                // TargetInvocationException, unlike a ToLua wrap, which calls the member directly.
                object result = ctor ? ((ConstructorInfo)best).Invoke(args) : best.Invoke(target, args);
                if (!ctor && ((MethodInfo)best).ReturnType == typeof(void))
                    return 0;
                s.PushAny(l, result);
                return 1;
            }

            MethodBase[] Overloads(Type t, bool ctor)
            {
                var key = (t, name, type != null);
                MethodBase[] list;
                if (!overloads.TryGetValue(key, out list))
                {
                    BindingFlags flags = BindingFlags.Public
                        | (type == null ? BindingFlags.Instance : BindingFlags.Static | BindingFlags.FlattenHierarchy);
                    list = ctor ? t.GetConstructors()
                        : (MethodBase[])Array.FindAll(t.GetMethods(flags), m => m.Name == name && !m.IsGenericMethodDefinition);
                    overloads[key] = list;
                }
                return list;
            }

            static int Match(LuaState s, Lua l, ParameterInfo[] ps, int first, int n)
            {
                if (n > ps.Length)
                    return -1;
                int total = 0;
                for (int i = 0; i < ps.Length; i++)
                {
                    if (ps[i].ParameterType.IsByRef)
                        return -1;
                    if (i >= n)
                    {
                        if (!ps[i].HasDefaultValue)
                            return -1;
                        continue;
                    }
                    int sc = Score(s, l, first + i, ps[i].ParameterType);
                    if (sc < 0)
                        return -1;
                    total += sc;
                }
                return total;
            }
        }

        static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return !t.IsEnum;
                default:
                    return false;
            }
        }

        static bool IsIntegral(Type t)
        {
            TypeCode c = Type.GetTypeCode(t);
            return c != TypeCode.Single && c != TypeCode.Double && c != TypeCode.Decimal;
        }

        // How well the Lua value at i fits t: -1 not at all, 1 by conversion, 2 exactly.
        internal static int Score(LuaState s, Lua l, int i, Type t)
        {
            if (t == typeof(object))
                return 1;
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            switch (l.Type(i))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return t.IsValueType && u == t ? -1 : 1;
                case LuaType.Boolean:
                    return u == typeof(bool) ? 2 : -1;
                case LuaType.Number:
                    if (IsNumeric(u))
                        return IsIntegral(u) == l.IsInteger(i) ? 2 : 1;
                    return u.IsEnum || u == typeof(char) ? 1 : -1;
                case LuaType.String:
                    if (t == typeof(string))
                        return 2;
                    return t == typeof(byte[]) || t == typeof(char[]) || t == typeof(LuaStringBuffer) ? 1 : -1;
                case LuaType.Table:
                    return t == typeof(LuaTable) ? 2 : t.IsArray || u == typeof(Vector3) || u == typeof(Color) ? 1 : -1;
                case LuaType.Function:
                    return t == typeof(LuaFunction) ? 2 : typeof(Delegate).IsAssignableFrom(t) ? 1 : -1;
                case LuaType.UserData:
                    object o = s.translator.Get(l, i);
                    if (o == null)
                        return t.IsValueType ? -1 : 1;
                    return o.GetType() == u ? 2 : u.IsInstanceOfType(o) ? 1 : -1;
                default:
                    return -1;
            }
        }

        // The Lua value at i as a t, or a LuaException saying why not.
        internal static object ConvertTo(LuaState s, Lua l, int i, Type t)
        {
            if (t.IsByRef)
                t = t.GetElementType();
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            LuaType lt = l.Type(i);
            if (lt == LuaType.Number && u != typeof(object))
            {
                if (u.IsEnum)
                    return Enum.ToObject(u, l.IsInteger(i) ? l.ToInteger(i) : (long)l.ToNumber(i));
                if (u == typeof(char))
                    return (char)l.ToInteger(i);
                if (IsNumeric(u))
                {
                    if (!IsIntegral(u))
                        return Convert.ChangeType(l.ToNumber(i), u);
                    return Convert.ChangeType(l.IsInteger(i) ? l.ToInteger(i) : (long)l.ToNumber(i), u);
                }
            }
            else if (lt == LuaType.String && t != typeof(string) && t != typeof(object))
            {
                if (t == typeof(byte[]))
                    return l.ToBuffer(i, false);
                if (t == typeof(char[]))
                    return l.ToString(i, false).ToCharArray();
                if (t == typeof(LuaStringBuffer))
                    return new LuaStringBuffer { buffer = l.ToBuffer(i, false) };
            }
            else if (lt == LuaType.Table && t != typeof(LuaTable) && t != typeof(object))
            {
                if (u == typeof(Vector3))
                    return new Vector3(Field(l, i, "x", 0), Field(l, i, "y", 0), Field(l, i, "z", 0));
                if (u == typeof(Color))
                    return new Color(Field(l, i, "r", 0), Field(l, i, "g", 0), Field(l, i, "b", 0),
                        Field(l, i, "a", 1));
                if (t.IsArray)
                {
                    Type e = t.GetElementType();
                    int abs = l.AbsIndex(i);
                    Array a = Array.CreateInstance(e, (int)l.RawLen(abs));
                    for (int k = 0; k < a.Length; k++)
                    {
                        l.RawGetInteger(abs, k + 1);
                        try
                        {
                            a.SetValue(ConvertTo(s, l, -1, e), k);
                        }
                        finally
                        {
                            l.Pop(1);
                        }
                    }
                    return a;
                }
            }
            else if (lt == LuaType.Function && typeof(Delegate).IsAssignableFrom(t))
            {
                return LuaMisc.CreateDelegate(t, (LuaFunction)s.ToRef(l, i));
            }
            else if ((lt == LuaType.Nil || lt == LuaType.None) && t.IsValueType && u == t)
            {
                throw new LuaException(string.Format("bad argument #{0} ({1} expected, got nil)", i, t.Name));
            }
            object v = s.ToAny(l, i);
            if (v == null || t.IsInstanceOfType(v))
                return v;
            if (v is IConvertible && IsNumeric(u))
                return Convert.ChangeType(v, u);
            throw new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", i, t.Name,
                v is LuaBaseRef ? l.TypeName(lt) : v.GetType().Name));
        }

        static float Field(Lua l, int i, string key, float missing)
        {
            int abs = l.AbsIndex(i);
            l.PushString(key);
            l.RawGet(abs);
            float f = l.Type(-1) == LuaType.Number ? (float)l.ToNumber(-1) : missing;
            l.Pop(1);
            return f;
        }

        internal static Type FindType(string name)
        {
            Type t;
            if (typeNames.TryGetValue(name, out t))
                return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(name, false);
                if (t != null && t.IsPublic)
                    break;
                t = null;
            }
            // A miss is cached as null too, so a type from an assembly loaded later is not found
            // under that name. IsNamespace, by contrast, rebuilds its set whenever the assembly
            // count changes.
            typeNames[name] = t;
            return t;
        }

        internal static bool IsNamespace(string name)
        {
            Assembly[] all = AppDomain.CurrentDomain.GetAssemblies();
            if (namespaces == null || all.Length != assemblyCount)
            {
                namespaces = new HashSet<string>();
                assemblyCount = all.Length;
                foreach (Assembly a in all)
                {
                    Type[] exported;
                    try
                    {
                        exported = a.GetExportedTypes();
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    foreach (Type t in exported)
                    {
                        for (string ns = t.Namespace; !string.IsNullOrEmpty(ns); )
                        {
                            namespaces.Add(ns);
                            ns = ns.LastIndexOf('.') < 0 ? null : ns.Substring(0, ns.LastIndexOf('.'));
                        }
                    }
                }
            }
            return namespaces.Contains(name);
        }
    }
}
