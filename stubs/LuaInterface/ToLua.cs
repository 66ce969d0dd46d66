// Stands in for ToLua's LuaInterface.ToLua (over KeraLua): value conversions for the wraps; checks throw C# exceptions.
using System;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        // One overload for every static type the wraps push: the runtime type decides (see LuaState.PushAny).
        public static void Push(IntPtr L, object o)
        {
            LuaState.Get(L).PushAny(Lua.FromIntPtr(L), o);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        public static void PushValue(IntPtr L, ValueType v)
        {
            Push(L, v);
        }

        public static object ToObject(IntPtr L, int index)
        {
            return LuaState.Get(L).ToAny(Lua.FromIntPtr(L), index);
        }

        public static object ToVarObject(IntPtr L, int index)
        {
            return ToObject(L, index);
        }

        public static object CheckObject(IntPtr L, int index, Type t)
        {
            return LuaReflection.ConvertTo(LuaState.Get(L), Lua.FromIntPtr(L), index, t);
        }

        public static object CheckUnityObject(IntPtr L, int index, Type t)
        {
            return CheckObject(L, index, t);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count)
                throw new LuaException(string.Format("wrong number of arguments: {0} expected, got {1}", count, n));
        }

        public static string CheckString(IntPtr L, int index)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(index);
            if (t == LuaType.Nil || t == LuaType.None)
                return null;
            if (t != LuaType.String && t != LuaType.Number)
                throw LuaDLL.ArgError(L, index, "string");
            return ToString(L, index);
        }

        // The string of a string or number (the stack slot keeps its type), null otherwise.
        public static string ToString(IntPtr L, int index)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(index);
            if (t == LuaType.String)
                return l.ToString(index, false);
            if (t != LuaType.Number)
                return null;
            l.PushCopy(index);
            string s = l.ToString(-1, false);
            l.Pop(1);
            return s;
        }

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            Lua.FromIntPtr(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int index)
        {
            LuaType t = Lua.FromIntPtr(L).Type(index);
            if (t == LuaType.Nil || t == LuaType.None)
                return null;
            if (t != LuaType.Function)
                throw LuaDLL.ArgError(L, index, "function");
            return ToLuaFunction(L, index);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int index)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(index) == LuaType.Function ? (LuaFunction)LuaState.Get(L).ToRef(l, index) : null;
        }

        public static LuaTable CheckLuaTable(IntPtr L, int index)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(index);
            if (t == LuaType.Nil || t == LuaType.None)
                return null;
            if (t != LuaType.Table)
                throw LuaDLL.ArgError(L, index, "table");
            return (LuaTable)LuaState.Get(L).ToRef(l, index);
        }

        // A Vector3 userdata or a table {x, y, z}; nil gives Vector3.zero.
        public static Vector3 ToVector3(IntPtr L, int index)
        {
            object v = Lua.FromIntPtr(L).IsNil(index) ? null : CheckObject(L, index, typeof(Vector3));
            return v == null ? Vector3.zero : (Vector3)v;
        }

        public static Color ToColor(IntPtr L, int index)
        {
            object v = Lua.FromIntPtr(L).IsNil(index) ? null : CheckObject(L, index, typeof(Color));
            return v == null ? new Color(0, 0, 0, 0) : (Color)v;
        }

        // Arrays come as a userdata of the array or as a Lua table 1..n of convertible elements.
        public static T[] CheckObjectArray<T>(IntPtr L, int index)
        {
            return (T[])CheckObject(L, index, typeof(T[]));
        }

        public static object[] CheckObjectArray(IntPtr L, int index)
        {
            return (object[])CheckObject(L, index, typeof(object[]));
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int index)
        {
            return (T[])CheckObject(L, index, typeof(T[]));
        }

        public static string[] CheckStringArray(IntPtr L, int index)
        {
            return (string[])CheckObject(L, index, typeof(string[]));
        }

        // A Lua string's bytes (or a byte[] userdata).
        public static byte[] CheckByteBuffer(IntPtr L, int index)
        {
            return (byte[])CheckObject(L, index, typeof(byte[]));
        }

        public static char[] CheckCharBuffer(IntPtr L, int index)
        {
            return (char[])CheckObject(L, index, typeof(char[]));
        }

        public static string[] CheckParamsString(IntPtr L, int start, int count)
        {
            string[] a = new string[Math.Max(count, 0)];
            for (int i = 0; i < a.Length; i++)
                a[i] = CheckString(L, start + i);
            return a;
        }
    }
}
