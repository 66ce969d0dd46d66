/*
 * Exposes PlatformShare to Lua: Register adds the class to the Lua state with its methods,
 * equality and tostring metamethods and an Instance property, each backed by a static callback
 * below. Each callback reads its arguments from the Lua stack, calls into PlatformShare, pushes
 * any result and returns how many values it pushed.
 */
using LuaInterface;
using System;
public class PlatformShareWrap
{
	static public void Register(LuaState L)
	{
		// MonoBehaviour is named as the base type; every member must be registered between
		// BeginClass and EndClass.
		L.BeginClass(typeof(PlatformShare), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Init", Init);
		L.RegFunction("GetSDK", GetSDK);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The null setter means Instance can be read from Lua but has no assignment callback.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Position 1 is the PlatformShare itself (the colon-call receiver) and position 2 the
			// GameObject, so exactly two values are required.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PlatformShare obj = (PlatformShare)LuaInterface.ToLua.CheckObject(L, 1, typeof(PlatformShare));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.Init(arg0);
			return 0;
		}
		catch(Exception e)
		{
			// Turns the C# exception into a Lua error rather than letting it escape the native
			// callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSDK(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PlatformShare obj = (PlatformShare)LuaInterface.ToLua.CheckObject(L, 1, typeof(PlatformShare));
			cn.sharesdk.unity3d.ShareSDK o = obj.GetSDK();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to nil.
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, PlatformShare.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	static Type classType = typeof(PlatformShare);
}
