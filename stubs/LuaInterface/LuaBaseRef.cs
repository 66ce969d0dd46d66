// Stands in for ToLua's LuaInterface.LuaBaseRef (over KeraLua): a counted reference to a Lua value (== by reference).
using System;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        internal int reference;
        internal int count = 1;
        protected readonly LuaState luaState;

        internal LuaBaseRef(LuaState state, int reference)
        {
            luaState = state;
            this.reference = reference;
        }

        public LuaState GetLuaState()
        {
            return luaState;
        }

        // Every conversion of the same Lua value to C# returns this object and counts once more; the Lua
        // reference goes when the count reaches zero.
        public void Dispose()
        {
            if (count > 0 && --count == 0 && reference != 0)
                luaState.ReleaseRef(this);
        }

        internal void Push(Lua l)
        {
            if (reference == 0)
                l.PushNil();
            else
                l.RawGetInteger(LuaRegistry.Index, reference);
        }
    }
}
