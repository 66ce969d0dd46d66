/// <summary>
/// Exposes the GameEvent class to Lua through ToLua callbacks that read arguments off the Lua
/// stack, call into GameEvent and push results back. Register must run on a LuaState before Lua
/// code can reach any of it. It builds the class table, binds each callback under its Lua name, and
/// adds Instance, DeviceModel and DeviceID as read-only properties. Instance-method callbacks check
/// the exact argument count and take the GameEvent receiver from stack slot 1, matching Lua's
/// obj:Method(...) call form. All callbacks except GetClassType turn C# exceptions into Lua errors
/// through toluaL_exception. Each callback's return value is the number of values it left on the
/// Lua stack.
/// </summary>
public class GameEventWrap {
	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
	/// LuaCSFunction; the other callbacks carry it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGameEvent(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only an argument-free GameEvent.New() constructs an object; GameEvent.New(1) sees
			// count 1 and raises a Lua error instead.
			if (count == 0)
			{
				GameEvent obj = new GameEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameEvent.New");
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		// Pushes the Type stored in the static classType field, so Lua gets the System.Type for
		// GameEvent.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendGameEvent(System.IntPtr L)
	{
		try
		{
			// Three slots are the receiver plus two arguments, so obj:SendGameEvent("x", 5)
			// passes, while a missing or extra argument raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameEvent obj = (GameEvent)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameEvent));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double and the cast truncates toward zero, so a Lua value
			// of 2.9 reaches SendGameEvent as 2.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SendGameEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitLogDic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GameEvent obj = (GameEvent)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameEvent));
			obj.InitLogDic();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LogString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameEvent obj = (GameEvent)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameEvent));
			// The second argument must already be a C# Dictionary<string, string> object on the
			// Lua side, since CheckObject is asked for that exact type.
			System.Collections.Generic.Dictionary<string, string> arg0 = (System.Collections.Generic.Dictionary<string, string>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, string>));
			string o = obj.LogString(arg0);
			// The string result is pushed, which is why this callback returns 1 while the void
			// wrappers return 0.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameEvent obj = (GameEvent)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameEvent));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetKey(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetStep(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameEvent obj = (GameEvent)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameEvent));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The enum value is read as a boxed object of type SuperSDKLogType and unboxed by the
			// cast.
			SuperSDKLogType arg1 = (SuperSDKLogType)LuaInterface.ToLua.CheckObject(L, 3, typeof(SuperSDKLogType));
			obj.SetStep(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendGESuperSDKStepBA(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GameEvent obj = (GameEvent)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameEvent));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			SuperSDKLogType arg1 = (SuperSDKLogType)LuaInterface.ToLua.CheckObject(L, 3, typeof(SuperSDKLogType));
			obj.SendGESuperSDKStepBA(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendGESuperSDKStep(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameEvent obj = (GameEvent)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameEvent));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SendGESuperSDKStep(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendGE(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GameEvent obj = (GameEvent)LuaInterface.ToLua.CheckObject(L, 1, typeof(GameEvent));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.Collections.IEnumerator o = obj.SendGE(arg0);
			// The IEnumerator returned by SendGE is pushed back to Lua as an object; this wrapper
			// does not advance it.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			// Instance is static, so no receiver is read from the stack.
			LuaInterface.ToLua.PushObject(L, GameEvent.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DeviceModel(System.IntPtr L)
	{
		// o starts as null so the catch can tell a nil receiver apart from a failure inside the
		// getter: ToObject on a nil slot leaves o null, and the property read then throws, giving
		// "attempt to index DeviceModel on a nil value" rather than the raw exception text.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameEvent obj = (GameEvent)o;
			string ret = obj.DeviceModel;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeviceModel on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DeviceID(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same nil-receiver handling as DeviceModel, with its own message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			GameEvent obj = (GameEvent)o;
			string ret = obj.DeviceID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DeviceID on a nil value" : e.Message);
		}
	}

	public static void Register(LuaInterface.LuaState L) {
		// Registers GameEvent with System.Object as its base, and every following RegFunction and
		// RegVar call attaches to this class until EndClass.
		L.BeginClass(typeof(GameEvent), typeof(System.Object));
		L.RegFunction("SendGameEvent", SendGameEvent);
		L.RegFunction("InitLogDic", InitLogDic);
		L.RegFunction("LogString", LogString);
		L.RegFunction("SetKey", SetKey);
		L.RegFunction("SetStep", SetStep);
		L.RegFunction("SendGESuperSDKStepBA", SendGESuperSDKStepBA);
		L.RegFunction("SendGESuperSDKStep", SendGESuperSDKStep);
		L.RegFunction("SendGE", SendGE);
		L.RegFunction("New", _CreateGameEvent);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter makes each of these three properties read-only from Lua.
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("DeviceModel", get_DeviceModel, null);
		L.RegVar("DeviceID", get_DeviceID, null);
		L.EndClass();
	}
	
	static System.Type classType = typeof(GameEvent);
}
