/// <summary>
/// Exposes the QueryBindStatusData_Out type to Lua scripts through ToLua. Register builds a class
/// table with a constructor, a type accessor, string conversion and getter/setter pairs for
/// retCode, retMsg and data. Each callback takes its target object from Lua stack slot 1, casts it,
/// then either pushes the field's value or writes the value taken from slot 2. Any exception is
/// caught and raised as a Lua error instead of leaving the callback. Register must run on a
/// LuaState before scripts use the class.
/// </summary>
public class AssoPhone_QueryBindStatusData_OutWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // Everything registered between BeginClass and EndClass lands in this class's table, so
        // the registrations must stay between these two calls.
        L.BeginClass(typeof(AssoPhone.QueryBindStatusData_Out), typeof(object));
        L.RegFunction("New", _CreateAssoPhone_QueryBindStatusData_Out);
        L.RegFunction("GetClassType", GetClassType);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // Each RegVar pairs a getter with a setter, so reading or assigning the field in Lua runs
        // these callbacks.
        L.RegVar("retCode", get_retCode, set_retCode);
        L.RegVar("retMsg", get_retMsg, set_retMsg);
        L.RegVar("data", get_data, set_data);
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets native Lua code call this static method back under ahead-of-time
    /// compilation.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateAssoPhone_QueryBindStatusData_Out(System.IntPtr L)
    {
        try
        {
            // lua_gettop gives the argument count: New() pushes one fresh object, while New(5)
            // raises the ctor error below.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                AssoPhone.QueryBindStatusData_Out obj = new AssoPhone.QueryBindStatusData_Out();
                LuaInterface.ToLua.PushObject(L, obj);
                // The return value tells Lua how many results were pushed.
                return 1;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AssoPhone.QueryBindStatusData_Out.New");
            }
        }
        catch (System.Exception e)
        {
            // Converting the exception into a Lua error keeps it from crossing the native
            // boundary.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        // Pushes the cached System.Type held in classType.
        LuaInterface.ToLua.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_retCode(System.IntPtr L)
    {
        // o is declared outside the try so the catch can tell whether a target object was
        // obtained.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // A value of another type in slot 1 makes this cast throw, and that exception's
            // message is reported.
            AssoPhone.QueryBindStatusData_Out obj = (AssoPhone.QueryBindStatusData_Out)o;
            System.Int32 ret = obj.retCode;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            // When o is null, the cast still succeeds but the field access throws. The catch then
            // reports a Lua-style nil-index message instead of the exception text.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index retCode on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_retMsg(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            AssoPhone.QueryBindStatusData_Out obj = (AssoPhone.QueryBindStatusData_Out)o;
            System.String ret = obj.retMsg;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index retMsg on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_data(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            AssoPhone.QueryBindStatusData_Out obj = (AssoPhone.QueryBindStatusData_Out)o;
            System.Int32 ret = obj.data;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index data on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_retCode(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            AssoPhone.QueryBindStatusData_Out obj = (AssoPhone.QueryBindStatusData_Out)o;
            // luaL_checknumber raises a Lua error for a non-number, and the int cast drops any
            // fraction, so 3.9 is stored as 3.
            System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.retCode = arg0;
            // A setter pushes nothing, so it returns 0.
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index retCode on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_retMsg(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            AssoPhone.QueryBindStatusData_Out obj = (AssoPhone.QueryBindStatusData_Out)o;
            // CheckString requires slot 2 to hold a string value.
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.retMsg = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index retMsg on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_data(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            AssoPhone.QueryBindStatusData_Out obj = (AssoPhone.QueryBindStatusData_Out)o;
            // The same number check and truncation as for retCode apply here.
            System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.data = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index data on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Holds the type that GetClassType hands back to Lua.
    /// </summary>
    static System.Type classType = typeof(AssoPhone.QueryBindStatusData_Out);
}
