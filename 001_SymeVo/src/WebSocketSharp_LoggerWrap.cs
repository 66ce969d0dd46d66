/*
 * Exposes WebSocketSharp.Logger to Lua through ToLua, so scripts can create loggers, call the six
 * logging methods and read or write File, Level and Output. Register builds the Lua class table,
 * which maps each Lua name to one of the static callbacks below. Each callback reads its arguments
 * from the Lua stack, converts them to C# values, calls the Logger and pushes any result. The int
 * it returns is the number of values left for Lua. Any C# exception is caught and turned into a
 * Lua error instead of escaping into native Lua code.
 */
using System;
using LuaInterface;

public class WebSocketSharp_LoggerWrap
{
	/// <summary>
	/// Cached once and pushed by GetClassType, so Lua can get the Type without reflection on each
	/// call.
	/// </summary>
	static Type classType = typeof(WebSocketSharp.Logger);

	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must come between BeginClass and EndClass, which
		// bracket the table for Logger with System.Object as its base.
		L.BeginClass(typeof(WebSocketSharp.Logger), typeof(System.Object));
		L.RegFunction("Debug", Debug);
		L.RegFunction("Error", Error);
		L.RegFunction("Fatal", Fatal);
		L.RegFunction("Info", Info);
		L.RegFunction("Trace", Trace);
		L.RegFunction("Warn", Warn);
		L.RegFunction("New", _CreateWebSocketSharp_Logger);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter and setter, so Lua field reads and writes on File, Level and
		// Output go through the get_ and set_ callbacks.
		L.RegVar("File", get_File, set_File);
		L.RegVar("Level", get_Level, set_Level);
		L.RegVar("Output", get_Output, set_Output);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWebSocketSharp_Logger(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				WebSocketSharp.Logger obj = new WebSocketSharp.Logger();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.LogLevel)))
			{
				WebSocketSharp.LogLevel arg0 = (WebSocketSharp.LogLevel)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.LogLevel));
				WebSocketSharp.Logger obj = new WebSocketSharp.Logger(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(WebSocketSharp.LogLevel), typeof(string), typeof(System.Action<WebSocketSharp.LogData, System.String>)))
			{
				WebSocketSharp.LogLevel arg0 = (WebSocketSharp.LogLevel)LuaInterface.ToLua.CheckObject(L, 1, typeof(WebSocketSharp.LogLevel));
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 2);
				System.Action<WebSocketSharp.LogData, System.String> arg2 = null;
				// The third argument may be a plain Lua function or a delegate object already
				// known to ToLua, and each form needs a different conversion.
				LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

				if (funcType3 != LuaTypes.LUA_TFUNCTION)
				{
					 arg2 = (System.Action<WebSocketSharp.LogData, System.String>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action<WebSocketSharp.LogData, System.String>));
				}
				else
				{
					LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
					// Wraps the Lua function in a C# delegate, so the Logger can call back into
					// Lua when it writes output.
					arg2 = DelegateFactory.CreateDelegate(typeof(System.Action<WebSocketSharp.LogData, System.String>), func) as System.Action<WebSocketSharp.LogData, System.String>;
				}

				WebSocketSharp.Logger obj = new WebSocketSharp.Logger(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Reached for any other count, or for a matching count whose types fail
				// CheckTypes.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: WebSocketSharp.Logger.New");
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
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Debug(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)ToLua.CheckObject(L, 1, typeof(WebSocketSharp.Logger));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Debug(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Error(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)ToLua.CheckObject(L, 1, typeof(WebSocketSharp.Logger));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Error(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Fatal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)ToLua.CheckObject(L, 1, typeof(WebSocketSharp.Logger));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Fatal(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Info(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)ToLua.CheckObject(L, 1, typeof(WebSocketSharp.Logger));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Info(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Trace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)ToLua.CheckObject(L, 1, typeof(WebSocketSharp.Logger));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Trace(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Warn(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)ToLua.CheckObject(L, 1, typeof(WebSocketSharp.Logger));
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.Warn(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_File(IntPtr L)
	{
		// Declared outside the try, so the catch can tell a nil receiver apart from other
		// failures.
		object o = null;

		try
		{
			// ToObject does no type check. A nil slot 1 leaves o null, and the catch then reports
			// "attempt to index File on a nil value". An object of the wrong type fails the cast
			// below and is reported with the exception's own message.
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)o;
			System.String ret = obj.File;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index File on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)o;
			WebSocketSharp.LogLevel ret = obj.Level;
			// The LogLevel enum is pushed through ToLua.Push, the same route that set_Level reads
			// back with CheckObject.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Output(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)o;
			System.Action<WebSocketSharp.LogData, System.String> ret = obj.Output;
			// Hands the current delegate back to Lua as an object. It is not unwrapped into a Lua
			// function.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Output on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_File(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)o;
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.File = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index File on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)o;
			// CheckObject rejects a value in slot 2 that is not a LogLevel, and the catch reports
			// that message because o is already set.
			WebSocketSharp.LogLevel arg0 = (WebSocketSharp.LogLevel)LuaInterface.ToLua.CheckObject(L, 2, typeof(WebSocketSharp.LogLevel));
			obj.Level = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Output(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			WebSocketSharp.Logger obj = (WebSocketSharp.Logger)o;
			System.Action<WebSocketSharp.LogData, System.String> arg0 = null;
			// Accepts a Lua function or an existing delegate, with the same branching as the
			// three-argument constructor.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Action<WebSocketSharp.LogData, System.String>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action<WebSocketSharp.LogData, System.String>));
			}
			else
			{
				LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<WebSocketSharp.LogData, System.String>), func) as System.Action<WebSocketSharp.LogData, System.String>;
			}

			obj.Output = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Output on a nil value" : e.Message);
		}
	}
}
