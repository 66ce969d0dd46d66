/*
 * Exposes HUDManager to Lua through the ToLua binding: Register declares the class with
 * MonoBehaviour as its base, binds each static callback under a Lua name, and adds an Instance
 * property with a getter and setter. Each callback reads its arguments from the Lua stack by
 * position, calls the matching HUDManager member, and returns how many values it pushed back.
 * Exceptions inside a callback are handed to toluaL_exception, whose return value becomes the
 * callback's result.
 */
using System;
using LuaInterface;

public class HUDManagerWrap
{
	/// <summary>
	/// Each delegate field is filled on the first Register call and reused afterwards, and the
	/// static reference keeps the delegate alive while Lua holds it.
	/// </summary>
	private static LuaInterface.LuaCSFunction getInstanceFunction;

	private static LuaInterface.LuaCSFunction addHUDFunction;

	private static LuaInterface.LuaCSFunction removeHUDFunction;

	private static LuaInterface.LuaCSFunction updateHUDVisibilityFunction;

	private static LuaInterface.LuaCSFunction updateAfterCameraFunction;

	private static LuaInterface.LuaCSFunction clearAllFunction;

	private static LuaInterface.LuaCSFunction getClassTypeFunction;

	private static LuaInterface.LuaCSFunction equalityFunction;

	private static LuaInterface.LuaCSFunction toStringFunction;

	private static LuaInterface.LuaCSFunction getInstanceVarFunction;

	private static LuaInterface.LuaCSFunction setInstanceVarFunction;

	/// <summary>
	/// Cached type object that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(HUDManager);

	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar must sit between BeginClass and EndClass to land on the
		// HUDManager class table.
		L.BeginClass(typeof(HUDManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetInstance", getInstanceFunction ?? (getInstanceFunction = new LuaCSFunction(HUDManagerWrap.GetInstance)));
		L.RegFunction("AddHUD", addHUDFunction ?? (addHUDFunction = new LuaCSFunction(HUDManagerWrap.AddHUD)));
		L.RegFunction("RemoveHUD", removeHUDFunction ?? (removeHUDFunction = new LuaCSFunction(HUDManagerWrap.RemoveHUD)));
		L.RegFunction("UpdateHUDVisibility", updateHUDVisibilityFunction ?? (updateHUDVisibilityFunction = new LuaCSFunction(HUDManagerWrap.UpdateHUDVisibility)));
		L.RegFunction("UpdateAfterCamera", updateAfterCameraFunction ?? (updateAfterCameraFunction = new LuaCSFunction(HUDManagerWrap.UpdateAfterCamera)));
		L.RegFunction("ClearAll", clearAllFunction ?? (clearAllFunction = new LuaCSFunction(HUDManagerWrap.ClearAll)));
		L.RegFunction("GetClassType", getClassTypeFunction ?? (getClassTypeFunction = new LuaCSFunction(HUDManagerWrap.GetClassType)));
		// __eq and __tostring are Lua metamethods, so == and tostring on a HUDManager value from
		// Lua run these callbacks.
		L.RegFunction("__eq", equalityFunction ?? (equalityFunction = new LuaCSFunction(HUDManagerWrap.op_Equality)));
		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaCSFunction(ToLua.op_ToString)));
		// RegVar pairs the getter and setter so reading and assigning Instance from Lua both reach
		// the static property.
		L.RegVar("Instance", getInstanceVarFunction ?? (getInstanceVarFunction = new LuaCSFunction(HUDManagerWrap.get_Instance)), setInstanceVarFunction ?? (setInstanceVarFunction = new LuaCSFunction(HUDManagerWrap.set_Instance)));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, HUDManagerWrap.classType);
		// The return value is the count of results pushed, here the single type object.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		int result;
		try
		{
			// GetInstance takes no arguments, so a colon-style call that passes an object fails
			// this count check.
			ToLua.CheckArgsCount(L, 0);
			HUDManager o = HUDManager.GetInstance();
			ToLua.Push(L, (UnityEngine.Object)o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddHUD(IntPtr L)
	{
		int result;
		try
		{
			// Five slots: the HUDManager itself at 1, then target, parent and prefab transforms,
			// and the height at 5.
			ToLua.CheckArgsCount(L, 5);
			HUDManager hUDManager = (HUDManager)ToLua.CheckObject(L, 1, typeof(HUDManager));
			UnityEngine.Transform tagetTransform = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			UnityEngine.Transform hudParent = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.Transform));
			UnityEngine.Transform hudPrefab = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 4, typeof(UnityEngine.Transform));
			// luaL_checknumber yields a double that is narrowed to float, so a Lua value of 2.5
			// arrives as 2.5f.
			float height = (float)LuaDLL.luaL_checknumber(L, 5);
			hUDManager.AddHUD(tagetTransform, hudParent, hudPrefab, height);
			// Zero tells Lua that AddHUD returns nothing.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveHUD(IntPtr L)
	{
		int result;
		try
		{
			// Two slots: the HUDManager at 1 and the target transform at 2.
			ToLua.CheckArgsCount(L, 2);
			HUDManager hUDManager = (HUDManager)ToLua.CheckObject(L, 1, typeof(HUDManager));
			UnityEngine.Transform target = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			hUDManager.RemoveHUD(target);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateHUDVisibility(IntPtr L)
	{
		int result;
		try
		{
			// Only the HUDManager itself is passed, at position 1.
			ToLua.CheckArgsCount(L, 1);
			HUDManager hUDManager = (HUDManager)ToLua.CheckObject(L, 1, typeof(HUDManager));
			hUDManager.UpdateHUDVisibility();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateAfterCamera(IntPtr L)
	{
		int result;
		try
		{
			// Only the HUDManager itself is passed, at position 1.
			ToLua.CheckArgsCount(L, 1);
			HUDManager hUDManager = (HUDManager)ToLua.CheckObject(L, 1, typeof(HUDManager));
			hUDManager.UpdateAfterCamera();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAll(IntPtr L)
	{
		int result;
		try
		{
			// Only the HUDManager itself is passed, at position 1.
			ToLua.CheckArgsCount(L, 1);
			HUDManager hUDManager = (HUDManager)ToLua.CheckObject(L, 1, typeof(HUDManager));
			hUDManager.ClearAll();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here; a non-Unity operand makes the cast throw, which
			// the catch turns into a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to null.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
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
			// The getter reads no arguments and pushes the current static Instance.
			ToLua.Push(L, (UnityEngine.Object)HUDManager.Instance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Instance(IntPtr L)
	{
		int result;
		try
		{
			// The assigned value is read from position 2; position 1 is not read.
			HUDManager instance = (HUDManager)ToLua.CheckUnityObject(L, 2, typeof(HUDManager));
			HUDManager.Instance = instance;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
