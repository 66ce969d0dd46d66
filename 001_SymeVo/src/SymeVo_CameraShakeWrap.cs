/// <summary>
/// Exposes SymeVo.CameraShake to Lua scripts through the LuaInterface bridge. Register declares the
/// Lua class and binds each Lua-visible method, metamethod, field and event to a static callback in
/// this class. Each callback reads its arguments from the Lua stack L, converts them to C# values,
/// calls the matching CameraShake member and pushes any result back. It returns the number of
/// values it pushed. Overloads are chosen by argument count plus a type check of the stack, and a
/// Lua function passed where a System.Action is expected is wrapped as a delegate through
/// DelegateFactory. Register must run on a LuaState before any Lua code can reach these callbacks.
/// </summary>
public class SymeVo_CameraShakeWrap
{
    public SymeVo_CameraShakeWrap()
    {
    }

    /// <summary>
    /// Binds each Lua-visible name to one of the callbacks below. Only the members named here can
    /// be reached from Lua through this class. Every binding between BeginClass and EndClass
    /// belongs to the class that BeginClass opens.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // Opens the class entry for SymeVo.CameraShake with UnityEngine.MonoBehaviour given as its
        // base type. Every RegFunction and RegVar call up to EndClass attaches to this entry.
        L.BeginClass(typeof(SymeVo.CameraShake), typeof(UnityEngine.MonoBehaviour),
            null);
        // Each RegFunction pairs the Lua name with a callback of the same shape: it takes the
        // state pointer and returns how many results it pushed.
        L.RegFunction("GetComponents", GetComponents);
        L.RegFunction("ShakeAll", ShakeAll);
        L.RegFunction("CancelAllShakes", CancelAllShakes);
        L.RegFunction("IsShaking", IsShaking);
        L.RegFunction("IsCancelling", IsCancelling);
        L.RegFunction("Shake", Shake);
        L.RegFunction("ShakeEnd", ShakeEnd);
        L.RegFunction("CancelShake", CancelShake);
        L.RegFunction("BeginShakeGUI", BeginShakeGUI);
        L.RegFunction("EndShakeGUI", EndShakeGUI);
        L.RegFunction("BeginShakeGUILayout", BeginShakeGUILayout);
        L.RegFunction("EndShakeGUILayout", EndShakeGUILayout);
        L.RegFunction("GetClassType", GetClassType);
        // __eq and __tostring are Lua metamethods. __eq routes Lua's == between two wrapped values
        // to op_Equality. __tostring uses the bridge's shared converter rather than a callback
        // from this class.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // Each RegVar pairs a getter with a setter, so Lua reads and writes the name like a table
        // field while the callbacks forward to the instance field.
        L.RegVar("cameras", get_cameras, set_cameras);
        L.RegVar("shakeType", get_shakeType, set_shakeType);
        L.RegVar("numberOfShakes", get_numberOfShakes, set_numberOfShakes);
        L.RegVar("shakeAmount", get_shakeAmount, set_shakeAmount);
        L.RegVar("rotationAmount", get_rotationAmount, set_rotationAmount);
        L.RegVar("distance", get_distance, set_distance);
        L.RegVar("speed", get_speed, set_speed);
        L.RegVar("decay", get_decay, set_decay);
        L.RegVar("guiShakeModifier", get_guiShakeModifier, set_guiShakeModifier);
        L.RegVar("multiplyByTimeScale", get_multiplyByTimeScale, set_multiplyByTimeScale);
        // No setter is passed, so Lua can only read isShaking. Its getter reads a static member of
        // CameraShake rather than a field of the indexed instance.
        L.RegVar("isShaking", get_isShaking, null);
        // For the four events, the getter returns an EventObject naming the event. The setter
        // applies the add or remove operation that an EventObject carries.
        L.RegVar("onStartShaking", get_onStartShaking, set_onStartShaking);
        L.RegVar("onEndShaking", get_onEndShaking, set_onEndShaking);
        L.RegVar("onPreShake", get_onPreShake, set_onPreShake);
        L.RegVar("onPostShake", get_onPostShake, set_onPostShake);
        // Closes the entry opened by BeginClass; the two calls must stay paired around the
        // registrations.
        L.EndClass();
    }

    /// <summary>
    /// MonoPInvokeCallback marks each static callback as one that native code may call.
    /// Ahead-of-time compiled platforms need this mark before a managed method can be handed to the
    /// Lua runtime. Every callback follows the Lua C-function rule: its return value is the count
    /// of values it left on the stack as results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        // Pushes the Type cached in classType as the single result. Unlike most callbacks here,
        // this one has no try block.
        LuaInterface.ToLua.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Dispatches three overloads by argument count. With no arguments it calls the static
    /// CameraShake.GetComponents. With an instance and a Type it returns the matching components.
    /// With an instance, a Type and a list it fills that list in place.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetComponents(System.IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of arguments on the stack, and that number selects the
            // overload. For example, a call passing an instance and a type gives 2, which reaches
            // the second branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Static overload: the CameraShake array it returns is pushed as one value.
                SymeVo.CameraShake[] o = SymeVo.CameraShake.GetComponents();
                LuaInterface.ToLua.Push(L, o);
                return 1;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake), typeof(System.Type)))
            {
                // CheckTypes already confirmed, starting at stack index 1, that argument 1 is a
                // CameraShake and argument 2 a Type. That check is what backs the plain ToObject
                // casts in this branch.
                SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.ToObject(L, 1);
                System.Type type = (System.Type)LuaInterface.ToLua.ToObject(L, 2);
                // This instance overload returns a Component array, which is pushed as one value.
                UnityEngine.Component[] o = gameObj.GetComponents(type);
                LuaInterface.ToLua.Push(L, o);
                return 1;
            }
            else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake), typeof(System.Type), typeof(System.Collections.Generic.List<UnityEngine.Component>)))
            {
                SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.ToObject(L, 1);
                System.Type type = (System.Type)LuaInterface.ToLua.ToObject(L, 2);
                System.Collections.Generic.List<UnityEngine.Component> results = (System.Collections.Generic.List<UnityEngine.Component>)LuaInterface.ToLua.ToObject(L, 3);
                // This overload writes into the list the caller supplied and pushes nothing. It
                // returns 0, so the Lua caller reads the results from its own list.
                gameObj.GetComponents(type, results);
                return 0;
            }

            // Reached when no branch matched the count and types. luaL_throw raises a Lua error
            // naming the method, and its return value becomes the callback's result.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SymeVo.CameraShake.GetComponents");
        }
        catch (System.Exception e)
        {
            // Any C# exception from conversion or from the call is turned into a Lua error here,
            // so it does not unwind into the native caller.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// ShakeAll is static on CameraShake, so no instance is read from the stack. Its four overloads
    /// take nothing, a completion Action, nine shake parameters, or those nine plus an Action, at
    /// counts 0, 1, 9 and 10.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ShakeAll(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                SymeVo.CameraShake.ShakeAll();
                return 0;
            }
            else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Action)))
            {
                // The Action can arrive in two forms. A Lua function is wrapped into a
                // System.Action by DelegateFactory. Any other value that passed CheckTypes, such
                // as userdata already holding a delegate, is cast directly.
                System.Action p0 = null;
                LuaInterface.LuaTypes funcType1 = LuaInterface.LuaDLL.lua_type(L, 1);

                if (funcType1 != LuaInterface.LuaTypes.LUA_TFUNCTION)
                {
                    p0 = (System.Action)LuaInterface.ToLua.ToObject(L, 1);
                }
                else
                {
                    LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 1);
                    // The created delegate calls func when CameraShake invokes it, which is how a
                    // plain Lua function becomes a C# callback.
                    p0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
                }

                SymeVo.CameraShake.ShakeAll(p0);
                return 0;
            }
            else if (count == 9 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake.ShakeType), typeof(int), typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector3), typeof(float), typeof(float), typeof(float), typeof(float), typeof(bool)))
            {
                // The arguments are read in a fixed order: a ShakeType, an int, two Vector3
                // values, four floats and a bool. The vectors go through ToVector3 rather than
                // lua_tonumber.
                SymeVo.CameraShake.ShakeType p0 = (SymeVo.CameraShake.ShakeType)LuaInterface.ToLua.ToObject(L, 1);
                // The cast to int truncates toward zero, so a Lua number 3.7 becomes 3 and -1.5
                // becomes -1.
                int p1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
                UnityEngine.Vector3 p2 = LuaInterface.ToLua.ToVector3(L, 3);
                UnityEngine.Vector3 p3 = LuaInterface.ToLua.ToVector3(L, 4);
                // lua_tonumber yields a double, which is narrowed to float. Precision beyond about
                // seven significant digits is lost.
                float p4 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 5);
                float p5 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 6);
                float p6 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 7);
                float p7 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 8);
                // lua_toboolean follows Lua truthiness: only nil and false read as false.
                bool p8 = LuaInterface.LuaDLL.lua_toboolean(L, 9);
                SymeVo.CameraShake.ShakeAll(p0, p1, p2, p3, p4, p5, p6, p7, p8);
                return 0;
            }
            else if (count == 10 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake.ShakeType), typeof(int), typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector3), typeof(float), typeof(float), typeof(float), typeof(float), typeof(bool), typeof(System.Action)))
            {
                // Same layout as the nine-argument branch plus a tenth argument. That argument is
                // the Action, converted the same way as in the one-argument branch.
                SymeVo.CameraShake.ShakeType p0 = (SymeVo.CameraShake.ShakeType)LuaInterface.ToLua.ToObject(L, 1);
                int p1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
                UnityEngine.Vector3 p2 = LuaInterface.ToLua.ToVector3(L, 3);
                UnityEngine.Vector3 p3 = LuaInterface.ToLua.ToVector3(L, 4);
                float p4 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 5);
                float p5 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 6);
                float p6 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 7);
                float p7 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 8);
                bool p8 = LuaInterface.LuaDLL.lua_toboolean(L, 9);
                System.Action p9 = null;
                // Index 10 is the callback slot here, one past the nine shake parameters.
                LuaInterface.LuaTypes funcType10 = LuaInterface.LuaDLL.lua_type(L, 10);

                if (funcType10 != LuaInterface.LuaTypes.LUA_TFUNCTION)
                {
                    p9 = (System.Action)LuaInterface.ToLua.ToObject(L, 10);
                }
                else
                {
                    LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 10);
                    p9 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
                }

                SymeVo.CameraShake.ShakeAll(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
                return 0;
            }

            // The message carries the full type and method name so the Lua error points at this
            // overload set.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SymeVo.CameraShake.ShakeAll");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Static cancel with an optional number. No arguments calls the parameterless CancelAllShakes.
    /// One numeric argument is passed to CancelAllShakes(float).
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CancelAllShakes(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                SymeVo.CameraShake.CancelAllShakes();
                return 0;
            }
            else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(float)))
            {
                // The Lua number is narrowed from double to float before the call.
                float p0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 1);
                SymeVo.CameraShake.CancelAllShakes(p0);
                return 0;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SymeVo.CameraShake.CancelAllShakes");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Unlike the overloaded callbacks, this one accepts exactly one argument. CheckArgsCount
    /// enforces the count, and CheckObject requires that argument to be a CameraShake.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int IsShaking(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            bool o = gameObj.IsShaking();
            // The instance's IsShaking result goes back as a single Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same single-instance shape as IsShaking, reporting the instance's IsCancelling result as a
    /// Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int IsCancelling(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            bool o = gameObj.IsCancelling();
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Instance counterpart of ShakeAll. Argument 1 is the CameraShake, so each overload's count is
    /// one higher than the matching ShakeAll form: 1, 2, 10 and 11. For example, the full form with
    /// a callback takes eleven values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Shake(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake)))
            {
                SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.ToObject(L, 1);
                gameObj.Shake();
                return 0;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake), typeof(System.Action)))
            {
                SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.ToObject(L, 1);
                System.Action p0 = null;
                // In this branch the callback sits at index 2, right after the instance.
                LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

                if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
                {
                    p0 = (System.Action)LuaInterface.ToLua.ToObject(L, 2);
                }
                else
                {
                    LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
                    p0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
                }

                gameObj.Shake(p0);
                return 0;
            }
            else if (count == 10 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake), typeof(SymeVo.CameraShake.ShakeType), typeof(int), typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector3), typeof(float), typeof(float), typeof(float), typeof(float), typeof(bool)))
            {
                // The shake parameters start at index 2 and end at index 10. They are shifted by
                // one from ShakeAll because index 1 holds the instance.
                SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.ToObject(L, 1);
                // The ShakeType cast depends on CheckTypes having matched index 2 against the enum
                // type.
                SymeVo.CameraShake.ShakeType p0 = ((SymeVo.CameraShake.ShakeType)LuaInterface.ToLua.ToObject(L, 2));
                int p1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
                UnityEngine.Vector3 p2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector3 p3 = LuaInterface.ToLua.ToVector3(L, 5);
                float p4 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 6);
                float p5 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 7);
                float p6 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 8);
                float p7 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 9);
                bool p8 = LuaInterface.LuaDLL.lua_toboolean(L, 10);
                gameObj.Shake(p0, p1, p2, p3, p4, p5, p6, p7, p8);
                return 0;
            }
            else if (count == 11 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake), typeof(SymeVo.CameraShake.ShakeType), typeof(int), typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector3), typeof(float), typeof(float), typeof(float), typeof(float), typeof(bool), typeof(System.Action)))
            {
                SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.ToObject(L, 1);
                SymeVo.CameraShake.ShakeType p0 = ((SymeVo.CameraShake.ShakeType)LuaInterface.ToLua.ToObject(L, 2));
                int p1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
                UnityEngine.Vector3 p2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector3 p3 = LuaInterface.ToLua.ToVector3(L, 5);
                float p4 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 6);
                float p5 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 7);
                float p6 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 8);
                float p7 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 9);
                bool p8 = LuaInterface.LuaDLL.lua_toboolean(L, 10);
                System.Action p9 = null;
                // Index 11 holds the callback in the longest overload.
                LuaInterface.LuaTypes funcType11 = LuaInterface.LuaDLL.lua_type(L, 11);

                if (funcType11 != LuaInterface.LuaTypes.LUA_TFUNCTION)
                {
                    p9 = (System.Action)LuaInterface.ToLua.ToObject(L, 11);
                }
                else
                {
                    LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 11);
                    p9 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
                }

                // Only after all eleven values are converted does the call reach the instance, so
                // a conversion failure leaves the component untouched.
                gameObj.Shake(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
                return 0;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SymeVo.CameraShake.Shake");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Calls ShakeEnd on exactly one CameraShake instance and returns no values to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ShakeEnd(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            gameObj.ShakeEnd();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Two instance overloads: no extra argument, or one number that is narrowed to float and
    /// passed to CancelShake(float).
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CancelShake(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake)))
            {
                SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.ToObject(L, 1);
                gameObj.CancelShake();
                return 0;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.CameraShake), typeof(float)))
            {
                SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.ToObject(L, 1);
                // A Lua value of 0.25 reaches CancelShake as 0.25f.
                float p0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
                gameObj.CancelShake(p0);
                return 0;
            }

            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SymeVo.CameraShake.CancelShake");
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// BeginShakeGUI, EndShakeGUI, BeginShakeGUILayout and EndShakeGUILayout share one shape. Each
    /// takes exactly one CameraShake argument, calls the matching method and returns nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int BeginShakeGUI(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            gameObj.BeginShakeGUI();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Forwards to EndShakeGUI on the given instance. This callback does not check whether a
    /// BeginShakeGUI came before it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int EndShakeGUI(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            gameObj.EndShakeGUI();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Layout variant of BeginShakeGUI, with the same single-argument check.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int BeginShakeGUILayout(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            gameObj.BeginShakeGUILayout();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Layout variant of EndShakeGUI; it pairs with BeginShakeGUILayout only through the caller's
    /// own ordering.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int EndShakeGUILayout(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            gameObj.EndShakeGUILayout();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Backs Lua's == for CameraShake values. Both sides are cast to UnityEngine.Object, so the
    /// comparison uses Unity's overloaded == operator, under which a destroyed object compares
    /// equal to null. An argument that is not a UnityEngine.Object makes the cast throw, and the
    /// catch turns that into a Lua error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L)
    {
        try
        {
            // A metamethod is called with the two operands, so exactly two arguments are required.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object o = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object o1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            bool o2 = o == o1;
            // The bool result is pushed as one Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, o2);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pattern shared by every field getter: o is declared outside the try so the catch can tell a
    /// nil receiver from other failures. Suppose ToObject yields null: reading gameObj.cameras
    /// throws NullReferenceException while o is still null, and the error reads "attempt to index
    /// cameras on a nil value". In every other case the exception's own message is used.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_cameras(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            System.Collections.Generic.List<UnityEngine.Camera> ret = gameObj.cameras;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cameras on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// The ShakeType value is pushed through the generic Push as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_shakeType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            SymeVo.CameraShake.ShakeType ret = gameObj.shakeType;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index shakeType on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_numberOfShakes(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            int ret = gameObj.numberOfShakes;
            // lua_pushinteger pushes the int field as a Lua integer value.
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index numberOfShakes on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_shakeAmount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // Vector3 is a struct, so ret holds a copy of the field as it is at this moment.
            UnityEngine.Vector3 ret = gameObj.shakeAmount;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index shakeAmount on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_rotationAmount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            UnityEngine.Vector3 ret = gameObj.rotationAmount;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rotationAmount on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_distance(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // lua_pushnumber widens the float field to double for Lua.
            float ret = gameObj.distance;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index distance on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_speed(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            float ret = gameObj.speed;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index speed on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_decay(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            float ret = gameObj.decay;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index decay on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_guiShakeModifier(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            float ret = gameObj.guiShakeModifier;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index guiShakeModifier on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_multiplyByTimeScale(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // The bool field is pushed as a Lua boolean.
            bool ret = gameObj.multiplyByTimeScale;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index multiplyByTimeScale on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Reads the static CameraShake.isShaking, so no receiver is taken from the stack. It returns
    /// the same value whichever instance was indexed, unlike the IsShaking method, which asks one
    /// instance.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_isShaking(System.IntPtr L)
    {
        try
        {
            LuaInterface.LuaDLL.lua_pushboolean(L, SymeVo.CameraShake.isShaking);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Each read builds a new EventObject holding only the event's full name. The event setter
    /// expects an EventObject of this kind, with op and func filled in.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onStartShaking(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("SymeVo.CameraShake.onStartShaking"));
        return 1;
    }

    /// <summary>
    /// Same event-getter shape as onStartShaking, naming onEndShaking.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onEndShaking(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("SymeVo.CameraShake.onEndShaking"));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onPreShake(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("SymeVo.CameraShake.onPreShake"));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_onPostShake(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, new LuaInterface.EventObject("SymeVo.CameraShake.onPostShake"));
        return 1;
    }

    /// <summary>
    /// Pattern shared by the field setters: argument 1 is the receiver and argument 2 the new
    /// value. As in the getters, o stays outside the try so a nil receiver is reported as "attempt
    /// to index cameras on a nil value".
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_cameras(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // CheckObject requires index 2 to hold a List of Camera and raises an error for any
            // other type.
            System.Collections.Generic.List<UnityEngine.Camera> arg0 = (System.Collections.Generic.List<UnityEngine.Camera>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Camera>));
            // The list object itself is stored in the field.
            gameObj.cameras = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cameras on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_shakeType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // CheckObject with the enum type validates index 2 before the cast to ShakeType.
            SymeVo.CameraShake.ShakeType arg0 = (SymeVo.CameraShake.ShakeType)LuaInterface.ToLua.CheckObject(L, 2, typeof(SymeVo.CameraShake.ShakeType));
            gameObj.shakeType = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index shakeType on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_numberOfShakes(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // luaL_checknumber raises a Lua error for a non-number. The int cast then truncates,
            // so 2.9 stores 2.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            gameObj.numberOfShakes = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index numberOfShakes on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_shakeAmount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // ToVector3 reads the value at index 2 as a Vector3, and the assignment replaces the
            // whole field.
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            gameObj.shakeAmount = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index shakeAmount on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_rotationAmount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            gameObj.rotationAmount = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rotationAmount on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_distance(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // Checked as a number, then narrowed from double to float before being stored.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            gameObj.distance = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index distance on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_speed(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            gameObj.speed = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index speed on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_decay(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            gameObj.decay = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index decay on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_guiShakeModifier(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            gameObj.guiShakeModifier = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index guiShakeModifier on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_multiplyByTimeScale(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)o;
            // luaL_checkboolean requires a boolean at index 2.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            gameObj.multiplyByTimeScale = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index multiplyByTimeScale on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Applies an add or remove request to onStartShaking. Argument 2 must be userdata holding an
    /// EventObject; any other value raises the error below. For Add, e.func is wrapped in a new
    /// System.Action and subscribed. For Sub, the current invocation list is searched for the first
    /// delegate whose LuaDelegate target holds the same function, and only that one is
    /// unsubscribed. Any other op changes nothing and returns 0.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onStartShaking(System.IntPtr L)
    {
        try
        {
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            LuaInterface.EventObject e = null;

            // lua_isuserdata returns nonzero for userdata. The EventObject travels as userdata, so
            // this test guards the cast below.
            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                e = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'SymeVo.CameraShake.onStartShaking' can only appear on the left hand side of += or -= when used outside of the type 'SymeVo.CameraShake'");
            }

            if (e.op == LuaInterface.EventOp.Add)
            {
                // Each Add builds a separate delegate around e.func, so adding the same function
                // twice subscribes it twice.
                System.Action the_event_ = (System.Action)DelegateFactory.CreateDelegate(typeof(System.Action), e.func);
                gameObj.onStartShaking += the_event_;
            }
            else if (e.op == LuaInterface.EventOp.Sub)
            {
                System.Action the_event_ = null;
                // GetEventHandler reads the event's current delegate from the instance. If it
                // returns null, GetInvocationList throws, and the catch reports that as a Lua
                // error.
                the_event_ = (System.Action)LuaInterface.LuaMisc.GetEventHandler(gameObj, typeof(SymeVo.CameraShake), "onStartShaking");
                System.Delegate[] subList0 = the_event_.GetInvocationList();
                LuaInterface.LuaState state0 = LuaInterface.LuaState.Get(L);

                // Walks the subscribers in invocation order. Delegates not created from Lua have
                // no LuaDelegate target and are skipped.
                for (int i = 0; i < subList0.Length; i++)
                {
                    the_event_ = (System.Action)subList0[i];
                    LuaInterface.LuaDelegate ld0 = the_event_.Target as LuaInterface.LuaDelegate;

                    // The stored Lua function is compared with e.func using ==. The break removes
                    // only the first match, so a function added twice needs two removals.
                    if (ld0 != null && ld0.func == e.func)
                    {
                        gameObj.onStartShaking -= the_event_;
                        // The matched function's disposal is handed to the LuaState through
                        // DelayDispose instead of happening here.
                        state0.DelayDispose(ld0.func);
                        break;
                    }
                }

                // e.func is disposed whether or not a match was found, because in the Sub case it
                // serves only as a lookup key.
                e.func.Dispose();
            }

            return 0;
        }
        catch (System.Exception ex)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, ex);
        }
    }

    /// <summary>
    /// Same add and remove handling as set_onStartShaking, applied to onEndShaking.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onEndShaking(System.IntPtr L)
    {
        try
        {
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            LuaInterface.EventObject e = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                e = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'SymeVo.CameraShake.onEndShaking' can only appear on the left hand side of += or -= when used outside of the type 'SymeVo.CameraShake'");
            }

            if (e.op == LuaInterface.EventOp.Add)
            {
                System.Action the_event_ = (System.Action)DelegateFactory.CreateDelegate(typeof(System.Action), e.func);
                gameObj.onEndShaking += the_event_;
            }
            else if (e.op == LuaInterface.EventOp.Sub)
            {
                System.Action the_event_ = null;
                the_event_ = (System.Action)LuaInterface.LuaMisc.GetEventHandler(gameObj, typeof(SymeVo.CameraShake), "onEndShaking");
                System.Delegate[] subList0 = the_event_.GetInvocationList();
                LuaInterface.LuaState state0 = LuaInterface.LuaState.Get(L);

                for (int i = 0; i < subList0.Length; i++)
                {
                    the_event_ = (System.Action)subList0[i];
                    LuaInterface.LuaDelegate ld0 = the_event_.Target as LuaInterface.LuaDelegate;

                    if (ld0 != null && ld0.func == e.func)
                    {
                        gameObj.onEndShaking -= the_event_;
                        state0.DelayDispose(ld0.func);
                        break;
                    }
                }

                e.func.Dispose();
            }

            return 0;
        }
        catch (System.Exception ex)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, ex);
        }
    }

    /// <summary>
    /// Same add and remove handling as set_onStartShaking, applied to onPreShake.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onPreShake(System.IntPtr L)
    {
        try
        {
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            LuaInterface.EventObject e = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                e = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'SymeVo.CameraShake.onPreShake' can only appear on the left hand side of += or -= when used outside of the type 'SymeVo.CameraShake'");
            }

            if (e.op == LuaInterface.EventOp.Add)
            {
                System.Action the_event_ = (System.Action)DelegateFactory.CreateDelegate(typeof(System.Action), e.func);
                gameObj.onPreShake += the_event_;
            }
            else if (e.op == LuaInterface.EventOp.Sub)
            {
                System.Action the_event_ = null;
                the_event_ = (System.Action)LuaInterface.LuaMisc.GetEventHandler(gameObj, typeof(SymeVo.CameraShake), "onPreShake");
                System.Delegate[] subList0 = the_event_.GetInvocationList();
                LuaInterface.LuaState state0 = LuaInterface.LuaState.Get(L);

                for (int i = 0; i < subList0.Length; i++)
                {
                    the_event_ = (System.Action)subList0[i];
                    LuaInterface.LuaDelegate ld0 = the_event_.Target as LuaInterface.LuaDelegate;

                    if (ld0 != null && ld0.func == e.func)
                    {
                        gameObj.onPreShake -= the_event_;
                        state0.DelayDispose(ld0.func);
                        break;
                    }
                }

                e.func.Dispose();
            }

            return 0;
        }
        catch (System.Exception ex)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, ex);
        }
    }

    /// <summary>
    /// Same add and remove handling as set_onStartShaking, applied to onPostShake.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_onPostShake(System.IntPtr L)
    {
        try
        {
            SymeVo.CameraShake gameObj = (SymeVo.CameraShake)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.CameraShake));
            LuaInterface.EventObject e = null;

            if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                e = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "The event 'SymeVo.CameraShake.onPostShake' can only appear on the left hand side of += or -= when used outside of the type 'SymeVo.CameraShake'");
            }

            if (e.op == LuaInterface.EventOp.Add)
            {
                System.Action the_event_ = (System.Action)DelegateFactory.CreateDelegate(typeof(System.Action), e.func);
                gameObj.onPostShake += the_event_;
            }
            else if (e.op == LuaInterface.EventOp.Sub)
            {
                System.Action the_event_ = null;
                the_event_ = (System.Action)LuaInterface.LuaMisc.GetEventHandler(gameObj, typeof(SymeVo.CameraShake), "onPostShake");
                System.Delegate[] subList0 = the_event_.GetInvocationList();
                LuaInterface.LuaState state0 = LuaInterface.LuaState.Get(L);

                for (int i = 0; i < subList0.Length; i++)
                {
                    the_event_ = (System.Action)subList0[i];
                    LuaInterface.LuaDelegate ld0 = the_event_.Target as LuaInterface.LuaDelegate;

                    if (ld0 != null && ld0.func == e.func)
                    {
                        gameObj.onPostShake -= the_event_;
                        state0.DelayDispose(ld0.func);
                        break;
                    }
                }

                e.func.Dispose();
            }

            return 0;
        }
        catch (System.Exception ex)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, ex);
        }
    }

    /// <summary>
    /// The Type that GetClassType pushes to Lua; it is the same type Register passes to BeginClass.
    /// </summary>
    private static System.Type classType = typeof(SymeVo.CameraShake);
}
