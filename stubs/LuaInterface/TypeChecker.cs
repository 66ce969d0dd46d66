// Stands in for ToLua's LuaInterface.TypeChecker (over KeraLua): whether Lua arguments fit an overload's parameters.
using System;
using KeraLua;

namespace LuaInterface
{
    public static class TypeChecker
    {
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i] != null && LuaReflection.Score(s, l, begin + i, types[i]) < 0)
                    return false;
            }
            return true;
        }

        public static bool CheckParamsType(IntPtr L, Type t, int begin, int count)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            for (int i = 0; i < count; i++)
            {
                if (LuaReflection.Score(s, l, begin + i, t) < 0)
                    return false;
            }
            return true;
        }
    }
}
