/*
 * Exposes the InputManager MonoBehaviour to Lua with its type, an equality operator and two float
 * properties, BrightnessTime and BrightnessValue, each with a getter and a setter. Getters push
 * the float as a Lua number. Setters read a Lua number from slot 2 and narrow it to float. Errors
 * in any callback are caught and raised as Lua errors.
 */
using LuaInterface;
using System;

public class InputManagerWrap
{
	private static Type classType = typeof(InputManager);

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(InputManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetClassType", new LuaCSFunction(InputManagerWrap.GetClassType));
		L.RegFunction("__eq", new LuaCSFunction(InputManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("BrightnessTime", new LuaCSFunction(InputManagerWrap.get_BrightnessTime), new LuaCSFunction(InputManagerWrap.set_BrightnessTime));
		L.RegVar("BrightnessValue", new LuaCSFunction(InputManagerWrap.get_BrightnessValue), new LuaCSFunction(InputManagerWrap.set_BrightnessValue));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, InputManagerWrap.classType);
		return 1;
	}

	/// <summary>
	/// Casts slots 1 and 2 to UnityEngine.Object and compares them with Unity's ==, so a destroyed
	/// object compares equal to nil.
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

	/// <summary>
	/// Getter: slot 1 is the InputManager. A nil slot yields the nil-index message, and a wrong
	/// type yields the cast exception's message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BrightnessTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			InputManager inputManager = (InputManager)obj;
			float f = inputManager.BrightnessTime;
			// Widening float to double is exact, so Lua sees the stored value unchanged.
			LuaDLL.lua_pushnumber(L, (double)f);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index BrightnessTime on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BrightnessValue(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			InputManager inputManager = (InputManager)obj;
			float f = inputManager.BrightnessValue;
			LuaDLL.lua_pushnumber(L, (double)f);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index BrightnessValue on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// luaL_checknumber returns a double, and the float cast rounds it to single precision. For
	/// example, 0.1 is stored as the nearest float and reads back as about 0.1000000015.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BrightnessTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			InputManager inputManager = (InputManager)obj;
			float brightnessTime = (float)LuaDLL.luaL_checknumber(L, 2);
			inputManager.BrightnessTime = brightnessTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index BrightnessTime on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Same conversion as set_BrightnessTime, applied to BrightnessValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BrightnessValue(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			InputManager inputManager = (InputManager)obj;
			float brightnessValue = (float)LuaDLL.luaL_checknumber(L, 2);
			inputManager.BrightnessValue = brightnessValue;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index BrightnessValue on a nil value" : e.Message);
		}
		return result;
	}
}
