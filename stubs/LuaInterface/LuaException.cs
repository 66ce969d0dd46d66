// Stands in for ToLua's LuaInterface.LuaException (over KeraLua): a Lua error seen from C#, with the Lua traceback.
using System;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        readonly string luaTrace;

        public LuaException(string message, string luaTrace = null) : base(message)
        {
            this.luaTrace = luaTrace;
        }

        public override string StackTrace
        {
            get { return luaTrace == null ? base.StackTrace : luaTrace + "\n" + base.StackTrace; }
        }
    }
}
