/*
 * Exposes the static CoroutineManager to Lua as a static library table named "CoroutineManager".
 * Each callback reads its arguments from the Lua stack, calls the matching CoroutineManager member
 * and pushes any result back, while C# exceptions are turned into Lua errors by toluaL_exception.
 * Register must run on a LuaState before scripts can reach these functions.
 */
using System;
using LuaInterface;

public class SymeVo_CoroutineManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("CoroutineManager");
		L.RegFunction("Init", Init);
		L.RegFunction("StartCoroutine", StartCoroutine);
		L.RegFunction("GetClassType", GetClassType);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it must be a MonoBehaviour, or a Lua error is
			// raised before Init is called.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.MonoBehaviour));
			SymeVo.CoroutineManager.Init(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCoroutine(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is picked by stack size and types: a lone IEnumerator, or an
			// IEnumerator followed by a bool.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(System.Collections.IEnumerator)))
			{
				System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)ToLua.ToObject(L, 1);
				UnityEngine.Coroutine o = SymeVo.CoroutineManager.StartCoroutine(arg0);
				// The returned Coroutine is pushed as userdata so Lua can keep the handle.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(System.Collections.IEnumerator), typeof(bool)))
			{
				System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)ToLua.ToObject(L, 1);
				bool arg1 = LuaDLL.lua_toboolean(L, 2);
				UnityEngine.Coroutine o = SymeVo.CoroutineManager.StartCoroutine(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other argument count or type combination reaches this branch and raises a
				// Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: SymeVo.CoroutineManager.StartCoroutine");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    static Type classType = typeof(SymeVo.CoroutineManager);
}
