/*
 * Exposes the ChildRoll MonoBehaviour to Lua. Register builds one class table with five instance
 * methods, a type query, the equality and tostring metamethods, and three read-write fields. Each
 * callback reads the instance from stack slot 1 and its arguments from the slots after it. It then
 * calls the matching ChildRoll member, pushes any result and returns how many values it pushed. A
 * managed exception is caught in every callback except GetClassType and handed to
 * toluaL_exception, which reports it to Lua as an error. The delegate cache is static, so it is
 * shared by every LuaState that Register is called on.
 */
using LuaInterface;
using System;
using UnityEngine;

/// <summary>
/// Lua binding for PelnoLor.ChildRoll. Every entry point is a static LuaCSFunction that reads
/// its arguments from the Lua stack and returns how many values it pushed back.
/// </summary>
public class PelnoLor_ChildRollWrap
{
	/// <summary>
	/// Each delegate field is filled on the first Register call, and any later call reuses that
	/// same instance.
	/// </summary>
	private static LuaCSFunction updateFunc;

	private static LuaCSFunction initFunc;

	private static LuaCSFunction setStartRollFunc;

	private static LuaCSFunction createOneNumFunc;

	private static LuaCSFunction setNumChildRollFunc;

	private static LuaCSFunction getClassTypeFunc;

	private static LuaCSFunction equalityFunc;

	private static LuaCSFunction toStringFunc;

	private static LuaCSFunction getDelayFunc;

	private static LuaCSFunction setDelayFunc;

	private static LuaCSFunction getShowTimeFunc;

	private static LuaCSFunction setShowTimeFunc;

	private static LuaCSFunction getEndNumFunc;

	private static LuaCSFunction setEndNumFunc;

	/// <summary>
	/// GetClassType pushes this value, so Lua can get the System.Type of ChildRoll.
	/// </summary>
	private static Type classType = typeof(PelnoLor.ChildRoll);

	public static void Register(LuaState L)
	{
		// This opens the class table with MonoBehaviour as its base type. Every RegFunction and
		// RegVar call below attaches to this table until EndClass.
		L.BeginClass(typeof(PelnoLor.ChildRoll), typeof(MonoBehaviour), null);
		if (PelnoLor_ChildRollWrap.updateFunc == null)
		{
			PelnoLor_ChildRollWrap.updateFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.Update);
		}
		L.RegFunction("Update", PelnoLor_ChildRollWrap.updateFunc);
		if (PelnoLor_ChildRollWrap.initFunc == null)
		{
			PelnoLor_ChildRollWrap.initFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.Init);
		}
		L.RegFunction("Init", PelnoLor_ChildRollWrap.initFunc);
		if (PelnoLor_ChildRollWrap.setStartRollFunc == null)
		{
			PelnoLor_ChildRollWrap.setStartRollFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.SetStartRoll);
		}
		L.RegFunction("SetStartRoll", PelnoLor_ChildRollWrap.setStartRollFunc);
		if (PelnoLor_ChildRollWrap.createOneNumFunc == null)
		{
			PelnoLor_ChildRollWrap.createOneNumFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.CreateOneNum);
		}
		L.RegFunction("CreateOneNum", PelnoLor_ChildRollWrap.createOneNumFunc);
		if (PelnoLor_ChildRollWrap.setNumChildRollFunc == null)
		{
			PelnoLor_ChildRollWrap.setNumChildRollFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.SetNumChildRoll);
		}
		L.RegFunction("SetNumChildRoll", PelnoLor_ChildRollWrap.setNumChildRollFunc);
		if (PelnoLor_ChildRollWrap.getClassTypeFunc == null)
		{
			PelnoLor_ChildRollWrap.getClassTypeFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.GetClassType);
		}
		L.RegFunction("GetClassType", PelnoLor_ChildRollWrap.getClassTypeFunc);
		if (PelnoLor_ChildRollWrap.equalityFunc == null)
		{
			PelnoLor_ChildRollWrap.equalityFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.op_Equality);
		}
		// __eq is the Lua equality metamethod, so == between two such userdata runs op_Equality.
		L.RegFunction("__eq", PelnoLor_ChildRollWrap.equalityFunc);
		if (PelnoLor_ChildRollWrap.toStringFunc == null)
		{
			PelnoLor_ChildRollWrap.toStringFunc = new LuaCSFunction(ToLua.op_ToString);
		}
		// __tostring uses the shared ToLua.op_ToString instead of a method in this wrapper.
		L.RegFunction("__tostring", PelnoLor_ChildRollWrap.toStringFunc);
		if (PelnoLor_ChildRollWrap.getDelayFunc == null)
		{
			PelnoLor_ChildRollWrap.getDelayFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.get_m_Delay);
		}
		if (PelnoLor_ChildRollWrap.setDelayFunc == null)
		{
			PelnoLor_ChildRollWrap.setDelayFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.set_m_Delay);
		}
		// RegVar binds a getter and setter pair. Reading obj.m_Delay in Lua calls get_m_Delay, and
		// assigning to it calls set_m_Delay.
		L.RegVar("m_Delay", PelnoLor_ChildRollWrap.getDelayFunc, PelnoLor_ChildRollWrap.setDelayFunc);
		if (PelnoLor_ChildRollWrap.getShowTimeFunc == null)
		{
			PelnoLor_ChildRollWrap.getShowTimeFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.get_mShowTime);
		}
		if (PelnoLor_ChildRollWrap.setShowTimeFunc == null)
		{
			PelnoLor_ChildRollWrap.setShowTimeFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.set_mShowTime);
		}
		L.RegVar("mShowTime", PelnoLor_ChildRollWrap.getShowTimeFunc, PelnoLor_ChildRollWrap.setShowTimeFunc);
		if (PelnoLor_ChildRollWrap.getEndNumFunc == null)
		{
			PelnoLor_ChildRollWrap.getEndNumFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.get_mEndNum);
		}
		if (PelnoLor_ChildRollWrap.setEndNumFunc == null)
		{
			PelnoLor_ChildRollWrap.setEndNumFunc = new LuaCSFunction(PelnoLor_ChildRollWrap.set_mEndNum);
		}
		L.RegVar("mEndNum", PelnoLor_ChildRollWrap.getEndNumFunc, PelnoLor_ChildRollWrap.setEndNumFunc);
		// This must come after all the registrations above, because they attach to the table that
		// BeginClass opened.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks a static method as callable from native Lua code, which AOT builds such
	/// as IL2CPP need for reverse P/Invoke.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// It reads nothing from the stack, pushes one Type value and returns 1, the number of
		// results.
		ToLua.Push(L, PelnoLor_ChildRollWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		int result;
		try
		{
			// Exactly one value is required: the ChildRoll itself in slot 1, as a colon call like
			// obj:Update() supplies it.
			ToLua.CheckArgsCount(L, 1);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)ToLua.CheckObject(L, 1, typeof(PelnoLor.ChildRoll));
			childRoll.Update();
			// No results are pushed, so the Lua call returns nothing.
			result = 0;
		}
		catch (Exception e)
		{
			// The exception is turned into a Lua error instead of crossing the native boundary.
			// The value this returns becomes the callback's return value.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// Seven slots are required: the instance plus six arguments, in the order Init
			// declares them.
			ToLua.CheckArgsCount(L, 7);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)ToLua.CheckObject(L, 1, typeof(PelnoLor.ChildRoll));
			// Lua numbers are doubles and the (int) cast truncates toward zero. For example, 3.7
			// becomes 3 and -2.5 becomes -2.
			int stMinNum = (int)LuaDLL.luaL_checknumber(L, 2);
			int stMaxNum = (int)LuaDLL.luaL_checknumber(L, 3);
			bool b_Dir = LuaDLL.luaL_checkboolean(L, 4);
			bool b_isMin = LuaDLL.luaL_checkboolean(L, 5);
			// Narrowing the double to float can lose precision beyond float's range of significant
			// digits.
			float fSpeed = (float)LuaDLL.luaL_checknumber(L, 6);
			float fSecondSpeed = (float)LuaDLL.luaL_checknumber(L, 7);
			childRoll.Init(stMinNum, stMaxNum, b_Dir, b_isMin, fSpeed, fSecondSpeed);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetStartRoll(IntPtr L)
	{
		int result;
		try
		{
			// Two slots are required: the instance and the boolean flag.
			ToLua.CheckArgsCount(L, 2);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)ToLua.CheckObject(L, 1, typeof(PelnoLor.ChildRoll));
			bool bStartRoll = LuaDLL.luaL_checkboolean(L, 2);
			childRoll.SetStartRoll(bStartRoll);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateOneNum(IntPtr L)
	{
		int result;
		try
		{
			// Seven slots are required: the instance, three integers, two booleans and a single
			// speed. That is one float fewer than Init takes.
			ToLua.CheckArgsCount(L, 7);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)ToLua.CheckObject(L, 1, typeof(PelnoLor.ChildRoll));
			int nParentIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int nNum = (int)LuaDLL.luaL_checknumber(L, 3);
			int tag = (int)LuaDLL.luaL_checknumber(L, 4);
			bool b_Dir = LuaDLL.luaL_checkboolean(L, 5);
			bool b_isMin = LuaDLL.luaL_checkboolean(L, 6);
			float fSpeed = (float)LuaDLL.luaL_checknumber(L, 7);
			// The new ChildRoll that comes back is the callback's only result.
			PelnoLor.ChildRoll o = childRoll.CreateOneNum(nParentIndex, nNum, tag, b_Dir, b_isMin, fSpeed);
			// The cast selects the UnityEngine.Object overload of ToLua.Push. One value is pushed,
			// so result is 1.
			ToLua.Push(L, (UnityEngine.Object)o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNumChildRoll(IntPtr L)
	{
		int result;
		try
		{
			// Six slots are required, and the last one must hold a Lua function.
			ToLua.CheckArgsCount(L, 6);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)ToLua.CheckObject(L, 1, typeof(PelnoLor.ChildRoll));
			int nParentIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			int nEndNum = (int)LuaDLL.luaL_checknumber(L, 3);
			float showTime = (float)LuaDLL.luaL_checknumber(L, 4);
			bool bAnimal = LuaDLL.luaL_checkboolean(L, 5);
			// The Lua function is wrapped as a LuaFunction object, which is how it reaches the C#
			// method.
			LuaFunction func = ToLua.CheckLuaFunction(L, 6);
			childRoll.SetNumChildRoll(nParentIndex, nEndNum, showTime, bAnimal, func);
			result = 0;
		}
		catch (Exception e)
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
			// ToObject does no type check. A value in either slot that is not a UnityEngine.Object
			// fails the cast, and the InvalidCastException becomes a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, under which a destroyed object
			// compares equal to null.
			bool o = obj == obj2;
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_Delay(IntPtr L)
	{
		// obj starts as null so the catch block can tell whether slot 1 produced an object. If
		// ToObject yields null, reading m_Delay throws, obj is still null, and Lua sees the
		// "attempt to index m_Delay on a nil value" text instead of the exception message.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// This is a plain cast with no type check. A userdata that is not a ChildRoll throws
			// InvalidCastException, and because obj is then non-null, the Lua error carries that
			// exception's message.
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)obj;
			float m_Delay = childRoll.m_Delay;
			// The float is widened to double because Lua numbers are doubles.
			LuaDLL.lua_pushnumber(L, (double)m_Delay);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Delay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mShowTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)obj;
			float mShowTime = childRoll.mShowTime;
			LuaDLL.lua_pushnumber(L, (double)mShowTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index mShowTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mEndNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)obj;
			int mEndNum = childRoll.mEndNum;
			// Unlike the two float fields, this field is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, mEndNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index mEndNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_Delay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)obj;
			// The new value comes from slot 2, and slot 1 holds the object being assigned to.
			float m_Delay = (float)LuaDLL.luaL_checknumber(L, 2);
			childRoll.m_Delay = m_Delay;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index m_Delay on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mShowTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)obj;
			float mShowTime = (float)LuaDLL.luaL_checknumber(L, 2);
			childRoll.mShowTime = mShowTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index mShowTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mEndNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			PelnoLor.ChildRoll childRoll = (PelnoLor.ChildRoll)obj;
			// The value is truncated like the other integer arguments, so assigning 4.9 from Lua
			// stores 4.
			int mEndNum = (int)LuaDLL.luaL_checknumber(L, 2);
			childRoll.mEndNum = mEndNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index mEndNum on a nil value");
		}
		return result;
	}
}
