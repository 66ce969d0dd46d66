// Stands in for ToLua's LuaInterface.LuaState (over KeraLua): a Lua 5.4 state, class registration, scripts, refs.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        // Every C# function goes to Lua as a closure of one dispatcher over its index here, wrapped in a Lua function
        // (made by the bootstrap's mk) that turns the dispatcher's error result into error(msg, 2) on the Lua side.
        static readonly List<LuaCSFunction> funcs = new List<LuaCSFunction>();
        static readonly Dictionary<LuaCSFunction, int> funcIds = new Dictionary<LuaCSFunction, int>();
        static readonly KeraLua.LuaFunction dispatch = Dispatch; // kept alive: native code holds its pointer
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly IntPtr errTag = new IntPtr(0x4C5545);
        static LuaState last;
        static IntPtr current; // the thread of the innermost C# function that Lua is running

        // What the bootstrap returns (registry references, in this order) and the chunk itself.
        internal const int Mk = 0, KGet = 1, KSet = 2, KBase = 3, KType = 4, KName = 5, NewClass = 6, NewModule = 7,
            GetPath = 8, GetField = 9, SetField = 10, Handler = 11, Cache = 12, RefMap = 13, RequireFn = 14;
        const string Bootstrap = @"
local ERR, ridx, rnewidx, rsidx, rsnewidx, rtype, gc, eq, tostr, len, search = ...
local GET, SET, BASE, TYPE, NAME = {}, {}, {}, {}, {}
local rawget, rawset, rawequal, select, error, tostring, type, getmetatable, setmetatable =
    rawget, rawset, rawequal, select, error, tostring, type, getmetatable, setmetatable
local gmatch, traceback, G = string.gmatch, debug.traceback, _G
local function chk(...)
    if rawequal((...), ERR) then error((select(2, ...)), 2) end
    return ...
end
local function mk(f)
    return function(...) return chk(f(...)) end
end
ridx, rnewidx, rsidx, rsnewidx, rtype = mk(ridx), mk(rnewidx), mk(rsidx), mk(rsnewidx), mk(rtype)
eq, tostr, len = mk(eq), mk(tostr), mk(len)
local function iindex(o, k)
    local c = getmetatable(o)
    repeat
        local v = rawget(c, k)
        if v ~= nil then return v end
        v = rawget(c, GET)[k]
        if v then return v(o) end
        c = rawget(c, BASE)
    until c == nil
    return ridx(o, k)
end
local function inewindex(o, k, v)
    local c = getmetatable(o)
    repeat
        local s = rawget(c, SET)[k]
        if s then return s(o, v) end
        if s == false then error(""property '"" .. tostring(k) .. ""' is read-only"", 2) end
        c = rawget(c, BASE)
    until c == nil
    return rnewidx(o, k, v)
end
local function cindex(t, k)
    local c = t
    repeat
        local g = rawget(c, GET)[k]
        if g then return g(t) end
        c = rawget(c, BASE)
        if c == nil then return rsidx(t, k) end
        local v = rawget(c, k)
        if v ~= nil then return v end
    until false
end
local function cnewindex(t, k, v)
    local c = t
    repeat
        local s = rawget(c, SET)[k]
        if s then return s(t, v) end
        if s == false then error(""property '"" .. tostring(k) .. ""' is read-only"", 2) end
        c = rawget(c, BASE)
    until c == nil
    return rsnewidx(t, k, v)
end
local cmeta, mmeta = {__index = cindex, __newindex = cnewindex}, {__index = rtype}
setmetatable(G, mmeta) -- a global name that Lua never set may be a C# type of no namespace (rtype)
local function newclass(c)
    if rawget(c, GET) == nil then rawset(c, GET, {}) rawset(c, SET, {}) end
    rawset(c, '__index', iindex) rawset(c, '__newindex', inewindex) rawset(c, '__gc', gc)
    rawset(c, '__eq', eq) rawset(c, '__tostring', tostr) rawset(c, '__len', len)
    return setmetatable(c, cmeta)
end
local function newmodule(t, name)
    rawset(t, NAME, name)
    return setmetatable(t, mmeta)
end
local function getpath(name)
    local v = G
    for p in gmatch(name, '[^%.]+') do
        local tv = type(v)
        if tv ~= 'table' and tv ~= 'userdata' then return nil end
        v = v[p]
    end
    return v
end
local function get(t, k) return t[k] end
local function set(t, k, v) t[k] = v end
local function handler(m) return {tostring(m), traceback('', 2)} end
if package and package.searchers then table.insert(package.searchers, 2, mk(search)) end
return mk, GET, SET, BASE, TYPE, NAME, newclass, newmodule, getpath, get, set, handler,
    setmetatable({}, {__mode = 'v'}), {}, require
";

        public readonly ObjectTranslator translator;
        Lua lua;
        IntPtr L;
        internal readonly int[] R = new int[15];
        readonly Dictionary<int, LuaBaseRef> refs = new Dictionary<int, LuaBaseRef>();
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();     // registered class tables
        readonly Dictionary<Type, int> typeTables = new Dictionary<Type, int>();  // class tables made for reflection
        readonly Dictionary<Type, int> metas = new Dictionary<Type, int>();       // runtime type -> instance metatable
        readonly List<KeyValuePair<int, Type>> bases = new List<KeyValuePair<int, Type>>();
        readonly List<Type> types = new List<Type>();
        readonly Dictionary<Type, int> typeIds = new Dictionary<Type, int>();
        internal readonly Dictionary<(Type, string), int> groups = new Dictionary<(Type, string), int>();
        readonly Stack<KeyValuePair<int, string>> modules = new Stack<KeyValuePair<int, string>>();
        readonly List<LuaBaseRef> delayed = new List<LuaBaseRef>();
        int currentClass, objectClass;

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            states[L] = this;
            last = this;
            translator = new ObjectTranslator(this);
            if (lua.LoadString(Bootstrap, "=LuaState") != LuaStatus.OK)
                throw new LuaException(lua.ToString(-1, false));
            lua.PushLightUserData(errTag);
            LuaCSFunction[] builtins =
            {
                LuaReflection.Index, LuaReflection.NewIndex, LuaReflection.StaticIndex, LuaReflection.StaticNewIndex,
                LuaReflection.TypeIndex, ObjectTranslator.Collect, LuaReflection.Equal, LuaReflection.ToText,
                LuaReflection.Length, Searcher
            };
            foreach (LuaCSFunction f in builtins)
                PushRawFunction(lua, f);
            CallProtected(lua, builtins.Length + 1, R.Length);
            for (int i = R.Length - 1; i >= 0; i--)
                R[i] = lua.Ref(LuaRegistry.Index);
            objectClass = MakeClass(typeof(object), null, false);
            int ev = MakeClass(typeof(EventObject), null, true);
            lua.RawGetInteger(LuaRegistry.Index, ev);
            SetFunction(lua, "__add", EventObject.Add);
            SetFunction(lua, "__sub", EventObject.Sub);
            lua.Pop(1);
        }

        public static LuaState Get(IntPtr L)
        {
            LuaState s = last;
            if (s != null && s.L == L)
                return s;
            if (!states.TryGetValue(L, out s) && L != IntPtr.Zero)
                states.TryGetValue(Lua.FromIntPtr(L).MainThread.Handle, out s);
            return s;
        }

        // Everything is set up by the constructor, so wraps may be bound before or after Start.
        public void Start()
        {
        }

        public void AddSearchPath(string fullPath)
        {
            // In this stub the path goes to LuaFileUtils exactly as given, with no check of any
            // kind, whereas ToLua's AddSearchPath throws a LuaException for a path that is not
            // rooted.
            LuaFileUtils.Instance.AddSearchPath(fullPath);
        }

        public object[] DoFile(string fileName)
        {
            byte[] code = LuaFileUtils.Instance.ReadFile(fileName);
            if (code == null)
                throw new LuaException("cannot open " + fileName + ": not found in the Lua search paths");
            return Run(code, "@" + fileName);
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            return Run(Encoding.UTF8.GetBytes(chunk), chunkName);
        }

        public object[] Require(string fileName)
        {
            return CallRef(R[RequireFn], fileName);
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            return Lookup<LuaFunction>(name, beLogMiss);
        }

        public LuaTable GetTable(string name, bool beLogMiss = true)
        {
            return Lookup<LuaTable>(name, beLogMiss);
        }

        T Lookup<T>(string name, bool beLogMiss) where T : LuaBaseRef
        {
            object v = CallRef(R[GetPath], name)[0];
            T r = v as T;
            if (r == null)
            {
                if (v is LuaBaseRef)
                    ((LuaBaseRef)v).Dispose();
                if (beLogMiss)
                    UnityEngine.Debug.LogWarning("Lua " + typeof(T).Name + " " + name + " not exists");
            }
            return r;
        }

        public void BeginModule(string name)
        {
            Lua l = lua;
            string full = "";
            if (name == null)
            {
                l.PushGlobalTable();
            }
            else
            {
                string parent = modules.Count == 0 ? "" : modules.Peek().Value;
                full = parent.Length == 0 ? name : parent + "." + name;
                PushModule(l);
                l.PushString(name);
                if (l.RawGet(-2) != LuaType.Table)
                {
                    l.Pop(1);
                    PushNewModule(l, full);
                    l.PushString(name);
                    l.PushCopy(-2);
                    l.RawSet(-4);
                }
                l.Remove(-2);
            }
            modules.Push(new KeyValuePair<int, string>(l.Ref(LuaRegistry.Index), full));
        }

        public void EndModule()
        {
            lua.Unref(LuaRegistry.Index, modules.Pop().Key);
        }

        // name is object so that the wraps' bare null, (Type)null and string third arguments all compile.
        public void BeginClass(Type t, Type baseType, object name = null)
        {
            currentClass = MakeClass(t, name as string ?? t.Name, true);
            bases.Add(new KeyValuePair<int, Type>(currentClass, baseType));
        }

        public void EndClass()
        {
            currentClass = 0;
            Lua l = lua;
            foreach (KeyValuePair<int, Type> b in bases)
            {
                int baseRef = 0;
                for (Type t = b.Value; t != null && baseRef == 0; t = t.BaseType)
                    classes.TryGetValue(t, out baseRef);
                l.RawGetInteger(LuaRegistry.Index, b.Key);
                PushKey(l, KBase);
                if (baseRef != 0 && baseRef != b.Key)
                    l.RawGetInteger(LuaRegistry.Index, baseRef);
                else
                    l.PushNil();
                l.RawSet(-3);
                l.Pop(1);
            }
        }

        public void BeginEnum(Type t)
        {
            currentClass = MakeClass(t, t.Name, true);
        }

        public void EndEnum()
        {
            currentClass = 0;
        }

        public void BeginStaticLibs(string name)
        {
            currentClass = MakeClass(null, name, false);
        }

        public void EndStaticLibs()
        {
            currentClass = 0;
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            Lua l = lua;
            if (currentClass != 0)
                l.RawGetInteger(LuaRegistry.Index, currentClass);
            else
                PushModule(l);
            SetFunction(l, name, func);
            l.Pop(1);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (currentClass == 0)
                throw new InvalidOperationException("RegVar outside BeginClass/EndClass: " + name);
            Lua l = lua;
            l.RawGetInteger(LuaRegistry.Index, currentClass);
            PushKey(l, KGet);
            l.RawGet(-2);
            if (get != null)
                SetFunction(l, name, get);
            PushKey(l, KSet);
            l.RawGet(-3);
            l.PushString(name);
            if (set != null)
                PushFunction(l, set);
            else
                l.PushBoolean(false); // read-only: assigning raises a Lua error
            l.RawSet(-3);
            l.Pop(3);
        }

        public void RegConstant(string name, double d)
        {
            Lua l = lua;
            l.RawGetInteger(LuaRegistry.Index, currentClass);
            l.PushString(name);
            LuaDLL.PushNumber(l, d);
            l.RawSet(-3);
            l.Pop(1);
        }

        public void DelayDispose(LuaBaseRef br)
        {
            if (br != null)
                delayed.Add(br);
        }

        // Releases the references handed to DelayDispose (LuaLooper calls it every frame).
        internal void Collect()
        {
            LuaBaseRef[] list = delayed.ToArray();
            delayed.Clear();
            foreach (LuaBaseRef r in list)
                r.Dispose();
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func)
        {
            return GetLuaDelegate(func, null);
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self)
        {
            if (func == null || func.delegates == null)
                return null;
            return func.delegates.Find(d => d.self == self);
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func)
        {
            AddLuaDelegate(target, func, null);
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self)
        {
            if (target == null || func == null)
                return;
            if (func.delegates == null)
                func.delegates = new List<LuaDelegate>();
            target.self = self;
            func.delegates.Add(target);
        }

        public void Dispose()
        {
            if (lua == null)
                return;
            Collect();
            foreach (LuaBaseRef r in refs.Values)
                r.reference = 0;
            refs.Clear();
            lua.Dispose(); // runs every pending __gc while the state can still be found
            states.Remove(L);
            if (last == this)
                last = null;
            lua = null;
        }

        // ---- internals shared by ToLua, LuaFunction, LuaTable, ObjectTranslator and LuaReflection ----

        internal static string ErrorText(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            return e is LuaException ? e.Message : e.GetType().Name + ": " + e.Message;
        }

        static int Dispatch(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            IntPtr saved = current;
            current = L;
            string err;
            try
            {
                int n = funcs[(int)l.ToInteger(Lua.UpValueIndex(1))](L);
                if (n >= 0)
                    return n;
                err = LuaDLL.pendingError ?? "error in a C# function";
            }
            catch (Exception e)
            {
                err = ErrorText(e);
            }
            finally
            {
                current = saved;
            }
            LuaDLL.pendingError = null;
            l.SetTop(0);
            l.PushLightUserData(errTag);
            l.PushString(err);
            return 2;
        }

        // The thread to work on from C#: the one running the current C# callback, else the main thread.
        internal Lua Current()
        {
            if (lua == null)
                throw new LuaException("the LuaState is disposed");
            if (current != IntPtr.Zero && current != L)
            {
                Lua c = Lua.FromIntPtr(current);
                if (c.MainThread == lua)
                    return c;
            }
            return lua;
        }

        static void PushRawFunction(Lua l, LuaCSFunction f)
        {
            int id;
            if (!funcIds.TryGetValue(f, out id))
            {
                id = funcs.Count;
                funcs.Add(f);
                funcIds[f] = id;
            }
            l.PushInteger(id);
            l.PushCClosure(dispatch, 1);
        }

        internal void PushFunction(Lua l, LuaCSFunction f)
        {
            l.RawGetInteger(LuaRegistry.Index, R[Mk]);
            PushRawFunction(l, f);
            CallProtected(l, 1, 1);
        }

        // t[name] = f for the table on top of the stack.
        void SetFunction(Lua l, string name, LuaCSFunction f)
        {
            l.PushString(name);
            PushFunction(l, f);
            l.RawSet(-3);
        }

        static void CallProtected(Lua l, int nargs, int nresults)
        {
            if (l.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                string m = l.ToString(-1, false);
                l.Pop(1);
                throw new LuaException(m);
            }
        }

        internal void PushKey(Lua l, int key)
        {
            l.RawGetInteger(LuaRegistry.Index, R[key]);
        }

        void PushModule(Lua l)
        {
            if (modules.Count == 0)
                l.PushGlobalTable();
            else
                l.RawGetInteger(LuaRegistry.Index, modules.Peek().Key);
        }

        internal void PushNewModule(Lua l, string fullName)
        {
            l.RawGetInteger(LuaRegistry.Index, R[NewModule]);
            l.NewTable();
            l.PushString(fullName);
            CallProtected(l, 2, 1);
        }

        // Makes a class table (published under name in the current module when given) and returns its reference.
        int MakeClass(Type t, string name, bool register)
        {
            Lua l = lua;
            int top = l.GetTop();
            if (name != null)
            {
                PushModule(l);
                l.PushString(name);
                if (l.RawGet(-2) != LuaType.Table)
                {
                    l.Pop(1);
                    l.NewTable();
                }
            }
            else
            {
                l.NewTable();
            }
            l.RawGetInteger(LuaRegistry.Index, R[NewClass]);
            l.PushCopy(-2);
            CallProtected(l, 1, 0);
            if (t != null)
            {
                PushKey(l, KType);
                l.PushInteger(TypeId(t));
                l.RawSet(-3);
            }
            if (name != null)
            {
                l.PushString(name);
                l.PushCopy(-2);
                l.RawSet(top + 1);
            }
            int r = l.Ref(LuaRegistry.Index);
            l.SetTop(top);
            if (register)
            {
                classes[t] = r;
                metas.Clear();
            }
            return r;
        }

        int TypeId(Type t)
        {
            int id;
            if (!typeIds.TryGetValue(t, out id))
            {
                id = types.Count;
                types.Add(t);
                typeIds[t] = id;
            }
            return id;
        }

        // The type of a class table at index (null for static libs and modules).
        internal Type ClassType(Lua l, int index)
        {
            PushKey(l, KType);
            l.RawGet(index);
            Type t = l.IsInteger(-1) ? types[(int)l.ToInteger(-1)] : null;
            l.Pop(1);
            return t;
        }

        // The metatable of userdata of runtime type t: the nearest registered class, else the plain object class.
        internal int MetaFor(Type t)
        {
            int r;
            if (metas.TryGetValue(t, out r))
                return r;
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (classes.TryGetValue(b, out r))
                    break;
            }
            if (r == 0)
                r = objectClass;
            metas[t] = r;
            return r;
        }

        // The class table of t for static access: the registered one, else one made on first use.
        internal void PushTypeTable(Lua l, Type t)
        {
            int r;
            if (!classes.TryGetValue(t, out r) && !typeTables.TryGetValue(t, out r))
            {
                r = MakeClass(t, null, false);
                typeTables[t] = r;
            }
            l.RawGetInteger(LuaRegistry.Index, r);
        }

        static int Searcher(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            string name = l.ToString(1, false);
            if (name.EndsWith(".lua", StringComparison.Ordinal))
                name = name.Substring(0, name.Length - 4);
            name = name.Replace('.', '/');
            byte[] code = LuaFileUtils.Instance.ReadFile(name);
            if (code == null)
            {
                l.PushString("\n\tno file '" + name + ".lua' in the LuaFileUtils search paths");
                return 1;
            }
            if (l.LoadBuffer(SkipBom(code), "@" + name + ".lua") != LuaStatus.OK)
                throw new LuaException(l.ToString(-1, false));
            l.PushString(name);
            return 2;
        }

        static byte[] SkipBom(byte[] code)
        {
            if (code.Length < 3 || code[0] != 0xEF || code[1] != 0xBB || code[2] != 0xBF)
                return code;
            byte[] rest = new byte[code.Length - 3];
            Array.Copy(code, 3, rest, 0, rest.Length);
            return rest;
        }

        object[] Run(byte[] code, string chunkName)
        {
            Lua l = Current();
            int top = PushHandler(l);
            if (l.LoadBuffer(SkipBom(code), chunkName) != LuaStatus.OK)
            {
                string m = l.ToString(-1, false);
                l.SetTop(top);
                throw new LuaException(m);
            }
            return PCall(l, top, null);
        }

        internal object[] CallRef(int fref, params object[] args)
        {
            Lua l = Current();
            int top = PushHandler(l);
            l.RawGetInteger(LuaRegistry.Index, fref);
            return PCall(l, top, args);
        }

        internal int PushHandler(Lua l)
        {
            int top = l.GetTop();
            l.RawGetInteger(LuaRegistry.Index, R[Handler]);
            return top;
        }

        // Calls the function at top + 2 (the error handler is at top + 1) with args; leaves the stack at top.
        internal object[] PCall(Lua l, int top, object[] args)
        {
            int n = args == null ? 0 : args.Length;
            try
            {
                l.CheckStack(n + 8);
                for (int i = 0; i < n; i++)
                    PushAny(l, args[i]);
            }
            catch
            {
                l.SetTop(top);
                throw;
            }
            if (l.PCall(n, -1, top + 1) != LuaStatus.OK)
            {
                string msg, trace = null;
                if (l.Type(-1) == LuaType.Table)
                {
                    l.RawGetInteger(-1, 1);
                    msg = l.ToString(-1, false);
                    l.RawGetInteger(-2, 2);
                    trace = l.ToString(-1, false);
                }
                else
                {
                    msg = l.ToString(-1, false) ?? "error object is a " + l.TypeName(l.Type(-1));
                }
                l.SetTop(top);
                throw new LuaException(msg, trace);
            }
            object[] results = new object[l.GetTop() - top - 1];
            for (int i = 0; i < results.Length; i++)
                results[i] = ToAny(l, top + 2 + i);
            l.SetTop(top);
            return results;
        }

        internal void PushAny(Lua l, object o)
        {
            if (o == null)
            {
                l.PushNil();
                return;
            }
            if (o is Enum)
            {
                translator.PushObject(l, o);
                return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.String:
                    l.PushString((string)o);
                    return;
                case TypeCode.Boolean:
                    l.PushBoolean((bool)o);
                    return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                    l.PushInteger(Convert.ToInt64(o));
                    return;
                case TypeCode.UInt64:
                    l.PushInteger((long)(ulong)o);
                    return;
                case TypeCode.Char:
                    l.PushInteger((char)o);
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    LuaDLL.PushNumber(l, Convert.ToDouble(o));
                    return;
            }
            LuaBaseRef r = o as LuaBaseRef;
            if (r != null)
                r.Push(l);
            else if (o is LuaByteBuffer)
                PushBytes(l, ((LuaByteBuffer)o).buffer, ((LuaByteBuffer)o).length);
            else if (o is LuaStringBuffer)
                PushBytes(l, ((LuaStringBuffer)o).buffer, -1);
            else
                translator.PushObject(l, o);
        }

        static void PushBytes(Lua l, byte[] b, int length)
        {
            if (b == null)
            {
                l.PushNil();
                return;
            }
            if (length >= 0 && length < b.Length)
            {
                byte[] part = new byte[length];
                Array.Copy(b, part, length);
                b = part;
            }
            l.PushBuffer(b);
        }

        // Lua value -> C#: nil null, boolean bool, number double, string, table LuaTable, function LuaFunction,
        // userdata its object.
        internal object ToAny(Lua l, int i)
        {
            switch (l.Type(i))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(i);
                case LuaType.Number:
                    return l.ToNumber(i);
                case LuaType.String:
                    return l.ToString(i, false);
                case LuaType.Table:
                case LuaType.Function:
                    return ToRef(l, i);
                case LuaType.UserData:
                    return translator.Get(l, i);
                default:
                    return null;
            }
        }

        // One wrapper per Lua function or table: the second conversion returns the same object, counted once more.
        internal LuaBaseRef ToRef(Lua l, int index)
        {
            index = l.AbsIndex(index);
            l.RawGetInteger(LuaRegistry.Index, R[RefMap]);
            l.PushCopy(index);
            LuaBaseRef r;
            if (l.RawGet(-2) == LuaType.Number && refs.TryGetValue((int)l.ToInteger(-1), out r))
            {
                l.Pop(2);
                r.count++;
                return r;
            }
            l.Pop(1);
            l.PushCopy(index);
            int id = l.Ref(LuaRegistry.Index);
            l.PushCopy(index);
            l.PushInteger(id);
            l.RawSet(-3);
            l.Pop(1);
            r = l.Type(index) == LuaType.Table ? (LuaBaseRef)new LuaTable(this, id) : new LuaFunction(this, id);
            refs[id] = r;
            return r;
        }

        internal void ReleaseRef(LuaBaseRef r)
        {
            refs.Remove(r.reference);
            if (lua != null)
            {
                Lua l = Current();
                l.RawGetInteger(LuaRegistry.Index, R[RefMap]);
                l.RawGetInteger(LuaRegistry.Index, r.reference);
                l.PushNil();
                l.RawSet(-3);
                l.Pop(1);
                l.Unref(LuaRegistry.Index, r.reference);
            }
            r.reference = 0;
        }
    }
}
