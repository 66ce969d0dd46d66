using System;
using LuaInterface;

public class SymeVo_LuaSliderWrap
{
    public static void Register(LuaState L)
    {
        // BeginClass opens the class table that the RegFunction and RegVar calls fill, with
        // UnityEngine.UI.Slider given as the base type, and EndClass closes it. So every
        // registration must sit between these two calls.
        L.BeginClass(typeof(SymeVo.LuaSlider), typeof(UnityEngine.UI.Slider));
        L.RegFunction("OnEndDrag", OnEndDrag);
        L.RegFunction("OnPointerUp", OnPointerUp);
        L.RegFunction("GetClassType", GetClassType);
        // Lua's == operator is routed to op_Equality. Two references then compare by
        // UnityEngine.Object equality instead of by their Lua values alone.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each field is exposed as a Lua variable with a getter callback and a setter callback, so
        // reads and writes from Lua go through the matching get_ and set_ methods below.
        L.RegVar("AudioDelegate", get_AudioDelegate, set_AudioDelegate);
        L.RegVar("m_LuaTable", get_m_LuaTable, set_m_LuaTable);
        L.RegVar("m_Func", get_m_Func, set_m_Func);
        L.RegVar("m_UpClickFunc", get_m_UpClickFunc, set_m_UpClickFunc);
        L.RegVar("m_OnValueChangeFunc", get_m_OnValueChangeFunc, set_m_OnValueChangeFunc);
        // VoidDelegate is registered as a function, not a type. Calling it from Lua builds a new
        // delegate around a Lua function.
        L.RegFunction("VoidDelegate", SymeVo_LuaSlider_VoidDelegate);
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets ahead-of-time compiled builds call this static method from native Lua
    /// code. Every callback here returns how many values it pushed onto the Lua stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached SymeVo.LuaSlider type and reports one return value.
        ToLua.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnEndDrag(IntPtr L)
    {
        try
        {
            // Exactly two arguments are required: the slider at index 1, which the colon call
            // syntax supplies, and the event data at index 2. Any other count raises an error that
            // the catch block turns into a Lua error.
            ToLua.CheckArgsCount(L, 2);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)ToLua.CheckObject(L, 1, typeof(SymeVo.LuaSlider));
            UnityEngine.EventSystems.PointerEventData gen_param_0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
            gen_to_be_invoked.OnEndDrag( gen_param_0 );
            return 0;
        }
        catch (Exception gen_e)
        {
            // toluaL_exception converts the C# exception into a Lua error. Passing null leaves the
            // message to the exception itself.
            return LuaDLL.toluaL_exception(L, gen_e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPointerUp(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)ToLua.CheckObject(L, 1, typeof(SymeVo.LuaSlider));
            UnityEngine.EventSystems.PointerEventData gen_param_0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
            ((UnityEngine.UI.Selectable)gen_to_be_invoked).OnPointerUp( gen_param_0 );
            return 0;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject is used rather than CheckObject, so either side may be nil.
            UnityEngine.Object gen_o1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object gen_o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // UnityEngine.Object's == treats a destroyed object as equal to null. For example,
            // comparing a destroyed slider with nil pushes true.
            bool gen_result = gen_o1 == gen_o2;
            LuaDLL.lua_pushboolean(L, gen_result);
            return 1;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AudioDelegate(IntPtr L)
    {
        // gen_ret is declared outside the try so the catch can tell why access failed. If index 1
        // held nil, the cast yields null and reading the field throws. The error then reads
        // "attempt to index ... on a nil value" instead of the exception's own message.
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            SymeVo.LuaSlider.VoidDelegate gen_value = gen_to_be_invoked.AudioDelegate;
            // The delegate is pushed as Delegate so it reaches Lua as a callable value.
            ToLua.Push(L, (Delegate)gen_value);
            return 1;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index AudioDelegate on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_m_LuaTable(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            LuaTable gen_value = gen_to_be_invoked.m_LuaTable;
            // The cast to LuaBaseRef selects the Push overload that hands the stored Lua reference
            // back onto the stack.
            ToLua.Push(L, (LuaBaseRef)gen_value);
            return 1;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index m_LuaTable on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_m_Func(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            LuaFunction gen_value = gen_to_be_invoked.m_Func;
            ToLua.Push(L, (LuaBaseRef)gen_value);
            return 1;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index m_Func on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_m_UpClickFunc(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            LuaFunction gen_value = gen_to_be_invoked.m_UpClickFunc;
            ToLua.Push(L, (LuaBaseRef)gen_value);
            return 1;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index m_UpClickFunc on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_m_OnValueChangeFunc(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            LuaFunction gen_value = gen_to_be_invoked.m_OnValueChangeFunc;
            ToLua.Push(L, (LuaBaseRef)gen_value);
            return 1;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index m_OnValueChangeFunc on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_AudioDelegate(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            SymeVo.LuaSlider.VoidDelegate gen_value = null;
            // The setter accepts two kinds of value at index 2. A raw Lua function is wrapped in a
            // new VoidDelegate. Anything else must already be a VoidDelegate object, which
            // CheckObject verifies by type.
            LuaTypes gen_type = LuaDLL.lua_type(L, 2);

            if (gen_type != LuaTypes.LUA_TFUNCTION)
            {
                gen_value = (SymeVo.LuaSlider.VoidDelegate)ToLua.CheckObject(L, 2, typeof(SymeVo.LuaSlider.VoidDelegate));
            }
            else
            {
                LuaFunction luaFunc = ToLua.ToLuaFunction(L, 2);
                // DelegateFactory builds a C# VoidDelegate that calls luaFunc when invoked. The as
                // cast yields null if the factory returns another delegate type.
                gen_value = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaSlider.VoidDelegate), luaFunc) as SymeVo.LuaSlider.VoidDelegate;
            }

            // Assignment replaces the whole delegate. It does not add the new one to handlers
            // already stored.
            gen_to_be_invoked.AudioDelegate = gen_value;
            return 0;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index AudioDelegate on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_m_LuaTable(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            // CheckLuaTable requires argument 2 to be a table. A value of another type is reported
            // through the catch below.
            LuaTable gen_value = ToLua.CheckLuaTable(L, 2);
            gen_to_be_invoked.m_LuaTable = gen_value;
            return 0;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index m_LuaTable on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_m_Func(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            // The new Lua function replaces whatever m_Func held before.
            LuaFunction gen_value = ToLua.CheckLuaFunction(L, 2);
            gen_to_be_invoked.m_Func = gen_value;
            return 0;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index m_Func on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_m_UpClickFunc(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            // Same pattern as set_m_Func, applied to m_UpClickFunc.
            LuaFunction gen_value = ToLua.CheckLuaFunction(L, 2);
            gen_to_be_invoked.m_UpClickFunc = gen_value;
            return 0;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index m_UpClickFunc on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_m_OnValueChangeFunc(IntPtr L)
    {
        object gen_ret = null;

        try
        {
            gen_ret = ToLua.ToObject(L, 1);
            SymeVo.LuaSlider gen_to_be_invoked = (SymeVo.LuaSlider)gen_ret;
            // Same pattern as set_m_Func, applied to m_OnValueChangeFunc.
            LuaFunction gen_value = ToLua.CheckLuaFunction(L, 2);
            gen_to_be_invoked.m_OnValueChangeFunc = gen_value;
            return 0;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, gen_ret != null ? gen_e.Message : "attempt to index m_OnValueChangeFunc on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SymeVo_LuaSlider_VoidDelegate(IntPtr L)
    {
        try
        {
            // The stack size chooses the form. VoidDelegate(f) binds only the function.
            // VoidDelegate(f, t) also binds table t as self. For example, two arguments take the
            // else branch and t is passed to the factory alongside f.
            int gen_param_count = LuaDLL.lua_gettop(L);
            // Argument 1 must be a Lua function in both forms. This check runs before the count is
            // inspected.
            LuaFunction luaFunc = ToLua.CheckLuaFunction(L, 1);

            if (gen_param_count == 1)
            {
                Delegate gen_ret = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaSlider.VoidDelegate), luaFunc);
                ToLua.Push(L, gen_ret);
            }
            else
            {
                // Any count other than one reaches this branch. Index 2 must then be a table, or
                // CheckLuaTable raises an error.
                LuaTable _self = ToLua.CheckLuaTable(L, 2);
                Delegate gen_ret = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaSlider.VoidDelegate), luaFunc, _self);
                ToLua.Push(L, gen_ret);
            }

            // Exactly one value, the new delegate, is returned to Lua in both branches.
            return 1;
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e, null);
        }
    }

    /// <summary>
    /// Cached Type shared by GetClassType, so each call pushes the same SymeVo.LuaSlider type
    /// without evaluating typeof again.
    /// </summary>
    static System.Type classType = typeof(SymeVo.LuaSlider);
}
