/// <summary>
/// Exposes SymeVo.ResourcesManager to Lua. Every callback returns the number of values it
/// pushed onto the Lua stack. C# exceptions are caught and turned into Lua errors by
/// toluaL_exception, so none crosses the native boundary.
/// </summary>
public class SymeVo_ResourcesManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registers ResourcesManager with TimeSlice as its Lua base class and a null name
		// argument; each RegFunction and RegVar below falls between this call and EndClass, which
		// closes the class being built.
		L.BeginClass(typeof(SymeVo.ResourcesManager), typeof(TimeSlice), null);
		L.RegFunction("GetNotNeedVariants", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.GetNotNeedVariants));
		L.RegFunction("UpdatePerFrame", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.UpdatePerFrame));
		L.RegFunction("LoadMainfest", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.LoadMainfest));
		L.RegFunction("LoadABMainfest", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.LoadABMainfest));
		L.RegFunction("StartLoadResource", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.StartLoadResource));
		L.RegFunction("LoadSceneAsync", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.LoadSceneAsync));
		L.RegFunction("UnloadSceneAsync", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.UnloadSceneAsync));
		L.RegFunction("DirectLoadResource", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.DirectLoadResource));
		L.RegFunction("GetCurTotleCnt", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.GetCurTotleCnt));
		L.RegFunction("GetCurWaitingCnt", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.GetCurWaitingCnt));
		L.RegFunction("ClearResourceQueue", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.ClearResourceQueue));
		L.RegFunction("DealMemoryAlert", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.DealMemoryAlert));
		L.RegFunction("LoadShaderRes", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.LoadShaderRes));
		L.RegFunction("PrintLoadTime", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.PrintLoadTime));
		L.RegFunction("SetMaxLoadingTimePreFrame", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.SetMaxLoadingTimePreFrame));
		L.RegFunction("SetABLoaderMaxCount", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.SetABLoaderMaxCount));
		L.RegFunction("TriggerUnloadUnusedAssets", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.TriggerUnloadUnusedAssets));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.GetClassType));
		// Lua's __eq metamethod is routed to op_Equality, so == between two wrapped managers in
		// Lua goes through the UnityEngine.Object comparison there.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// process gets both a getter and a setter, so Lua can read and assign it; Instance below
		// has a null setter, so only reading it is registered.
		L.RegVar("process", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.get_process), new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.set_process));
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(SymeVo_ResourcesManagerWrap.get_Instance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Needs no try block or argument check: it ignores the stack and pushes the cached
		// classType field.
		LuaInterface.ToLua.Push(L, SymeVo_ResourcesManagerWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetNotNeedVariants(System.IntPtr L)
	{
		int result;
		try
		{
			// Takes no arguments, not even the instance, because the call is static; Lua calls it
			// with a dot, e.g. ResourcesManager.GetNotNeedVariants().
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string[] array = SymeVo.ResourcesManager.GetNotNeedVariants();
			LuaInterface.ToLua.Push(L, array);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdatePerFrame(System.IntPtr L)
	{
		int result;
		try
		{
			// The single argument is the instance itself, so Lua must use method syntax such as
			// mgr:UpdatePerFrame(); a call without self fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if argument 1 is not a ResourcesManager, before
			// UpdatePerFrame runs.
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			bool b = resourcesManager.UpdatePerFrame();
			// The bool from UpdatePerFrame goes back to Lua as its only return value.
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadMainfest(System.IntPtr L)
	{
		int result;
		try
		{
			// Three slots: the instance, then two strings.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			// Lua argument 2 becomes path and argument 3 becomes uri; LoadABMainfest below takes
			// uri first and the file path second, so the two calls take their strings in opposite
			// roles.
			string path = LuaInterface.ToLua.CheckString(L, 2);
			string uri = LuaInterface.ToLua.CheckString(L, 3);
			resourcesManager.LoadMainfest(path, uri);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadABMainfest(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			string uri = LuaInterface.ToLua.CheckString(L, 2);
			string fileFullPath = LuaInterface.ToLua.CheckString(L, 3);
			// The IEnumerator is not iterated here; it is pushed to Lua as an object, and
			// advancing it is left to the receiver.
			System.Collections.IEnumerator o = resourcesManager.LoadABMainfest(uri, fileFullPath);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartLoadResource(System.IntPtr L)
	{
		int result;
		try
		{
			// Overloads are chosen by the number of Lua arguments and then by their types; the
			// branches are tried in order and the first match wins.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Five arguments select the overload ending in an int, e.g.
			// mgr:StartLoadResource("ui/panel", refSet, fn, 3) fills 5 stack slots counting self.
			if (num == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.ResourcesManager), typeof(string), typeof(SymeVo.RefSet), typeof(LuaInterface.LuaFunction), typeof(int)))
			{
				// ToObject is enough here rather than CheckObject because CheckTypes above has
				// already verified each slot's type.
				SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.ToObject(L, 1);
				string relPath = LuaInterface.ToLua.ToString(L, 2);
				SymeVo.RefSet caller = (SymeVo.RefSet)LuaInterface.ToLua.ToObject(L, 3);
				LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.ToLuaFunction(L, 4);
				// lua_tonumber yields a double that the cast truncates toward zero, so 2.9 from
				// Lua arrives as 2.
				int num2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 5);
				resourcesManager.StartLoadResource(relPath, caller, luaFunction, num2);
				result = 0;
			}
			else if (num == 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.ResourcesManager), typeof(string), typeof(SymeVo.RefSet), typeof(LuaInterface.LuaFunction), typeof(bool), typeof(SymeVo.AsyncAssetType)))
			{
				// Reached with six arguments whose fourth is a Lua function and fifth a bool; the
				// other 6-argument form differs only in those two slots (C# Action delegate and
				// object array), so CheckTypes on them separates the branches.
				SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.ToObject(L, 1);
				string relPath2 = LuaInterface.ToLua.ToString(L, 2);
				SymeVo.RefSet caller2 = (SymeVo.RefSet)LuaInterface.ToLua.ToObject(L, 3);
				LuaInterface.LuaFunction luaFunction2 = LuaInterface.ToLua.ToLuaFunction(L, 4);
				bool gameObjInstatntiate = LuaInterface.LuaDLL.lua_toboolean(L, 5);
				SymeVo.AsyncAssetType type = (SymeVo.AsyncAssetType)LuaInterface.ToLua.ToObject(L, 6);
				resourcesManager.StartLoadResource(relPath2, caller2, luaFunction2, gameObjInstatntiate, type);
				result = 0;
			}
			else if (num == 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(SymeVo.ResourcesManager), typeof(string), typeof(SymeVo.RefSet), typeof(System.Action<SymeVo.AsyncAssetloader, object[]>), typeof(object[]), typeof(SymeVo.AsyncAssetType)))
			{
				// This branch wants a C# Action<AsyncAssetloader, object[]> or a Lua function in
				// slot 4 and an object array in slot 5.
				SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.ToObject(L, 1);
				string relPath3 = LuaInterface.ToLua.ToString(L, 2);
				SymeVo.RefSet caller3 = (SymeVo.RefSet)LuaInterface.ToLua.ToObject(L, 3);
				System.Action<SymeVo.AsyncAssetloader, object[]> del = null;
				LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 4);
				// Slot 4 may hold an already wrapped C# delegate, taken as is, or a raw Lua
				// function, which DelegateFactory wraps in a new delegate; both end up as the same
				// Action type.
				if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					del = (System.Action<SymeVo.AsyncAssetloader, object[]>)LuaInterface.ToLua.ToObject(L, 4);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
					del = (DelegateFactory.CreateDelegate(typeof(System.Action<SymeVo.AsyncAssetloader, object[]>), func) as System.Action<SymeVo.AsyncAssetloader, object[]>);
				}
				// CheckObjectArray converts slot 5 into the object[] handed to the overload
				// together with the delegate.
				object[] args = LuaInterface.ToLua.CheckObjectArray(L, 5);
				SymeVo.AsyncAssetType type2 = (SymeVo.AsyncAssetType)LuaInterface.ToLua.ToObject(L, 6);
				resourcesManager.StartLoadResource(relPath3, caller3, del, args, type2);
				result = 0;
			}
			else
			{
				// Any other count or type mix, e.g. four arguments or a string where the RefSet
				// should be, ends here with a Lua error naming the method, and nothing is loaded.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: SymeVo.ResourcesManager.StartLoadResource");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadSceneAsync(System.IntPtr L)
	{
		int result;
		try
		{
			// Five slots: instance, scene name, LoadSceneMode, RefSet caller and completion
			// callback.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			string sceneName = LuaInterface.ToLua.CheckString(L, 2);
			// The mode must arrive as a wrapped LoadSceneMode value; CheckObject raises a Lua
			// error otherwise.
			UnityEngine.SceneManagement.LoadSceneMode mode = (UnityEngine.SceneManagement.LoadSceneMode)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.SceneManagement.LoadSceneMode));
			SymeVo.RefSet caller = (SymeVo.RefSet)LuaInterface.ToLua.CheckObject(L, 4, typeof(SymeVo.RefSet));
			System.Action del = null;
			// The callback may be an existing C# System.Action or a Lua function; the Lua function
			// is wrapped by DelegateFactory so ResourcesManager only ever receives a
			// System.Action.
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 5);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				del = (System.Action)LuaInterface.ToLua.CheckObject(L, 5, typeof(System.Action));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 5);
				del = (DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action);
			}
			// The result is typed object here, so it goes through the general object overload of
			// Push, whatever it is at run time.
			object o = resourcesManager.LoadSceneAsync(sceneName, mode, caller, del);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UnloadSceneAsync(System.IntPtr L)
	{
		int result;
		try
		{
			// Three slots: instance, scene name and a callback converted the same way as in
			// LoadSceneAsync; nothing is returned to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			string sceneName = LuaInterface.ToLua.CheckString(L, 2);
			System.Action del = null;
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 3);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				del = (System.Action)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				del = (DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action);
			}
			resourcesManager.UnloadSceneAsync(sceneName, del);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DirectLoadResource(System.IntPtr L)
	{
		int result;
		try
		{
			// Three slots: instance, relative path and RefSet caller; unlike StartLoadResource
			// there is one signature and no callback, and the loaded UnityEngine.Object is pushed
			// straight back as the return value.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			string relPath = LuaInterface.ToLua.CheckString(L, 2);
			SymeVo.RefSet caller = (SymeVo.RefSet)LuaInterface.ToLua.CheckObject(L, 3, typeof(SymeVo.RefSet));
			UnityEngine.Object o = resourcesManager.DirectLoadResource(relPath, caller);
			LuaInterface.ToLua.Push(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCurTotleCnt(System.IntPtr L)
	{
		int result;
		try
		{
			// The instance is the only argument; the int count comes back to Lua as an integer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			int curTotleCnt = resourcesManager.GetCurTotleCnt();
			LuaInterface.LuaDLL.lua_pushinteger(L, curTotleCnt);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCurWaitingCnt(System.IntPtr L)
	{
		int result;
		try
		{
			// Same pattern as GetCurTotleCnt, returning GetCurWaitingCnt instead.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			int curWaitingCnt = resourcesManager.GetCurWaitingCnt();
			LuaInterface.LuaDLL.lua_pushinteger(L, curWaitingCnt);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearResourceQueue(System.IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance and returns nothing to Lua; DealMemoryAlert, PrintLoadTime
			// and TriggerUnloadUnusedAssets below follow the same shape.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			resourcesManager.ClearResourceQueue();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DealMemoryAlert(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			resourcesManager.DealMemoryAlert();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadShaderRes(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			System.Action onFinish = null;
			// The finish callback accepts a C# System.Action or a Lua function, converted as in
			// LoadSceneAsync.
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				onFinish = (System.Action)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				onFinish = (DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action);
			}
			resourcesManager.LoadShaderRes(onFinish);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PrintLoadTime(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			resourcesManager.PrintLoadTime();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMaxLoadingTimePreFrame(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			// luaL_checknumber raises a Lua error if slot 2 is not a number; the double is then
			// cast to uint, dropping any fraction, so 16.9 becomes 16.
			uint msPerFrame = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			resourcesManager.SetMaxLoadingTimePreFrame(msPerFrame);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetABLoaderMaxCount(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			// The cast to int truncates the fraction, so 4.5 sets a maximum of 4.
			int obj = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			resourcesManager.SetABLoaderMaxCount(obj);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TriggerUnloadUnusedAssets(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ResourcesManager));
			resourcesManager.TriggerUnloadUnusedAssets();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both sides are read with ToObject and cast to UnityEngine.Object, so the comparison
			// uses UnityEngine.Object's == operator, under which a destroyed object compares equal
			// to null; a value that is not a UnityEngine.Object makes the cast throw, which is
			// reported as a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = lhs == rhs;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_process(System.IntPtr L)
	{
		// obj is declared outside the try so the catch block can tell whether self was nil and
		// choose the message.
		object obj = null;
		int result;
		try
		{
			// When ToObject yields null, as for a nil self, the cast still succeeds and reading
			// process throws; the catch then reports "attempt to index process on a nil value"
			// instead of the raw exception text.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)obj;
			float process = resourcesManager.process;
			// The float is widened to double, Lua's number type.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)process);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index process on a nil value" : e.Message);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		int result;
		try
		{
			// A static property read, so no self argument is needed and Lua reads it as
			// ResourcesManager.Instance.
			LuaInterface.ToLua.Push(L, SymeVo.ResourcesManager.Instance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_process(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Nil handling matches get_process: a null obj selects the "attempt to index" message
			// in the catch.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ResourcesManager resourcesManager = (SymeVo.ResourcesManager)obj;
			// Slot 2 must be a number; the double is narrowed to float before assignment, so
			// precision beyond float is lost.
			float process = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			resourcesManager.process = process;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index process on a nil value" : e.Message);
		}
		return result;
	}

	/// <summary>
	/// Cached Type handed back by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(SymeVo.ResourcesManager);
}
