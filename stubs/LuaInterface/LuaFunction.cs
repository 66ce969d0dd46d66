// Stands in for ToLua's LuaInterface.LuaFunction (over KeraLua): a Lua function that C# calls, errors as LuaException.
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public class LuaFunction : LuaBaseRef
    {
        internal List<LuaDelegate> delegates;
        int running;

        internal LuaFunction(LuaState state, int reference) : base(state, reference)
        {
        }

        // Arguments go by their runtime type (see LuaState.PushAny); results come back as null, bool, double,
        // string, LuaTable, LuaFunction or the C# object of a userdata.
        public object[] Call(params object[] args)
        {
            Lua l = luaState.Current();
            if (reference == 0)
                throw new LuaException("call of a disposed LuaFunction");
            int top = luaState.PushHandler(l);
            Push(l);
            running++;
            try
            {
                return luaState.PCall(l, top, args);
            }
            finally
            {
                running--;
            }
        }

        public bool IsExing()
        {
            return running > 0;
        }
    }
}
