/// <summary>
/// Registers the closed generic Singleton&lt;ResPackageMgr&gt; with Lua under the name
/// "Singleton_ResPackageMgr", with object as its base. Lua gets a New constructor, GetClassType, a
/// __tostring handler and two read-only static values, ms_instance and Instance. Values are pushed
/// with PushObject and exceptions are reported through toluaL_exception.
/// </summary>
public class SymeVo_Singleton_ResPackageMgrWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SymeVo.Singleton<ResPackageMgr>), typeof(object), "Singleton_ResPackageMgr");
		L.RegFunction("New", new LuaInterface.LuaCSFunction(SymeVo_Singleton_ResPackageMgrWrap._CreateSymeVo_Singleton_ResPackageMgr));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(SymeVo_Singleton_ResPackageMgrWrap.GetClassType));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("ms_instance", new LuaInterface.LuaCSFunction(SymeVo_Singleton_ResPackageMgrWrap.get_ms_instance), null);
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(SymeVo_Singleton_ResPackageMgrWrap.get_Instance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSymeVo_Singleton_ResPackageMgr(System.IntPtr L)
	{
		int result;
		try
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Only the parameterless form is accepted; any argument, e.g.
			// Singleton_ResPackageMgr.New(1), raises a Lua error instead of constructing.
			if (num == 0)
			{
				SymeVo.Singleton<ResPackageMgr> o = new SymeVo.Singleton<ResPackageMgr>();
				LuaInterface.ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SymeVo.Singleton<ResPackageMgr>.New");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, SymeVo_Singleton_ResPackageMgrWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ms_instance(System.IntPtr L)
	{
		int result;
		try
		{
			// Pushes the static field as it stands, without going through the Instance property
			// below.
			LuaInterface.ToLua.PushObject(L, SymeVo.Singleton<ResPackageMgr>.ms_instance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		int result;
		try
		{
			// Reads the Instance property, so its getter runs on each Lua read.
			LuaInterface.ToLua.PushObject(L, SymeVo.Singleton<ResPackageMgr>.Instance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Cached Type returned by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(SymeVo.Singleton<ResPackageMgr>);
}
