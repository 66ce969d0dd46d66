/*
 * Lets Lua code read and write the fields of a FadeInOut component through ToLua. Register
 * declares the class as a subclass of MonoBehaviour and binds each field name to a static getter
 * and setter, along with class lookup, equality and string conversion. Each accessor takes the
 * target object from stack slot 1 and converts between the field's C# type and a Lua number,
 * integer or string. It returns how many values it left on the Lua stack. The accessors and the
 * equality check catch every exception and pass it to toluaL_exception, with a nil-specific
 * message when slot 1 held no object.
 */
using System;
using LuaInterface;
using UnityEngine;

public class FadeInOutWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call between BeginClass and EndClass attaches to the FadeInOut
	/// class table, so new bindings must go inside that pair. Naming MonoBehaviour as the base lets
	/// Lua reach inherited members through the base type's own registration. Each RegVar pairs a
	/// getter with a setter, so every listed field is both readable and writable from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FadeInOut), typeof(MonoBehaviour));
		L.RegFunction("GetClassType", GetClassType);
		// __eq is Lua's equality metamethod, so a == b on two wrapped objects in Lua runs
		// op_Equality rather than comparing raw userdata.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("FadeInTime", get_FadeInTime, set_FadeInTime);
		L.RegVar("FadeOutTime", get_FadeOutTime, set_FadeOutTime);
		L.RegVar("KeepTime", get_KeepTime, set_KeepTime);
		L.RegVar("ProName", get_ProName, set_ProName);
		L.RegVar("ProType", get_ProType, set_ProType);
		L.RegVar("InFromAlpha", get_InFromAlpha, set_InFromAlpha);
		L.RegVar("InToAlpha", get_InToAlpha, set_InToAlpha);
		L.RegVar("OutFromAlpha", get_OutFromAlpha, set_OutFromAlpha);
		L.RegVar("OutToAlpha", get_OutToAlpha, set_OutToAlpha);
		L.RegVar("mStartFadeTime", get_mStartFadeTime, set_mStartFadeTime);
		L.RegVar("LoopDelta", get_LoopDelta, set_LoopDelta);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets this static method be called back from native Lua under AOT builds;
	/// every callback here carries it for the same reason. This one reads nothing from the stack
	/// and pushes the cached classType as its single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Exactly two arguments are required; any other count fails before either cast runs.
			ToLua.CheckArgsCount(L, 2);
			// A non-null argument that is not a UnityEngine.Object makes this cast throw
			// InvalidCastException, which the catch turns into a Lua error.
			UnityEngine.Object o1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // This uses Unity's overloaded ==, so a destroyed component compares equal to nil
            // instead of by plain reference.
            bool b = o1 == o2;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			// Passing null keeps the exception's own message.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FadeInTime(IntPtr L)
	{
		// o is declared outside the try so that the catch can tell whether slot 1 produced any
		// object.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil self casts to null without error; the NullReferenceException comes on the
			// field read below, and the catch swaps in the nil message. A self of the wrong type
			// throws InvalidCastException here and keeps that exception's message.
			FadeInOut obj = (FadeInOut)o;
			System.Single ret = obj.FadeInTime;
			// The float widens to a Lua number, so a value of 0.1f reads back in Lua as roughly
			// 0.100000001.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FadeInTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FadeOutTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Single ret = obj.FadeOutTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FadeOutTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KeepTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Single ret = obj.KeepTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index KeepTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// ProName is passed to Lua as a string, not a number.
			System.String ret = obj.ProName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ProName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.String ret = obj.ProType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ProType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InFromAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// The alpha fields are Int32 and are pushed as Lua integers, unlike the float timing
			// fields.
			System.Int32 ret = obj.InFromAlpha;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index InFromAlpha on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InToAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Int32 ret = obj.InToAlpha;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index InToAlpha on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutFromAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Int32 ret = obj.OutFromAlpha;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OutFromAlpha on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutToAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Int32 ret = obj.OutToAlpha;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OutToAlpha on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mStartFadeTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// mStartFadeTime is exposed like any other field, so Lua can read its current value
			// directly.
			System.Single ret = obj.mStartFadeTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mStartFadeTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoopDelta(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Single ret = obj.LoopDelta;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LoopDelta on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FadeInTime(IntPtr L)
	{
		object o = null;

		try
		{
			// The target comes from slot 1 and the new value from slot 2. With a nil target, the
			// value is still checked first, and the exception only arises at the assignment.
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// luaL_checknumber yields a double, which is narrowed to float, so precision beyond
			// float is dropped.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.FadeInTime = arg0;
			// A setter pushes nothing back, so it returns 0 results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FadeInTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FadeOutTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.FadeOutTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FadeOutTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_KeepTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.KeepTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index KeepTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// The string fields read slot 2 through ToLua's string check instead of a number
			// check.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.ProName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ProName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.ProType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ProType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InFromAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// Casting the double to int truncates toward zero, so writing 0.9 stores 0 and writing
			// -1.7 stores -1.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.InFromAlpha = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index InFromAlpha on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InToAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// The same truncation applies here: 255.6 becomes 255.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.InToAlpha = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index InToAlpha on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OutFromAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OutFromAlpha = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OutFromAlpha on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OutToAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OutToAlpha = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OutToAlpha on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mStartFadeTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// This value takes the float path used by the other timing fields.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mStartFadeTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mStartFadeTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LoopDelta(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FadeInOut obj = (FadeInOut)o;
			// LoopDelta goes through the same narrowing from double to float as the other float
			// setters.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.LoopDelta = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LoopDelta on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read by GetClassType so that Lua can ask for the bound type.
	/// </summary>
	static Type classType = typeof(FadeInOut);
}
