/*
 * Exposes ResPackageMgr to Lua through ToLua, registering Singleton<ResPackageMgr> as its base
 * type. Register binds a parameterless constructor, GetPackageInfo and the static
 * MaxDownloadCount. It also binds five instance properties and an ErrorCallFunc factory that turns
 * Lua functions into delegates. Callback properties accept either a Lua function, which
 * DelegateFactory wraps, or an existing delegate of the exact type. In both cases the new delegate
 * replaces whatever was stored. Numeric setters read a Lua number and truncate it to int, and
 * every failure is raised as a Lua error.
 */
using System;
using LuaInterface;
using SymeVo;

public class ResPackageMgrWrap
{
	public static void Register(LuaState L)
	{
		// Naming Singleton<ResPackageMgr> as the base ties this class table to that base type's
		// registration.
		L.BeginClass(typeof(ResPackageMgr), typeof(Singleton<ResPackageMgr>));
		L.RegFunction("GetPackageInfo", GetPackageInfo);
		L.RegFunction("New", _CreateResPackageMgr);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("MaxDownloadCount", get_MaxDownloadCount, set_MaxDownloadCount);
		L.RegVar("OnError", get_OnError, set_OnError);
		L.RegVar("OnDownloadCompleted", get_OnDownloadCompleted, set_OnDownloadCompleted);
		L.RegVar("OnDownloadError", get_OnDownloadError, set_OnDownloadError);
		L.RegVar("DownloadSleepTime", get_DownloadSleepTime, set_DownloadSleepTime);
		L.RegVar("DownloadBufferSize", get_DownloadBufferSize, set_DownloadBufferSize);
		// Registered under the delegate type's name so scripts can build an ErrorCallFunc
		// themselves, for instance to assign to OnError as an existing delegate.
		L.RegFunction("ErrorCallFunc", ResPackageMgr_ErrorCallFunc);
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResPackageMgr(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New takes no arguments. ResPackageMgr.New() builds a fresh instance, while
			// ResPackageMgr.New(x) raises the 'invalid arguments' error instead of ignoring x.
			if (count == 0)
			{
				ResPackageMgr obj = new ResPackageMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ResPackageMgr.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, ResPackageMgrWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackageInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ResPackageMgr obj = (ResPackageMgr)ToLua.CheckObject(L, 1, typeof(ResPackageMgr));
			ResPackageInfo[] o = obj.GetPackageInfo();
			// The whole array is pushed as one value, so the call yields exactly one result.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxDownloadCount(IntPtr L)
	{
		try
		{
			// MaxDownloadCount is static, so the getter reads nothing from the stack and needs no
			// instance.
			LuaDLL.lua_pushinteger(L, ResPackageMgr.MaxDownloadCount);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnError(IntPtr L)
	{
		object o = null;

		try
		{
			// Same nil handling as the other instance getters: a nil receiver leaves o null and
			// produces the 'attempt to index OnError on a nil value' message.
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			ResPackageMgr.ErrorCallFunc ret = obj.OnError;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index OnError on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDownloadCompleted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			System.Action<ResPackageInfo> ret = obj.OnDownloadCompleted;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index OnDownloadCompleted on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDownloadError(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			System.Action ret = obj.OnDownloadError;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index OnDownloadError on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DownloadSleepTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			int ret = obj.DownloadSleepTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index DownloadSleepTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DownloadBufferSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			int ret = obj.DownloadBufferSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index DownloadBufferSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxDownloadCount(IntPtr L)
	{
		try
		{
			// Slot 2 holds the assigned value, after the receiver in slot 1. luaL_checknumber
			// rejects non-numbers, and the int cast drops any fraction, so 2.9 stores 2. The field
			// is static, so every ResPackageMgr shares the new value.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			ResPackageMgr.MaxDownloadCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnError(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			ResPackageMgr.ErrorCallFunc arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type( L, 2 );

			// Anything other than a Lua function must already be an ErrorCallFunc delegate, such
			// as one returned by the ErrorCallFunc factory. CheckObject rejects any other value.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (ResPackageMgr.ErrorCallFunc)ToLua.CheckObject(L, 2, typeof(ResPackageMgr.ErrorCallFunc));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory wraps the Lua function in a delegate of the property's type.
				arg0 = DelegateFactory.CreateDelegate(typeof(ResPackageMgr.ErrorCallFunc), func) as ResPackageMgr.ErrorCallFunc;
			}

			// Plain assignment: the new handler replaces any earlier one rather than being
			// combined with it.
			obj.OnError = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index OnError on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDownloadCompleted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			System.Action<ResPackageInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type( L, 2 );

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 // As with OnError, a value that is not a Lua function must already be an
				 // Action<ResPackageInfo>.
				 arg0 = (System.Action<ResPackageInfo>)ToLua.CheckObject(L, 2, typeof(System.Action<ResPackageInfo>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<ResPackageInfo>), func) as System.Action<ResPackageInfo>;
			}

			obj.OnDownloadCompleted = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index OnDownloadCompleted on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDownloadError(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			System.Action arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type( L, 2 );

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a Lua function must already be a parameterless
				 // System.Action.
				 arg0 = (System.Action)ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}

			obj.OnDownloadError = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index OnDownloadError on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DownloadSleepTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			// Fractions are truncated, so 100.5 stores 100. No range check is made here, so zero
			// or negative values reach ResPackageMgr unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DownloadSleepTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index DownloadSleepTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DownloadBufferSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ResPackageMgr obj = (ResPackageMgr)o;
			// Same truncation as DownloadSleepTime. The wrapper adds no bound, so any limit on the
			// buffer size is left to ResPackageMgr.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DownloadBufferSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index DownloadBufferSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResPackageMgr_ErrorCallFunc(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function. This check runs before the count test, so a call with
			// no arguments fails here.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate wraps the function alone. With two or more, slot 2
			// must be a table, which is passed to DelegateFactory along with the function, and any
			// further arguments are ignored.
			if (count == 1)
			{
				Delegate func = DelegateFactory.CreateDelegate(typeof(ResPackageMgr.ErrorCallFunc), arg0);
				ToLua.Push(L, func);
			}
			else
			{
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				Delegate func = DelegateFactory.CreateDelegate(typeof(ResPackageMgr.ErrorCallFunc), arg0, arg1);
				ToLua.Push(L, func);
			}
			
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushed by GetClassType so scripts can obtain the Type of ResPackageMgr.
	/// </summary>
	static Type classType = typeof(ResPackageMgr);
}
