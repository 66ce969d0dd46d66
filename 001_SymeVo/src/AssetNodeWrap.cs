/*
 * Binds the MonoBehaviour AssetNode into Lua. Register exposes AddRef, GetNamedRefSet, a type
 * query, equality, string conversion and a read-only RefSet property. Method callbacks take the
 * node from stack slot 1 and their single argument from slot 2. Every callback converts C#
 * exceptions into Lua errors.
 */
using System;
using LuaInterface;
using SymeVo;
using UnityEngine;

public class AssetNodeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(AssetNode), typeof(UnityEngine.MonoBehaviour));
        L.RegFunction("AddRef", AddRef);
        L.RegFunction("GetNamedRefSet", GetNamedRefSet);
        L.RegFunction("GetClassType", GetClassType);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Passing null as the setter makes RefSet read-only from Lua.
        L.RegVar("RefSet", get_RefSet, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        ToLua.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddRef(IntPtr L)
    {
        try
        {
            // Two stack values are expected: the node, passed first when Lua uses colon syntax,
            // and the RefSet.
            ToLua.CheckArgsCount(L, 2);
            AssetNode obj = (AssetNode)ToLua.CheckObject(L, 1, typeof(AssetNode));
            RefSet arg0 = (RefSet)ToLua.CheckObject(L, 2, typeof(RefSet));
            obj.AddRef(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetNamedRefSet(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            AssetNode obj = (AssetNode)ToLua.CheckObject(L, 1, typeof(AssetNode));
            // The key is read as a plain object with no type check here, so whatever Lua value is
            // given passes straight to GetNamedRefSet.
            System.Object arg0 = ToLua.ToVarObject(L, 2);
            RefSet o = obj.GetNamedRefSet(arg0);
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Both operands are typed as UnityEngine.Object, so Unity's overloaded == applies.
            // That operator reports a destroyed object as equal to null, unlike plain reference
            // comparison.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RefSet(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AssetNode obj = (AssetNode)o;
            RefSet ret = obj.RefSet;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RefSet on a nil value" : e.Message);
        }
    }

    static Type classType = typeof(AssetNode);
}
