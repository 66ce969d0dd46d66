/*
 * Binds the CustomTimer class to Lua with a one-argument constructor New, instance methods, the
 * static SharedTimer property and the m_milliSeconds, m_sw and TimeOut members. Method callbacks
 * enforce an exact argument count and check that slot 1 holds a CustomTimer. Property accessors
 * instead cast whatever ToObject returns, so a nil receiver only fails when the member is touched,
 * and it is reported as "attempt to index X on a nil value". Time values cross the boundary as
 * tolua int64 values rather than plain Lua numbers.
 */
using System;
using System.Diagnostics;
using LuaInterface;

public class SymeVo_CustomTimerWrap
{
	public static void Register(LuaState L)
	{
		// The base type is System.Object, and no extra Lua base table is passed.
		L.BeginClass(typeof(SymeVo.CustomTimer), typeof(System.Object), null);
		L.RegFunction("Reset", Reset);
		L.RegFunction("SetLimitTime", SetLimitTime);
		L.RegFunction("GetLeftTime", GetLeftTime);
		L.RegFunction("GetTotalTime", GetTotalTime);
		L.RegFunction("SetLockFrameState", SetLockFrameState);
		L.RegFunction("New", _CreateSymeVo_CustomTimer);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("SharedTimer", get_SharedTimer, set_SharedTimer);
		L.RegVar("m_milliSeconds", get_m_milliSeconds, set_m_milliSeconds);
		L.RegVar("m_sw", get_m_sw, set_m_sw);
		// The null setter makes TimeOut read-only from Lua, and an assignment to it is not routed
		// to C#.
		L.RegVar("TimeOut", get_TimeOut, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSymeVo_CustomTimer(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The only accepted shape is a single integer, which is passed to the
			// CustomTimer(long) constructor. For example, New(5000) builds a timer from 5000,
			// while New() or New(1, 2) raises a Lua error.
			if (count == 1)
			{
				long arg0 = LuaDLL.tolua_checkint64(L, 1);
				SymeVo.CustomTimer obj = new SymeVo.CustomTimer(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SymeVo.CustomTimer.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SymeVo.CustomTimer obj = (SymeVo.CustomTimer)ToLua.CheckObject(L, 1, typeof(SymeVo.CustomTimer));
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLimitTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SymeVo.CustomTimer obj = (SymeVo.CustomTimer)ToLua.CheckObject(L, 1, typeof(SymeVo.CustomTimer));
			// The limit is read as a 64-bit integer from slot 2. Slot 1 is the timer itself,
			// because Lua calls it as timer:SetLimitTime(n).
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.SetLimitTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SymeVo.CustomTimer obj = (SymeVo.CustomTimer)ToLua.CheckObject(L, 1, typeof(SymeVo.CustomTimer));
			long o = obj.GetLeftTime();
			// tolua_pushint64 keeps the full long value, unlike lua_pushnumber, which would
			// convert it to a double.
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SymeVo.CustomTimer obj = (SymeVo.CustomTimer)ToLua.CheckObject(L, 1, typeof(SymeVo.CustomTimer));
			long o = obj.GetTotalTime();
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLockFrameState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SymeVo.CustomTimer obj = (SymeVo.CustomTimer)ToLua.CheckObject(L, 1, typeof(SymeVo.CustomTimer));
			// luaL_checkboolean rejects non-boolean values instead of applying Lua truthiness.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLockFrameState(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SharedTimer(IntPtr L)
	{
		try
		{
			// SharedTimer is static, so no receiver is read from the stack.
			ToLua.PushObject(L, SymeVo.CustomTimer.SharedTimer);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_milliSeconds(IntPtr L)
	{
		object obj = null;

		try
		{
			// ToObject yields null for nil. The cast then passes, but reading the member throws,
			// and the catch substitutes the nil-index message. A receiver of the wrong type fails
			// the cast instead and reports the cast exception's message.
			obj = ToLua.ToObject(L, 1);
			SymeVo.CustomTimer  o = (SymeVo.CustomTimer)obj;
			long ret = o.m_milliSeconds;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index m_milliSeconds on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_sw(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.CustomTimer  o = (SymeVo.CustomTimer)obj;
			// The Stopwatch is pushed as an object reference, so Lua calls on it act on the
			// timer's own instance.
			System.Diagnostics.Stopwatch ret = o.m_sw;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index m_sw on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeOut(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.CustomTimer o = (SymeVo.CustomTimer)obj;
			bool ret = o.TimeOut;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TimeOut on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SharedTimer(IntPtr L)
	{
		try
		{
			// The new value is taken from slot 2 and must be a CustomTimer, or a Lua error is
			// raised.
			SymeVo.CustomTimer arg0 = (SymeVo.CustomTimer)ToLua.CheckObject(L, 2, typeof(SymeVo.CustomTimer));
			SymeVo.CustomTimer.SharedTimer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_milliSeconds(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.CustomTimer o = (SymeVo.CustomTimer)obj;
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			o.m_milliSeconds = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index m_milliSeconds on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_sw(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.CustomTimer o = (SymeVo.CustomTimer)obj;
			// The assigned Stopwatch replaces the timer's instance, so later calls on the timer
			// use the new Stopwatch.
			Stopwatch arg0 = (Stopwatch)ToLua.CheckObject(L, 2, typeof(Stopwatch));
			o.m_sw = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index m_sw on a nil value" : e.Message);
		}
	}

	static Type classType = typeof(SymeVo.CustomTimer);
}
