/*
 * Binds the HurtFontManager MonoBehaviour to Lua. Register publishes GetInstance, the add, remove,
 * count and update methods, an equality operator and a static Instance property. Instance methods
 * take the manager in slot 1 and their arguments after it. Each method checks the exact stack size
 * first, so a missing or extra argument raises a Lua error before the manager is touched.
 * Exceptions are caught and raised as Lua errors through toluaL_exception.
 */
using LuaInterface;
using System;
using UnityEngine;

public class HurtFontManagerWrap
{
	private static Type classType = typeof(HurtFontManager);

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HurtFontManager), typeof(MonoBehaviour), null);
		L.RegFunction("GetInstance", new LuaCSFunction(HurtFontManagerWrap.GetInstance));
		L.RegFunction("AddHurtFont", new LuaCSFunction(HurtFontManagerWrap.AddHurtFont));
		L.RegFunction("RemoveHurtFont", new LuaCSFunction(HurtFontManagerWrap.RemoveHurtFont));
		L.RegFunction("HurtFontCount", new LuaCSFunction(HurtFontManagerWrap.HurtFontCount));
		L.RegFunction("UpdateAfterCamera", new LuaCSFunction(HurtFontManagerWrap.UpdateAfterCamera));
		L.RegFunction("GetClassType", new LuaCSFunction(HurtFontManagerWrap.GetClassType));
		// Binding __eq makes Lua == between two manager values go through op_Equality rather than
		// plain userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(HurtFontManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Instance is static, so its getter reads nothing from the stack and its setter takes its
		// value from slot 2.
		L.RegVar("Instance", new LuaCSFunction(HurtFontManagerWrap.get_Instance), new LuaCSFunction(HurtFontManagerWrap.set_Instance));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, HurtFontManagerWrap.classType);
		return 1;
	}

	/// <summary>
	/// Static call that requires exactly zero arguments. Calling it with colon syntax passes one
	/// extra argument and fails the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			HurtFontManager instance = HurtFontManager.GetInstance();
			ToLua.Push(L, instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Expects three slots: the manager, the target Transform and a position. CheckObject and
	/// CheckUnityObject raise a Lua error on a wrong type. The position is read with ToVector3,
	/// with no type check in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddHurtFont(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			HurtFontManager hurtFontManager = (HurtFontManager)ToLua.CheckObject(L, 1, typeof(HurtFontManager));
			Transform target = (Transform)ToLua.CheckUnityObject(L, 2, typeof(Transform));
			Vector3 pos = ToLua.ToVector3(L, 3);
			hurtFontManager.AddHurtFont(target, pos);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Expects two slots: the manager and the target Transform to remove.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveHurtFont(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HurtFontManager hurtFontManager = (HurtFontManager)ToLua.CheckObject(L, 1, typeof(HurtFontManager));
			Transform target = (Transform)ToLua.CheckUnityObject(L, 2, typeof(Transform));
			hurtFontManager.RemoveHurtFont(target);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the manager and pushes the int returned by HurtFontCount as one Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HurtFontCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HurtFontManager hurtFontManager = (HurtFontManager)ToLua.CheckObject(L, 1, typeof(HurtFontManager));
			int i = hurtFontManager.HurtFontCount();
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the manager in slot 1 and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateAfterCamera(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HurtFontManager hurtFontManager = (HurtFontManager)ToLua.CheckObject(L, 1, typeof(HurtFontManager));
			hurtFontManager.UpdateAfterCamera();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Casts slots 1 and 2 to UnityEngine.Object and compares them with Unity's overloaded ==,
	/// under which a destroyed object equals null. A value in either slot that is not a
	/// UnityEngine.Object fails the cast and becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.Push(L, HurtFontManager.Instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Reads the new value from slot 2 with CheckUnityObject; slot 1 is not read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Instance(IntPtr L)
	{
		int result;
		try
		{
			HurtFontManager instance = (HurtFontManager)ToLua.CheckUnityObject(L, 2, typeof(HurtFontManager));
			HurtFontManager.Instance = instance;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
