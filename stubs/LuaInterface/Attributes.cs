// Stands in for ToLua's LuaInterface.MonoPInvokeCallbackAttribute and NoToLuaAttribute (over KeraLua): markers.
using System;

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class NoToLuaAttribute : Attribute
    {
    }
}
