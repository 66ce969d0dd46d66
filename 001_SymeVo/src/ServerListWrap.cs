/// <summary>
/// Exposes the ServerList component to Lua scripts through the ToLua binding layer. Register
/// declares the class with MonoBehaviour as its base and binds each Lua-visible name to one of the
/// static callbacks below. Each callback reads its arguments off the Lua stack at the given
/// pointer, checks their count and types, calls the matching ServerList member, pushes any result
/// back and returns how many values it pushed. C# exceptions raised along the way are caught inside
/// each callback and handed to toluaL_exception, so they reach Lua as Lua errors instead of
/// crossing the native boundary.
/// </summary>
public class ServerListWrap
{
    /// <summary>
    /// Must run against a LuaState before any Lua script touches ServerList. Every RegFunction and
    /// RegVar call has to sit between BeginClass and EndClass, so that each name lands on this
    /// class's table.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // Passing MonoBehaviour as the base links this class to the base type, so a Lua lookup
        // that misses every name registered below can continue on the base.
        L.BeginClass(typeof(ServerList), typeof(UnityEngine.MonoBehaviour), null);
        // Each Lua name is bound to the static callback of the same name in this class. The
        // spelling given here, including splitString's lower-case first letter, is exactly what
        // scripts must call.
        L.RegFunction("ProcessData", ProcessData);
        L.RegFunction("ClearRoleList", ClearRoleList);
        L.RegFunction("OnServerList", OnServerList);
        L.RegFunction("OnReqServerlistLua", OnReqServerlistLua);
        L.RegFunction("CheckHasKey", CheckHasKey);
        L.RegFunction("JsonDataContainsKey", JsonDataContainsKey);
        L.RegFunction("TryParseInt64", TryParseInt64);
        L.RegFunction("TryParseInt32", TryParseInt32);
        L.RegFunction("splitString", splitString);
        L.RegFunction("CheckLocal", CheckLocal);
        L.RegFunction("GetLocalRoles", GetLocalRoles);
        L.RegFunction("ReqRemoteRoles", ReqRemoteRoles);
        L.RegFunction("ReqAllRoles", ReqAllRoles);
        // The IOS-suffixed handlers and their plain counterparts are separate Lua names. Each one
        // takes a single string after the instance, as the callbacks further down check.
        L.RegFunction("OnAllRolesSuccessIOS", OnAllRolesSuccessIOS);
        L.RegFunction("OnAllRolesFailureIOS", OnAllRolesFailureIOS);
        L.RegFunction("OnLocalRolesSuccessIOS", OnLocalRolesSuccessIOS);
        L.RegFunction("OnLocalRolesFailureIOS", OnLocalRolesFailureIOS);
        L.RegFunction("OnRemoteRolesSuccess", OnRemoteRolesSuccess);
        L.RegFunction("OnRemoteRolesFailure", OnRemoteRolesFailure);
        L.RegFunction("OnRemoteRolesSuccessIOS", OnRemoteRolesSuccessIOS);
        L.RegFunction("OnRemoteRolesFailureIOS", OnRemoteRolesFailureIOS);
        L.RegFunction("EnterGame", EnterGame);
        L.RegFunction("CreateRole", CreateRole);
        L.RegFunction("UpdateRole", UpdateRole);
        L.RegFunction("DeleteRole", DeleteRole);
        L.RegFunction("OnReqGate", OnReqGate);
        L.RegFunction("OnReqGateLua", OnReqGateLua);
        L.RegFunction("ReqGate", ReqGate);
        // SetServerId, splitString, JsonDataContainsKey and the three Shuffle variants wrap static
        // members. Lua calls them with a dot on the class, as in ServerList.Shuffle(5), with no
        // instance argument in front.
        L.RegFunction("SetServerId", SetServerId);
        L.RegFunction("Shuffle", Shuffle);
        L.RegFunction("ShuffleEx", ShuffleEx);
        L.RegFunction("ShufflePro", ShufflePro);
        L.RegFunction("GetClassType", GetClassType);
        // __eq and __tostring are Lua metamethods. __eq routes == between two wrapped objects to
        // op_Equality below, and __tostring uses the library's generic string converter.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // RegVar pairs a getter with a setter so Lua reads and assigns the field with plain dot
        // syntax. The names, including recommonfServerArray, must be used exactly as spelled here.
        L.RegVar("recommonfServerArray", get_recommonfServerArray, set_recommonfServerArray);
        L.RegVar("serverArray", get_serverArray, set_serverArray);
        L.RegVar("roleInfos", get_roleInfos, set_roleInfos);
        L.RegVar("roleInfosArray", get_roleInfosArray, set_roleInfosArray);
        L.RegVar("hasRoles", get_hasRoles, set_hasRoles);
        L.RegVar("CurServerName", get_CurServerName, set_CurServerName);
        L.RegVar("SDKLoginSuccess", get_SDKLoginSuccess, set_SDKLoginSuccess);
        // Passing null as the setter leaves Instance, serverList and recommondServerList without
        // any assignment path in this class, so Lua can only read them.
        L.RegVar("Instance", get_Instance, null);
        L.RegVar("serverList", get_serverList, null);
        L.RegVar("recommondServerList", get_recommondServerList, null);
        L.EndClass();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the method as callable from native code. Ahead-of-time compiled
    /// builds such as IL2CPP need this for a static method that is handed to the Lua runtime as a
    /// function pointer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, classType);

        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ProcessData(System.IntPtr L)
    {
        // The try wraps the whole call, so an exception from the argument checks or from
        // ServerList.ProcessData itself is reported to Lua rather than unwinding through native
        // frames.
        try
        {
            // A count of one means the instance alone. Lua's obj:ProcessData() puts obj in the
            // first stack slot, whereas obj.ProcessData() with no argument leaves the stack empty
            // and fails this check.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // CheckObject confirms that slot 1 holds a ServerList and raises a Lua error
            // otherwise, so the cast that follows cannot fail on a wrong type.
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            obj.ProcessData();
            // Returning 0 tells Lua that no results were pushed, so a caller that assigns the
            // result gets nil.
            return 0;
        }
        catch (System.Exception e)
        {
            // toluaL_exception raises the caught exception as a Lua error at this call site. The
            // null message means no custom text replaces the exception's own.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ClearRoleList(System.IntPtr L)
    {
        try
        {
            // Same single-slot shape as ProcessData. A missing or non-ServerList first argument
            // raises a Lua error before ClearRoleList runs, so no part of it executes on a bad
            // receiver.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            obj.ClearRoleList();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnServerList(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // Any exception thrown inside OnServerList is caught below and surfaces to the Lua
            // caller as an error, not as an unhandled C# exception.
            obj.OnServerList();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnReqServerlistLua(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // Forwarding only: it takes no arguments beyond the instance and pushes no result.
            obj.OnReqServerlistLua();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CheckHasKey(System.IntPtr L)
    {
        try
        {
            // Three slots, in this order: the instance, a LitJson_2.JsonData object and a key
            // string. For example, sl:CheckHasKey(json, "id") fills slots 1 to 3.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // The JsonData must arrive as a wrapped C# object. A plain Lua table is not converted
            // to JsonData here and fails the type check.
            LitJson_2.JsonData arg0 = (LitJson_2.JsonData)LuaInterface.ToLua.CheckObject(L, 2, typeof(LitJson_2.JsonData));
            System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
            bool o = obj.CheckHasKey(arg0, arg1);
            // The bool result becomes a Lua boolean, and returning 1 tells Lua exactly one value
            // is on the stack.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int JsonDataContainsKey(System.IntPtr L)
    {
        try
        {
            // This is the static variant, so there is no instance slot and the two arguments are
            // the JsonData and the key. Calling it with colon syntax on the class would add the
            // class table as a third argument and fail this count.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            LitJson_2.JsonData arg0 = (LitJson_2.JsonData)LuaInterface.ToLua.CheckObject(L, 1, typeof(LitJson_2.JsonData));
            System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
            bool o = ServerList.JsonDataContainsKey(arg0, arg1);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int TryParseInt64(System.IntPtr L)
    {
        try
        {
            // Two slots: the instance and the text to parse.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            System.Int64 o = obj.TryParseInt64(arg0);
            // tolua_pushint64 keeps the full 64-bit result as ToLua's int64 value rather than a
            // Lua number. As a double, a Lua number would round integers above 2^53; for example,
            // 9007199254740993 would come back as 9007199254740992.
            LuaInterface.LuaDLL.tolua_pushint64(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int TryParseInt32(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            System.Int32 o = obj.TryParseInt32(arg0);
            // lua_pushinteger is enough here because every Int32 value fits exactly in a Lua
            // number.
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int splitString(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
            // The separator arrives as a number and is cast to a char code unit. Lua therefore
            // passes a character code, such as string.byte(",") which is 44, rather than the
            // one-character string ",", which fails luaL_checknumber. A fractional code such as
            // 44.7 is truncated to 44.
            System.Char arg1 = (System.Char)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Int32[] o = ServerList.splitString(arg0, arg1);
            // The Int32 array goes through ToLua's array push and occupies one result slot.
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CheckLocal(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // Only the instance is required, and the boolean result is pushed as a single Lua
            // value.
            bool o = obj.CheckLocal();
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetLocalRoles(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // No result is pushed. Whether the work finishes before this returns is decided inside
            // ServerList, not by this wrapper.
            obj.GetLocalRoles();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ReqRemoteRoles(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // Same shape as GetLocalRoles: instance only, no result, and errors are turned into
            // Lua errors below.
            obj.ReqRemoteRoles();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ReqAllRoles(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // Same instance-only, no-result shape as the two calls before it.
            obj.ReqAllRoles();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnAllRolesSuccessIOS(System.IntPtr L)
    {
        try
        {
            // Two slots: the instance and one string payload. A table or boolean in slot 2 is
            // rejected before OnAllRolesSuccessIOS runs.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.OnAllRolesSuccessIOS(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnAllRolesFailureIOS(System.IntPtr L)
    {
        try
        {
            // The success and failure handlers in this group share one shape, instance plus string
            // with no result. They differ only in which ServerList method receives the string.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.OnAllRolesFailureIOS(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnLocalRolesSuccessIOS(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.OnLocalRolesSuccessIOS(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnLocalRolesFailureIOS(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.OnLocalRolesFailureIOS(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnRemoteRolesSuccess(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            // This non-IOS handler receives its string exactly as the IOS ones do. The wrapper
            // adds no platform check of its own.
            obj.OnRemoteRolesSuccess(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnRemoteRolesFailure(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.OnRemoteRolesFailure(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnRemoteRolesSuccessIOS(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.OnRemoteRolesSuccessIOS(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnRemoteRolesFailureIOS(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.OnRemoteRolesFailureIOS(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int EnterGame(System.IntPtr L)
    {
        try
        {
            // Six slots: the instance, then five arguments read in the order EnterGame takes them,
            // which is double, string, int, string, int.
            LuaInterface.ToLua.CheckArgsCount(L, 6);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // The first argument stays a double, so a whole number too large for an int, such as
            // 3000000000, passes through without an int cast.
            System.Double arg0 = (System.Double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
            // Casting the Lua number to int truncates toward zero: 7.9 becomes 7 and -2.5 becomes
            // -2.
            System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
            System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
            System.Int32 arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
            obj.EnterGame(arg0, arg1, arg2, arg3, arg4);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CreateRole(System.IntPtr L)
    {
        try
        {
            // Seven slots: the instance plus six arguments. Compared with EnterGame, this layout
            // has an extra double at slot 6, between the second string and the final int, so
            // callers must not reuse the EnterGame argument order unchanged.
            LuaInterface.ToLua.CheckArgsCount(L, 7);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.Double arg0 = (System.Double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
            System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
            System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
            // Like slot 2, this value is kept as a double without truncation, unlike the int slots
            // at 4 and 7.
            System.Double arg4 = (System.Double)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
            System.Int32 arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
            obj.CreateRole(arg0, arg1, arg2, arg3, arg4, arg5);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int UpdateRole(System.IntPtr L)
    {
        try
        {
            // Same six-slot layout as EnterGame: double, string, int, string, int after the
            // instance.
            LuaInterface.ToLua.CheckArgsCount(L, 6);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            System.Double arg0 = (System.Double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
            System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
            System.String arg3 = LuaInterface.ToLua.CheckString(L, 5);
            System.Int32 arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
            obj.UpdateRole(arg0, arg1, arg2, arg3, arg4);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int DeleteRole(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // Only a double is passed, with the same type as the first argument of EnterGame,
            // CreateRole and UpdateRole.
            System.Double arg0 = (System.Double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.DeleteRole(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnReqGate(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // Instance only and no result, like OnReqGateLua below.
            obj.OnReqGate();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnReqGateLua(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // Same shape as OnReqGate, and the two are registered under separate Lua names.
            obj.OnReqGateLua();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ReqGate(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ServerList obj = (ServerList)LuaInterface.ToLua.CheckObject(L, 1, typeof(ServerList));
            // The IEnumerator returned by ReqGate is not stepped by this wrapper. It is pushed to
            // Lua as one value, and nothing here calls MoveNext on it.
            System.Collections.IEnumerator o = obj.ReqGate();
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int SetServerId(System.IntPtr L)
    {
        try
        {
            // Static call: the single slot is the string itself, with no instance in front of it.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
            ServerList.SetServerId(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Shuffle(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // The Lua number is truncated to int before the call, so Shuffle(5.8) is handled as
            // Shuffle(5).
            System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Collections.Generic.List<System.Int32> o = ServerList.Shuffle(arg0);
            // PushObject sends the List<int> as a C# object rather than building a Lua table, so
            // Lua works with it through the list's own members.
            LuaInterface.ToLua.PushObject(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ShuffleEx(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // Argument truncation and result pushing match Shuffle; only the static ServerList
            // method called differs.
            System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Collections.Generic.List<System.Int32> o = ServerList.ShuffleEx(arg0);
            LuaInterface.ToLua.PushObject(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ShufflePro(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // Same handling as Shuffle and ShuffleEx, calling ShufflePro instead.
            System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
            System.Collections.Generic.List<System.Int32> o = ServerList.ShufflePro(arg0);
            LuaInterface.ToLua.PushObject(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            // Lua calls __eq only when both operands are userdata sharing this metamethod, so a
            // comparison with nil never reaches this function.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // ToObject performs no type check, so an operand that is not a UnityEngine.Object
            // makes the cast throw, and the catch turns that into a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's overloaded ==, under which an object whose native
            // side has been destroyed compares equal to null, and two references to the same
            // component compare equal.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_recommonfServerArray(System.IntPtr L)
    {
        // o is declared outside the try so the catch can tell a nil receiver apart from other
        // failures.
        object o = null;

        try
        {
            // ToObject does not check the type. A nil receiver gives null, the cast to ServerList
            // succeeds, and the field read on the next line throws.
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            ServerListData[] ret = obj.recommonfServerArray;
            // The ServerListData array goes through ToLua's array push as one result value.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            // When o is null, the Lua error reads like Lua's own nil-index message. Otherwise, for
            // example when the receiver is some other type and the cast fails, the exception's
            // message is used.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index recommonfServerArray on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_serverArray(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // Same receiver handling as recommonfServerArray: a nil receiver ends in the nil-index
            // message, and a wrong type ends in the cast exception's message.
            ServerListData[] ret = obj.serverArray;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index serverArray on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_roleInfos(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            System.Collections.Generic.List<RoleInfo> ret = obj.roleInfos;
            // The List<RoleInfo> is pushed with PushObject, as a C# object rather than a Lua
            // table, unlike roleInfosArray below, which uses the array push.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index roleInfos on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_roleInfosArray(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // The RoleInfo array uses the same array push as the ServerListData arrays.
            RoleInfo[] ret = obj.roleInfosArray;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index roleInfosArray on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_hasRoles(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            bool ret = obj.hasRoles;
            // A C# bool maps straight to a Lua boolean, so no conversion can fail here; only a bad
            // receiver reaches the catch.
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index hasRoles on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_CurServerName(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            string ret = obj.CurServerName;
            // The name is pushed as a Lua string, so Lua receives its own string value.
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index CurServerName on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_SDKLoginSuccess(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            bool ret = obj.SDKLoginSuccess;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index SDKLoginSuccess on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Instance(System.IntPtr L)
    {
        try
        {
            // Static field read: the stack is not consulted, so there is no receiver to be nil,
            // and the catch passes null instead of building a nil-index message.
            LuaInterface.ToLua.Push(L, ServerList.Instance);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_serverList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // Read-only from Lua, since Register gave it no setter; the list is pushed with
            // PushObject like roleInfos.
            System.Collections.Generic.List<ServerListData> ret = obj.serverList;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index serverList on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_recommondServerList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // Same read-only, PushObject handling as serverList.
            System.Collections.Generic.List<ServerListData> ret = obj.recommondServerList;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index recommondServerList on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_recommonfServerArray(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // CheckObjectArray reads slot 2 as a ServerListData array and raises a Lua error if it
            // cannot be converted, so the field is left untouched on bad input.
            ServerListData[] arg0 = LuaInterface.ToLua.CheckObjectArray<ServerListData>(L, 2);
            // The field is replaced as a whole; the wrapper never merges the new array into the
            // old one.
            obj.recommonfServerArray = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index recommonfServerArray on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_serverArray(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // Same conversion as the recommended array, so a failed conversion in slot 2 leaves
            // serverArray as it was.
            ServerListData[] arg0 = LuaInterface.ToLua.CheckObjectArray<ServerListData>(L, 2);
            obj.serverArray = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index serverArray on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_roleInfos(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // Unlike the array setters, this one needs a C# List<RoleInfo> object in slot 2. A
            // plain Lua table is not turned into a list here and fails CheckObject.
            System.Collections.Generic.List<RoleInfo> arg0 = (System.Collections.Generic.List<RoleInfo>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<RoleInfo>));
            obj.roleInfos = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index roleInfos on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_roleInfosArray(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // The array form is converted with CheckObjectArray, so here a Lua value that converts
            // to a RoleInfo array is enough, unlike the list setter above.
            RoleInfo[] arg0 = LuaInterface.ToLua.CheckObjectArray<RoleInfo>(L, 2);
            obj.roleInfosArray = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index roleInfosArray on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_hasRoles(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // luaL_checkboolean rejects values that are not booleans, so Lua truthy values such as
            // 1 or a string do not stand in for true.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.hasRoles = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index hasRoles on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_CurServerName(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // Slot 2 goes through CheckString before the assignment, so a value it rejects leaves
            // CurServerName unchanged.
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.CurServerName = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index CurServerName on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_SDKLoginSuccess(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ServerList obj = (ServerList)o;
            // Same strict boolean check as hasRoles, applied before the field is written.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.SDKLoginSuccess = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index SDKLoginSuccess on a nil value");
        }
    }

    /// <summary>
    /// Holds typeof(ServerList), the exposed class rather than this wrapper type, so GetClassType
    /// reports the class that Lua scripts actually work with.
    /// </summary>
    static System.Type classType = typeof(ServerList);
}
