// Stands in for ToLua's LuaInterface.ObjectTranslator (over KeraLua): C# objects as userdata, one per reference object.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public class ObjectTranslator
    {
        public readonly LuaObjectPool objects = new LuaObjectPool();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly LuaState state;

        internal ObjectTranslator(LuaState state)
        {
            this.state = state;
        }

        // A userdata holds the 4-byte index of its object in objects. Reference objects are found again through a
        // weak-valued cache keyed by that index; value types (structs, enums) get a new boxed copy each push.
        internal void PushObject(Lua l, object o)
        {
            bool byRef = !o.GetType().IsValueType;
            int id;
            if (byRef && ids.TryGetValue(o, out id))
            {
                state.PushKey(l, LuaState.Cache);
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2); // collected, its __gc not yet run: the new userdata gets a new index
            }
            id = objects.Add(o);
            Marshal.WriteInt32(l.NewUserData(4), id);
            l.RawGetInteger(LuaRegistry.Index, state.MetaFor(o.GetType()));
            l.SetMetaTable(-2);
            if (byRef)
            {
                ids[o] = id;
                state.PushKey(l, LuaState.Cache);
                l.PushCopy(-2);
                l.RawSetInteger(-2, id);
                l.Pop(1);
            }
        }

        internal object Get(Lua l, int index)
        {
            if (l.Type(index) != LuaType.UserData || l.RawLen(index) != 4)
                return null;
            return objects.Get(Marshal.ReadInt32(l.ToUserData(index)));
        }

        // __gc of every class table.
        internal static int Collect(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            Lua l = Lua.FromIntPtr(L);
            if (s == null || l.RawLen(1) != 4)
                return 0;
            int id = Marshal.ReadInt32(l.ToUserData(1));
            object o = s.translator.objects.Remove(id);
            int cur;
            if (o != null && s.translator.ids.TryGetValue(o, out cur) && cur == id)
                s.translator.ids.Remove(o);
            return 0;
        }
    }

    public class LuaObjectPool
    {
        readonly List<object> list = new List<object>();
        readonly Stack<int> free = new Stack<int>();
        int live;

        // Slots in use and free.
        public int Count
        {
            get { return list.Count; }
        }

        // Objects alive in Lua.
        public int GetCount()
        {
            return live;
        }

        internal int Add(object o)
        {
            live++;
            if (free.Count > 0)
            {
                int i = free.Pop();
                list[i] = o;
                return i;
            }
            list.Add(o);
            return list.Count - 1;
        }

        internal object Get(int i)
        {
            return i >= 0 && i < list.Count ? list[i] : null;
        }

        internal object Remove(int i)
        {
            object o = Get(i);
            if (o != null)
            {
                list[i] = null;
                free.Push(i);
                live--;
            }
            return o;
        }
    }
}
