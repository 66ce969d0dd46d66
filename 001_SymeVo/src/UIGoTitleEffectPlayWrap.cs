/*
 * Binds the UIGoTitleEffectPlay component for Lua in the same tolua pattern. Register declares it
 * as a MonoBehaviour subclass, exposes Init, PlayEffect and EndEffect as methods that take only
 * self, adds a type query, equality and string conversion, and maps spaceTime to a get/set pair.
 * Each callback returns how many values it pushed and turns exceptions into Lua errors.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIGoTitleEffectPlayWrap
{
	/// <summary>
	/// This is a static delegate cache, filled on the first Register call and reused afterwards.
	/// </summary>
	private static LuaCSFunction fvo;
	private static LuaCSFunction fvp;
	private static LuaCSFunction fvq;
	private static LuaCSFunction fvr;
	private static LuaCSFunction fvs;
	private static LuaCSFunction fvt;
	private static LuaCSFunction fvu;
	private static LuaCSFunction fvv;

	public UIGoTitleEffectPlayWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// Every registration between BeginClass and EndClass goes into this class table.
		L.BeginClass(typeof(UIGoTitleEffectPlay), typeof(MonoBehaviour), null);
		L.RegFunction("Init", fvo ?? (fvo = Init));
		L.RegFunction("PlayEffect", fvp ?? (fvp = PlayEffect));
		L.RegFunction("EndEffect", fvq ?? (fvq = EndEffect));
		L.RegFunction("GetClassType", fvr ?? (fvr = GetClassType));
		L.RegFunction("__eq", fvs ?? (fvs = op_Equality));
		L.RegFunction("__tostring", fvt ?? (fvt = ToLua.op_ToString));
		L.RegVar("spaceTime", fvu ?? (fvu = get_spaceTime), fvv ?? (fvv = set_spaceTime));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{

			// Only self is allowed, so any extra argument makes this check fail before Init runs.
			ToLua.CheckArgsCount(L, 1);
			UIGoTitleEffectPlay UIGoTitleEffectPlay = (UIGoTitleEffectPlay)ToLua.CheckObject(L, 1, typeof(UIGoTitleEffectPlay));
			UIGoTitleEffectPlay.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayEffect(IntPtr L)
	{
		try
		{

			ToLua.CheckArgsCount(L, 1);
			UIGoTitleEffectPlay UIGoTitleEffectPlay = (UIGoTitleEffectPlay)ToLua.CheckObject(L, 1, typeof(UIGoTitleEffectPlay));
			UIGoTitleEffectPlay.PlayEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EndEffect(IntPtr L)
	{
		try
		{

			ToLua.CheckArgsCount(L, 1);
			UIGoTitleEffectPlay UIGoTitleEffectPlay = (UIGoTitleEffectPlay)ToLua.CheckObject(L, 1, typeof(UIGoTitleEffectPlay));
			UIGoTitleEffectPlay.EndEffect();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{

			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object equality, so a destroyed component equals null.
			bool retVal = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, retVal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spaceTime(IntPtr L)
	{
		object o = null;

		try
		{
			// A nil self yields null, so reading spaceTime throws and the catch substitutes the
			// nil-index message.
			o = ToLua.ToObject(L, 1);
			UIGoTitleEffectPlay UIGoTitleEffectPlay = (UIGoTitleEffectPlay)o;
			float ret = UIGoTitleEffectPlay.spaceTime;
			// The float widens to a Lua number with no loss of precision.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index spaceTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spaceTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIGoTitleEffectPlay UIGoTitleEffectPlay = (UIGoTitleEffectPlay)o;
			// The number arrives as a double and is narrowed to float, so 0.1 is stored as the
			// nearest float, about 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			UIGoTitleEffectPlay.spaceTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index spaceTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// This is the Type returned by GetClassType.
	/// </summary>
	static Type classType = typeof(UIGoTitleEffectPlay);
}
