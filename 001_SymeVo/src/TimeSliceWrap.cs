/*
 * Exposes TimeSlice to Lua through ToLua, so scripts can set a time limit and then read the total
 * time, the time left and the timeout state per frame. Scripts can also reset a slice, set its
 * lock-frame state, and read the static SharedTimer. Register sets up the class table, and each
 * callback reads self and its arguments from the Lua stack, calls the matching TimeSlice member,
 * and pushes any result. Exceptions are turned into Lua errors.
 */
using System;
using LuaInterface;

public class TimeSliceWrap
{
	public static void Register(LuaState L)
	{
		// SharedTimer and TimeOut are registered with a null setter, so from Lua they can only be
		// read. The "__eq" and "__tostring" metamethods make == and tostring() on a slice run
		// op_Equality and op_ToString.
		L.BeginClass(typeof(TimeSlice), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetTotalTime", GetTotalTime);
		L.RegFunction("GetLeftTime", GetLeftTime);
		L.RegFunction("SetLimitTime", SetLimitTime);
		L.RegFunction("UpdatePerFrame", UpdatePerFrame);
		L.RegFunction("ReSet", ReSet);
		L.RegFunction("IsTimeOut", IsTimeOut);
		L.RegFunction("SetLockFrameState", SetLockFrameState);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("SharedTimer", get_SharedTimer, null);
		L.RegVar("TimeOut", get_TimeOut, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTotalTime(IntPtr L)
	{
		try
		{
			// Only one argument is expected, because slice:GetTotalTime() passes just the slice
			// itself.
			ToLua.CheckArgsCount(L, 1);
			TimeSlice timeSlice = (TimeSlice)ToLua.CheckObject(L, 1, typeof(TimeSlice));
			long totalTime = timeSlice.GetTotalTime();
			// tolua_pushint64 keeps the full 64-bit value, where pushing a Lua number could lose
			// precision above 2^53.
			LuaDLL.tolua_pushint64(L, totalTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLeftTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TimeSlice timeSlice = (TimeSlice)ToLua.CheckObject(L, 1, typeof(TimeSlice));
			long leftTime = timeSlice.GetLeftTime();
			LuaDLL.tolua_pushint64(L, leftTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLimitTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TimeSlice timeSlice = (TimeSlice)ToLua.CheckObject(L, 1, typeof(TimeSlice));
			// The limit is read as a 64-bit integer, matching the long values returned by
			// GetTotalTime and GetLeftTime.
			long time = LuaDLL.tolua_checkint64(L, 2);
			timeSlice.SetLimitTime(time);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdatePerFrame(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TimeSlice timeSlice = (TimeSlice)ToLua.CheckObject(L, 1, typeof(TimeSlice));
			// The boolean returned by UpdatePerFrame is handed back to Lua as the call's single
			// result.
			bool o = timeSlice.UpdatePerFrame();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReSet(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TimeSlice timeSlice = (TimeSlice)ToLua.CheckObject(L, 1, typeof(TimeSlice));
			timeSlice.ReSet();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTimeOut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TimeSlice timeSlice = (TimeSlice)ToLua.CheckObject(L, 1, typeof(TimeSlice));
			bool o = timeSlice.IsTimeOut();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLockFrameState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TimeSlice timeSlice = (TimeSlice)ToLua.CheckObject(L, 1, typeof(TimeSlice));
			// A non-boolean flag raises a Lua error before SetLockFrameState is reached.
			bool flag = LuaDLL.luaL_checkboolean(L, 2);
			timeSlice.SetLockFrameState(flag);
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
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's == operator, so a destroyed slice equals nil, and a non-Unity
			// operand fails the cast and becomes a Lua error.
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
	private static int get_SharedTimer(IntPtr L)
	{
		try
		{
			// SharedTimer is static, so nothing is read from the stack. PushObject hands whatever
			// object the property holds to Lua.
			ToLua.PushObject(L, TimeSlice.SharedTimer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TimeOut(IntPtr L)
	{
		object obj = null;
		try
		{
			// ToObject does no type check. A nil self leaves obj null, so the catch reports
			// "attempt to index TimeOut on a nil value", while a wrong type is reported with the
			// cast exception's message.
			obj = ToLua.ToObject(L, 1);
			TimeSlice timeSlice = (TimeSlice)obj;
			bool timeOut = timeSlice.TimeOut;
			LuaDLL.lua_pushboolean(L, timeOut);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index TimeOut on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This is the Type object pushed by GetClassType.
	/// </summary>
	private static Type classType = typeof(TimeSlice);
}
