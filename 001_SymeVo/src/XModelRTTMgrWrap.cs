/*
 * Exposes the XModelRTTMgr singleton to Lua through ToLua bindings. Register builds the Lua class
 * table and maps each name to a static callback. Each callback checks how many arguments are on
 * the Lua stack, reads and type-checks them, calls the manager, and pushes any result back. The
 * int it returns is how many values were pushed. A thrown exception is turned into a Lua error
 * instead of crossing the native boundary.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class XModelRTTMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(XModelRTTMgr), typeof(System.Object));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("GetModelRTTNum", GetModelRTTNum);
		L.RegFunction("ShowObjModelRTT", ShowObjModelRTT);
		L.RegFunction("ClearModelRTT", ClearModelRTT);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Instance gets a getter but a null setter, so Lua can read the singleton but cannot
		// assign it.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	static Type classType = typeof(XModelRTTMgr);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			XModelRTTMgr o = XModelRTTMgr.GetInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModelRTTNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Stack slot 1 holds the receiver, so Lua must use colon syntax such as
			// mgr:GetModelRTTNum(); that is why the count check expects 1 with no other arguments.
			XModelRTTMgr obj = (XModelRTTMgr)ToLua.CheckObject(L, 1, typeof(XModelRTTMgr));
			int o = obj.GetModelRTTNum();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowObjModelRTT(IntPtr L)
	{
		try
		{
			// The six slots are self plus five arguments, in order: a number, a GameObject, a
			// RawImage and two Vector3 values, as in mgr:ShowObjModelRTT(id, go, img, v1, v2).
			ToLua.CheckArgsCount(L, 6);
			XModelRTTMgr obj = (XModelRTTMgr)ToLua.CheckObject(L, 1, typeof(XModelRTTMgr));
			// The Lua number is cast to int, so a fractional value such as 2.7 becomes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameObject arg1 = (GameObject)ToLua.CheckUnityObject(L, 3, typeof(GameObject));
			RawImage arg2 = (RawImage)ToLua.CheckUnityObject(L, 4, typeof(RawImage));
			Vector3 arg3 = ToLua.ToVector3(L, 5);
			Vector3 arg4 = ToLua.ToVector3(L, 6);
			SingleModelRTT o = obj.ShowObjModelRTT(arg0, arg1, arg2, arg3, arg4);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearModelRTT(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XModelRTTMgr obj = (XModelRTTMgr)ToLua.CheckObject(L, 1, typeof(XModelRTTMgr));
			obj.ClearModelRTT();
			// Returns 0 because nothing is pushed back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, XModelRTTMgr.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
