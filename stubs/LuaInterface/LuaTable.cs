// Stands in for ToLua's LuaInterface.LuaTable (over KeraLua): a Lua table seen from C#; t[key] honours metatables.
using System.Collections;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, int reference) : base(state, reference)
        {
        }

        public object this[string key]
        {
            get { return luaState.CallRef(luaState.R[LuaState.GetField], this, key)[0]; }
            set { luaState.CallRef(luaState.R[LuaState.SetField], this, key, value); }
        }

        public int Length
        {
            get
            {
                Lua l = luaState.Current();
                Push(l);
                int n = (int)l.RawLen(-1);
                l.Pop(1);
                return n;
            }
        }

        public LuaFunction GetLuaFunction(string name)
        {
            object v = this[name];
            LuaFunction f = v as LuaFunction;
            if (f == null && v is LuaBaseRef)
                ((LuaBaseRef)v).Dispose();
            return f;
        }

        // The values at 1..#t.
        public object[] ToArray()
        {
            Lua l = luaState.Current();
            Push(l);
            object[] a = new object[(int)l.RawLen(-1)];
            for (int i = 0; i < a.Length; i++)
            {
                l.RawGetInteger(-1, i + 1);
                a[i] = luaState.ToAny(l, -1);
                l.Pop(1);
            }
            l.Pop(1);
            return a;
        }

        public LuaArrayTable ToArrayTable()
        {
            return new LuaArrayTable(ToArray());
        }
    }

    public class LuaArrayTable : IEnumerable<object>
    {
        readonly object[] items;

        internal LuaArrayTable(object[] items)
        {
            this.items = items;
        }

        public IEnumerator<object> GetEnumerator()
        {
            return ((IEnumerable<object>)items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
