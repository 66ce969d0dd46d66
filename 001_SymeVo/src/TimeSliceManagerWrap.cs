/*
 * Exposes TimeSliceManager to Lua scripts through ToLua, so Lua code can set a per-frame loading
 * budget, add and remove TimeSlice objects, and read or write CurFrameIsTimeOut, IsLockFrame and
 * ExecuteIndex. Register builds the Lua class table once, and each private static callback is then
 * called by Lua with arguments on the Lua stack. Every callback returns the count of values it
 * pushed back. Most callbacks catch any .NET exception and turn it into a Lua error rather than
 * letting it cross the native boundary.
 */
using System;
using LuaInterface;

public class TimeSliceManagerWrap
{
	/// <summary>
	/// BeginClass opens the class table with MonoBehaviour as its Lua base, and EndClass closes it,
	/// so every RegFunction and RegVar call must sit between them. "__eq" and "__tostring" are Lua
	/// metamethods, so == and tostring() on a manager run op_Equality and ToLua.op_ToString.
	/// Instance gets a null setter, so no setter is registered for it.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TimeSliceManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetMaxLoadingTimePreFrame", SetMaxLoadingTimePreFrame);
		L.RegFunction("AddTimeSlicesAlways", AddTimeSlicesAlways);
		L.RegFunction("RemoveTimeSlicesAlways", RemoveTimeSlicesAlways);
		L.RegFunction("AddTimeSlicesCanLock", AddTimeSlicesCanLock);
		L.RegFunction("RemoveTimeSlicesCanLock", RemoveTimeSlicesCanLock);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("CurFrameIsTimeOut", get_CurFrameIsTimeOut, set_CurFrameIsTimeOut);
		L.RegVar("IsLockFrame", get_IsLockFrame, set_IsLockFrame);
		L.RegVar("ExecuteIndex", get_ExecuteIndex, set_ExecuteIndex);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaxLoadingTimePreFrame(IntPtr L)
	{
		try
		{
			// Two arguments are required because a colon call such as
			// mgr:SetMaxLoadingTimePreFrame(n) passes the manager itself as argument 1, giving the
			// stack [mgr, n].
			ToLua.CheckArgsCount(L, 2);
			TimeSliceManager obj = (TimeSliceManager)ToLua.CheckObject(L, 1, typeof(TimeSliceManager));
			// tolua_checkint64 reads a 64-bit integer from Lua, so the full long range reaches
			// SetMaxLoadingTimePreFrame.
			long num = LuaDLL.tolua_checkint64(L, 2);
			obj.SetMaxLoadingTimePreFrame(num);
			return 0;
		}
		catch (Exception e)
		{
			// The exception is raised as a Lua error, so the Lua caller sees a failure rather than
			// a normal return.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddTimeSlicesAlways(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TimeSliceManager obj = (TimeSliceManager)ToLua.CheckObject(L, 1, typeof(TimeSliceManager));
			// The slice argument is checked as a Unity object, while the manager in slot 1 is
			// checked with CheckObject.
			TimeSlice tSlice = (TimeSlice)ToLua.CheckUnityObject(L, 2, typeof(TimeSlice));
			obj.AddTimeSlicesAlways(tSlice);
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveTimeSlicesAlways(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TimeSliceManager obj = (TimeSliceManager)ToLua.CheckObject(L, 1, typeof(TimeSliceManager));
			TimeSlice tSlice = (TimeSlice)ToLua.CheckUnityObject(L, 2, typeof(TimeSlice));
			obj.RemoveTimeSlicesAlways(tSlice);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddTimeSlicesCanLock(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TimeSliceManager obj = (TimeSliceManager)ToLua.CheckObject(L, 1, typeof(TimeSliceManager));
			TimeSlice tSlice = (TimeSlice)ToLua.CheckUnityObject(L, 2, typeof(TimeSlice));
			obj.AddTimeSlicesCanLock(tSlice);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveTimeSlicesCanLock(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TimeSliceManager obj = (TimeSliceManager)ToLua.CheckObject(L, 1, typeof(TimeSliceManager));
			TimeSlice tSlice = (TimeSlice)ToLua.CheckUnityObject(L, 2, typeof(TimeSlice));
			obj.RemoveTimeSlicesCanLock(tSlice);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, and Unity's == operator is used, so a
			// destroyed object compares equal to nil. An operand that is not a UnityEngine.Object
			// fails the cast and becomes a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = lhs == rhs;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so this getter reads nothing from the stack and ignores any self
			// argument.
			ToLua.Push(L, TimeSliceManager.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurFrameIsTimeOut(IntPtr L)
	{
		object obj = null;
		try
		{
			// The property callbacks read self with ToObject and do no type check. A wrong type
			// fails the cast and is reported with the exception's own message. A nil self leaves
			// obj null, so the property access fails and the catch reports "attempt to index … on
			// a nil value" instead.
			obj = ToLua.ToObject(L, 1);
			TimeSliceManager timeSliceManager = (TimeSliceManager)obj;
			bool curFrameIsTimeOut = timeSliceManager.CurFrameIsTimeOut;
			LuaDLL.lua_pushboolean(L, curFrameIsTimeOut);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index CurFrameIsTimeOut on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsLockFrame(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TimeSliceManager timeSliceManager = (TimeSliceManager)obj;
			bool isLockFrame = timeSliceManager.IsLockFrame;
			LuaDLL.lua_pushboolean(L, isLockFrame);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index IsLockFrame on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ExecuteIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TimeSliceManager timeSliceManager = (TimeSliceManager)obj;
			int executeIndex = timeSliceManager.ExecuteIndex;
			LuaDLL.lua_pushinteger(L, executeIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ExecuteIndex on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CurFrameIsTimeOut(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TimeSliceManager timeSliceManager = (TimeSliceManager)obj;
			// luaL_checkboolean raises a Lua error unless argument 2 is a boolean, so a number or
			// nil is not treated as true or false.
			bool curFrameIsTimeOut = LuaDLL.luaL_checkboolean(L, 2);
			timeSliceManager.CurFrameIsTimeOut = curFrameIsTimeOut;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index CurFrameIsTimeOut on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsLockFrame(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TimeSliceManager timeSliceManager = (TimeSliceManager)obj;
			bool isLockFrame = LuaDLL.luaL_checkboolean(L, 2);
			timeSliceManager.IsLockFrame = isLockFrame;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index IsLockFrame on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ExecuteIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TimeSliceManager timeSliceManager = (TimeSliceManager)obj;
			// Lua numbers arrive as double, and the cast truncates toward zero, so 3.9 becomes 3
			// and -2.5 becomes -2.
			int executeIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			timeSliceManager.ExecuteIndex = executeIndex;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index ExecuteIndex on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This is the Type object pushed by GetClassType.
	/// </summary>
	private static Type classType = typeof(TimeSliceManager);
}
