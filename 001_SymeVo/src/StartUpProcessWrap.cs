/*
 * Exposes StartUpProcess to Lua through ToLua bindings. Register builds a Lua class table and
 * binds each method, plus a getter for Instance, to a static callback here. Each callback checks
 * the argument count, reads the target object from stack slot 1 and the arguments from the slots
 * after it, then calls the C# method. It pushes any result and returns how many values it pushed.
 * Exceptions are caught and handed to toluaL_exception so they surface as Lua errors instead of
 * escaping into native code.
 */
using System;
using LuaInterface;

public class StartUpProcessWrap
{
	public static void Register(LuaState L)
	{
		// Every registration up to EndClass is attached to this class, which is declared with
		// System.Object as its base; BeginClass and EndClass must stay paired.
		L.BeginClass(typeof(StartUpProcess), typeof(System.Object));
		L.RegFunction("Init", Init);
		L.RegFunction("PushProcessByInt", PushProcessByInt);
		L.RegFunction("PushProcess", PushProcess);
		L.RegFunction("GetProcessByIDInt", GetProcessByIDInt);
		L.RegFunction("GetProcessByID", GetProcessByID);
		L.RegFunction("GetTotalProcess", GetTotalProcess);
		L.RegFunction("GetCurTextProc", GetCurTextProc);
		L.RegFunction("SetCurTextProc", SetCurTextProc);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The setter is null, so Lua gets only a getter for Instance.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	/// <summary>
	/// Native Lua calls these static methods through a delegate, and on AOT builds this attribute
	/// is required for that callback to be generated.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object from classType, not an instance.
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The count includes the object itself, so a Lua call like obj:Init() passes exactly
			// 1.
			ToLua.CheckArgsCount(L, 1);
			StartUpProcess obj = (StartUpProcess)ToLua.CheckObject(L, 1, typeof(StartUpProcess));
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushProcessByInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StartUpProcess obj = (StartUpProcess)ToLua.CheckObject(L, 1, typeof(StartUpProcess));
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 2.9 from
			// Lua becomes 2.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			obj.PushProcessByInt(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushProcess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			StartUpProcess obj = (StartUpProcess)ToLua.CheckObject(L, 1, typeof(StartUpProcess));
			// The id must arrive as a boxed enum value checked by type; the ByInt variants accept
			// a plain number instead.
			StartUpProcess.FUNC_PROC_ID arg0 = (StartUpProcess.FUNC_PROC_ID)ToLua.CheckObject(L, 2, typeof(StartUpProcess.FUNC_PROC_ID));
			System.Single arg1 = (System.Single)LuaDLL.luaL_checknumber(L, 3);
			obj.PushProcess(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProcessByIDInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StartUpProcess obj = (StartUpProcess)ToLua.CheckObject(L, 1, typeof(StartUpProcess));
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Single o = obj.GetProcessByIDInt(arg0);
			// The float result is widened to a Lua number, and returning 1 tells Lua one value is
			// on the stack.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProcessByID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StartUpProcess obj = (StartUpProcess)ToLua.CheckObject(L, 1, typeof(StartUpProcess));
			StartUpProcess.FUNC_PROC_ID arg0 = (StartUpProcess.FUNC_PROC_ID)ToLua.CheckObject(L, 2, typeof(StartUpProcess.FUNC_PROC_ID));
			System.Single o = obj.GetProcessByID(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalProcess(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StartUpProcess obj = (StartUpProcess)ToLua.CheckObject(L, 1, typeof(StartUpProcess));
			StartUpProcess.FUNC_PROC_ID arg0 = (StartUpProcess.FUNC_PROC_ID)ToLua.CheckObject(L, 2, typeof(StartUpProcess.FUNC_PROC_ID));
			System.Single o = obj.GetTotalProcess(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurTextProc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			StartUpProcess obj = (StartUpProcess)ToLua.CheckObject(L, 1, typeof(StartUpProcess));
			System.String o = obj.GetCurTextProc();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurTextProc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			StartUpProcess obj = (StartUpProcess)ToLua.CheckObject(L, 1, typeof(StartUpProcess));
			// CheckString raises a Lua argument error through the catch if slot 2 cannot be read
			// as a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetCurTextProc(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// PushObject wraps the current static Instance each time the property is read.
			ToLua.PushObject(L, StartUpProcess.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Cached once and shared by GetClassType.
	/// </summary>
	static Type classType = typeof(StartUpProcess);
}
