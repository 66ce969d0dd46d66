/*
 * Exposes System.EventArgs to Lua: Register declares the class and binds a constructor, a type
 * getter, tostring and a read-only Empty property, and each callback pushes its result onto the
 * Lua stack and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class System_EventArgsWrap
{
	static Type classType = typeof(EventArgs);

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EventArgs), typeof(System.Object));

		L.RegFunction("New", _CreateSystem_EventArgs);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes Empty read-only from Lua.
		L.RegVar("Empty", get_Empty, null);

		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_EventArgs(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs; any argument count raises a Lua error.
			if (count == 0)
			{
			    EventArgs obj = new EventArgs();
				ToLua.PushObject(L, obj);
				return 1;
			}
		
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.EventArgs.New");
		}
		catch(Exception e)
		{
			// Turns the .NET exception into a Lua error rather than letting it cross the native
			// boundary.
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
	static int get_Empty(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, EventArgs.Empty);
			return 1;
		}
        catch(Exception e)
		{
		    return LuaDLL.toluaL_exception(L, e);
		}
	}
}
