/*
 * Exposes ResPackageInfo to Lua through ToLua. Register opens a class table for the type and binds
 * three instance methods, a type query and tostring. It also attaches eight read-only properties,
 * then closes the table. Each bound function is a static callback that takes the target object
 * from Lua stack slot 1, calls the matching member and pushes at most one result. Exceptions are
 * caught inside every callback and raised as Lua errors.
 */
using System;
using LuaInterface;

public class ResPackageInfoWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call below adds to the class table opened here, so each one
		// must sit between BeginClass and EndClass.
		L.BeginClass(typeof(ResPackageInfo), typeof(System.Object));
		L.RegFunction("Begin", Begin);
		L.RegFunction("Pause", Pause);
		L.RegFunction("GetCurrentSize", GetCurrentSize);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter makes each of these properties read-only from Lua, since there is no C#
		// handler for an assignment to call.
		L.RegVar("Name", get_Name, null);
		L.RegVar("ID", get_ID, null);
		L.RegVar("IsPause", get_IsPause, null);
		L.RegVar("TotalSize", get_TotalSize, null);
		L.RegVar("IsDownloaded", get_IsDownloaded, null);
		L.RegVar("IsAioDownloading", get_IsAioDownloading, null);
		L.RegVar("IsDownLoading", get_IsDownLoading, null);
		L.RegVar("CompressPorgress", get_CompressPorgress, null);
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute lets AOT-compiled builds hand this static method to native code as a callback.
	/// The returned int is the number of values left on the Lua stack for the caller, here the
	/// single Type held in classType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, ResPackageInfoWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Begin(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, the instance itself, so scripts must call
			// info:Begin() with colon syntax. A dot call without the object, or any extra
			// argument, fails this check.
			ToLua.CheckArgsCount(L, 1);
			ResPackageInfo obj = (ResPackageInfo)ToLua.CheckObject(L, 1, typeof(ResPackageInfo));
			obj.Begin();
			// Returning 0 means nothing was pushed, so the call yields no values in Lua.
			return 0;
		}
		catch (Exception e)
		{
			// Any C# exception, including a failed argument check above, is turned into a Lua
			// error here instead of unwinding through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ResPackageInfo obj = (ResPackageInfo)ToLua.CheckObject(L, 1, typeof(ResPackageInfo));
			obj.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ResPackageInfo obj = (ResPackageInfo)ToLua.CheckObject(L, 1, typeof(ResPackageInfo));
			float o = obj.GetCurrentSize();
			// The float result is pushed as an ordinary Lua number.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// If slot 1 is nil, o stays null, the property read throws, and the script gets 'attempt
		// to index Name on a nil value'. If slot 1 holds some other type, the cast throws and that
		// exception's message is used instead.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// Apart from this cast, nothing checks the type of the value in slot 1.
			ResPackageInfo obj = (ResPackageInfo)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageInfo obj = (ResPackageInfo)o;
			string ret = obj.ID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index ID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageInfo obj = (ResPackageInfo)o;
			bool ret = obj.IsPause;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index IsPause on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageInfo obj = (ResPackageInfo)o;
			float ret = obj.TotalSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index TotalSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDownloaded(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageInfo obj = (ResPackageInfo)o;
			bool ret = obj.IsDownloaded;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index IsDownloaded on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAioDownloading(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageInfo obj = (ResPackageInfo)o;
			bool ret = obj.IsAioDownloading;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index IsAioDownloading on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDownLoading(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageInfo obj = (ResPackageInfo)o;
			bool ret = obj.IsDownLoading;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index IsDownLoading on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CompressPorgress(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageInfo obj = (ResPackageInfo)o;
			float ret = obj.CompressPorgress;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index CompressPorgress on a nil value");
		}
	}

	/// <summary>
	/// Held once so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(ResPackageInfo);
}
