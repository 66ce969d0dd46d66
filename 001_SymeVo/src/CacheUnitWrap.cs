/// <summary>
/// Exposes CacheUnit to Lua through the ToLua binding layer. Register declares the class with a
/// constructor named New, six instance methods, GetClassType, a string conversion and three
/// read-only properties. Each callback reads its arguments from the Lua stack, calls the matching
/// CacheUnit member and returns how many values it pushed back to Lua. Exceptions are passed to
/// toluaL_exception, so a failure becomes a Lua error and does not propagate out of the callback.
/// Register must run against a LuaState before Lua code can use any of these names.
/// </summary>
public class CacheUnitWrap
{
	public CacheUnitWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(CacheUnit), typeof(object), null);
		L.RegFunction("InitResName", InitResName);
		L.RegFunction("GetObject", GetObject);
		L.RegFunction("PutObject", PutObject);
		L.RegFunction("Reduce", Reduce);
		L.RegFunction("ReleaseAll", ReleaseAll);
		L.RegFunction("PreLoad", PreLoad);
		L.RegFunction("New", _CreateCacheUnit);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each of these three properties is registered with a null setter, so Lua gets a getter
		// only.
		L.RegVar("UsedCount", get_UsedCount, null);
		L.RegVar("TotalCount", get_TotalCount, null);
		L.RegVar("Resource", get_Resource, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCacheUnit(System.IntPtr L)
	{
		try
		{
			// The constructor accepts only an empty argument list. CacheUnit.New() pushes one new
			// instance and returns 1, while CacheUnit.New(x) raises the "invalid arguments" error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				CacheUnit obj = new CacheUnit();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CacheUnit.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type from classType, not a CacheUnit instance, so this works
		// without a receiver.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitResName(System.IntPtr L)
	{
		try
		{
			// The count of 2 includes the receiver at stack index 1, as with a colon call such as
			// unit:InitResName(name). The string argument is at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			CacheUnit obj = (CacheUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(CacheUnit));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.InitResName(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetObject(System.IntPtr L)
	{
		try
		{
			// Expects four stack slots: the receiver, a Transform, a boolean, and a callback that
			// receives the GameObject.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			CacheUnit obj = (CacheUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(CacheUnit));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			System.Action<UnityEngine.GameObject> arg2 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 4);

			// The callback may be a Lua function or an existing Action<GameObject> delegate. A Lua
			// function is wrapped into a delegate through DelegateFactory. Any other value goes to
			// CheckObject, which validates it against the delegate type.
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Action<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject(L, 4, typeof(System.Action<UnityEngine.GameObject>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.GameObject>), func) as System.Action<UnityEngine.GameObject>;
			}

			obj.GetObject(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PutObject(System.IntPtr L)
	{
		try
		{
			// Takes the receiver and one GameObject. CheckUnityObject checks the argument against
			// the GameObject type before the cast.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			CacheUnit obj = (CacheUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(CacheUnit));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.PutObject(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Reduce(System.IntPtr L)
	{
		try
		{
			// Reduce and ReleaseAll take no arguments besides the receiver, so exactly one stack
			// slot is required.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CacheUnit obj = (CacheUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(CacheUnit));
			obj.Reduce();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CacheUnit obj = (CacheUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(CacheUnit));
			obj.ReleaseAll();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PreLoad(System.IntPtr L)
	{
		try
		{
			// The argument order differs from GetObject: here the callback sits at index 3 and the
			// boolean at index 4.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			CacheUnit obj = (CacheUnit)LuaInterface.ToLua.CheckObject(L, 1, typeof(CacheUnit));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			System.Action arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 3);

			// The same dispatch as in GetObject applies, but the delegate type is a parameterless
			// Action.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Action)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}

			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.PreLoad(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UsedCount(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell whether the receiver was missing. If
		// ToObject yields null, reading UsedCount throws, and Lua sees "attempt to index UsedCount
		// on a nil value" rather than the raw exception message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CacheUnit obj = (CacheUnit)o;
			int ret = obj.UsedCount;
			// The int is pushed as a Lua integer, and returning 1 tells Lua one result is on the
			// stack.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UsedCount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TotalCount(System.IntPtr L)
	{
		// Uses the same nil-receiver reporting as get_UsedCount, here naming TotalCount in the
		// message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CacheUnit obj = (CacheUnit)o;
			int ret = obj.TotalCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TotalCount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Resource(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CacheUnit obj = (CacheUnit)o;
			string ret = obj.Resource;
			// The Resource string is pushed as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Resource on a nil value" : e.Message);
		}
	}

    /// <summary>
    /// Computed once and reused by every GetClassType call.
    /// </summary>
    static System.Type classType = typeof(CacheUnit);
}
