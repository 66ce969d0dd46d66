/*
 * Exposes ModifyCanvas to Lua through ToLua in the same pattern. Register binds GetClassType, the
 * __eq and __tostring metamethods and a read-write sortingOrder field, and each callback reads
 * from the Lua stack, uses the instance, pushes any result and returns the number of values it
 * pushed.
 */
using System;

public class ModifyCanvasWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ModifyCanvas), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("sortingOrder", get_sortingOrder, set_sortingOrder);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's ==, under which a destroyed object compares equal to
			// null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModifyCanvas obj = (ModifyCanvas)o;
			int ret = obj.sortingOrder;
			// The int field is pushed as a Lua integer, and one result is reported.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sortingOrder on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sortingOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ModifyCanvas obj = (ModifyCanvas)o;
			// The int cast truncates toward zero, so 3.7 becomes 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.sortingOrder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// A null receiver is reported as a nil-index message naming sortingOrder.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index sortingOrder on a nil value" : e.Message);
		}
	}

	static Type classType = typeof(ModifyCanvas);
}
