// Stands in for ToLua's LuaInterface.EventObject (over KeraLua): what `obj.evt + f` / `- f` hands to an event setter.
using System;

namespace LuaInterface
{
    public enum EventOp
    {
        None,
        Add,
        Sub
    }

    public class EventObject
    {
        public EventOp op = EventOp.None;
        public LuaFunction func;
        public string type;

        public EventObject(string name)
        {
            type = name;
        }

        public override string ToString()
        {
            return "event " + type;
        }

        // __add and __sub of the EventObject metatable: a new EventObject carrying the operation and the function.
        internal static int Add(IntPtr L)
        {
            return Combine(L, EventOp.Add);
        }

        internal static int Sub(IntPtr L)
        {
            return Combine(L, EventOp.Sub);
        }

        static int Combine(IntPtr L, EventOp op)
        {
            EventObject e = ToLua.ToObject(L, 1) as EventObject;
            if (e == null)
                throw new LuaException("the left operand of an event + or - must be the event");
            LuaFunction f = ToLua.CheckLuaFunction(L, 2);
            ToLua.Push(L, new EventObject(e.type) { op = op, func = f });
            return 1;
        }
    }
}
