/*
 * Binds PressTip to Lua: two pointer handler methods can be called from script, and three
 * properties (the press and release callbacks and a Lua table) can be read and written. Register
 * ties each name to a static callback that unpacks the Lua stack, acts on the PressTip passed
 * first and returns the count of values pushed back. The property accessors skip the up-front
 * argument count and type checks the methods use. Instead they keep the raw first argument, so a
 * failure on a nil receiver is reported as a Lua-style indexing error.
 */
using LuaInterface;
using System;
public class PressTipWrap
{
	static public void Register(LuaState L)
	{
		L.BeginClass(typeof(PressTip), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so both reading tip.OnPressedEvent and
		// assigning to it from Lua route through the functions below.
		L.RegVar("OnPressedEvent", get_OnPressedEvent, set_OnPressedEvent);
		L.RegVar("OnReleaseEvent", get_OnReleaseEvent, set_OnReleaseEvent);
		L.RegVar("m_luaTable", get_m_luaTable, set_m_luaTable);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		try
		{
			// Lua must pass the PressTip and the event data; a call with one or three values fails
			// here before either is used.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PressTip obj = (PressTip)LuaInterface.ToLua.CheckObject(L, 1, typeof(PressTip));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerDown(arg0);
			// Zero results: the handler acts on the PressTip and returns nothing to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PressTip obj = (PressTip)LuaInterface.ToLua.CheckObject(L, 1, typeof(PressTip));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerUp(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Compares with UnityEngine.Object's ==, so two references to the same component are
			// equal and a destroyed one equals nil.
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPressedEvent(IntPtr L)
	{
		// Declared outside the try so the catch can test whether the receiver was nil.
		object o = null;

		try
		{
			// There is no type check here: if position 1 is nil, o stays null, the cast succeeds,
			// and reading the field throws NullReferenceException.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PressTip obj = (PressTip)o;
			LuaInterface.LuaFunction ret = obj.OnPressedEvent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Example: reading OnPressedEvent through a nil tip yields "attempt to index
			// OnPressedEvent on a nil value"; any other failure keeps the exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnPressedEvent on a nil value" : e.Message);		
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnReleaseEvent(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PressTip obj = (PressTip)o;
			LuaInterface.LuaFunction ret = obj.OnReleaseEvent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnReleaseEvent on a nil value" : e.Message);		
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_luaTable(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PressTip obj = (PressTip)o;
			LuaInterface.LuaTable ret = obj.m_luaTable;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_luaTable on a nil value" : e.Message);		
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPressedEvent(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PressTip obj = (PressTip)o;
			// The value at position 2 goes through CheckLuaFunction before the field is written,
			// so if that check throws, OnPressedEvent keeps its old value.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.OnPressedEvent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnPressedEvent on a nil value" : e.Message);		
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnReleaseEvent(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PressTip obj = (PressTip)o;
			// Same order as the press setter: check first, then assign OnReleaseEvent.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.OnReleaseEvent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnReleaseEvent on a nil value" : e.Message);		
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_luaTable(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PressTip obj = (PressTip)o;
			// The table argument is checked before the assignment, so a failed check leaves
			// m_luaTable unchanged.
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.m_luaTable = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_luaTable on a nil value" : e.Message);		
		}
	}

	static Type classType = typeof(PressTip);
}
