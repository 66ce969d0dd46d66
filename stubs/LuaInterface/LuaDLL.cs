// Stands in for ToLua's LuaInterface.LuaDLL (over KeraLua): the C API calls of the wraps; none raises a Lua error.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    /// <summary>
    /// Only LUA_TFUNCTION is named here, unlike ToLua's LuaTypes, which names every Lua type;
    /// lua_type still casts the other type codes into this enum.
    /// </summary>
    public enum LuaTypes
    {
        LUA_TFUNCTION = 6
    }

    public static class LuaDLL
    {
        // What a LuaCSFunction returns to say "raise the recorded error": the dispatcher sees it and the Lua side
        // wrapper calls error(msg, 2), so no longjmp ever crosses a managed frame.
        internal const int ErrorResult = -1;
        internal static string pendingError;

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            pendingError = msg ?? LuaState.ErrorText(e);
            return ErrorResult;
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            pendingError = message;
            return ErrorResult;
        }

        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)Lua.FromIntPtr(L).Type(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToNumber(index);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToBoolean(index);
        }

        public static int lua_isuserdata(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).IsUserData(index) ? 1 : 0;
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            PushNumber(Lua.FromIntPtr(L), value);
        }

        public static void lua_pushinteger(IntPtr L, long value)
        {
            Lua.FromIntPtr(L).PushInteger(value);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            PushString(Lua.FromIntPtr(L), value);
        }

        public static void tolua_pushint64(IntPtr L, long value)
        {
            Lua.FromIntPtr(L).PushInteger(value);
        }

        public static long tolua_checkint64(IntPtr L, int index)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsInteger(index))
                return l.ToInteger(index);
            return (long)luaL_checknumber(L, index);
        }

        public static double luaL_checknumber(IntPtr L, int index)
        {
            double? d = Lua.FromIntPtr(L).ToNumberX(index);
            // Throws a C# LuaException, where luaL_checknumber in the Lua C API raises a Lua
            // error.
            if (d == null)
                throw ArgError(L, index, "number");
            return d.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int index)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(index) != LuaType.Boolean)
                throw ArgError(L, index, "boolean");
            return l.ToBoolean(index);
        }

        internal static LuaException ArgError(IntPtr L, int index, string expected)
        {
            Lua l = Lua.FromIntPtr(L);
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", index, expected,
                l.TypeName(l.Type(index))));
        }

        // Lua 5.4 has integers; the scripts were written for LuaJIT, where 3 prints "3": whole numbers go as integers.
        internal static void PushNumber(Lua l, double d)
        {
            // Unlike lua_pushnumber, which always pushes a float: 3.0 goes as integer 3, while
            // 0.5, -0.0 (sign kept) and magnitudes of 2^53 or more stay floats.
            if (d == Math.Floor(d) && Math.Abs(d) < 9007199254740992.0 && (d != 0 || !double.IsNegative(d)))
                l.PushInteger((long)d);
            else
                l.PushNumber(d);
        }

        internal static void PushString(Lua l, string s)
        {
            if (s == null)
                l.PushNil();
            else
                l.PushString(s);
        }
    }
}
