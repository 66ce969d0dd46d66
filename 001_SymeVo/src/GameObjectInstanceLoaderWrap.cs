/// <summary>
/// Exposes GameObjectInstanceLoader to Lua through ToLua callbacks for an argument-free constructor
/// and the static LoadGameObjectInstance and ReleaseAll calls. Because both methods are static,
/// their callbacks read arguments from slot 1 onward, with no receiver. Register binds every
/// callback to its Lua name and must run before Lua code uses the class.
/// </summary>
public class GameObjectInstanceLoaderWrap {
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGameObjectInstanceLoader(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameObjectInstanceLoader obj = new GameObjectInstanceLoader();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameObjectInstanceLoader.New");
			}
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadGameObjectInstance(System.IntPtr L)
	{
		try
		{
			// Exactly four arguments are required: a string, a Transform, a boolean and a Lua
			// function, in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// CheckUnityObject is used so the argument is checked against the Unity Transform
			// type.
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			// The Lua function is wrapped as a LuaFunction so C# code can hold it and call it
			// later.
			LuaInterface.LuaFunction arg3 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			GameObjectInstanceLoader.LoadGameObjectInstance(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReleaseAll(System.IntPtr L)
	{
		try
		{
			// Any argument makes the count nonzero and raises a Lua error, including an explicit
			// nil, which still occupies a stack slot.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			GameObjectInstanceLoader.ReleaseAll();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(GameObjectInstanceLoader), typeof(System.Object));
		L.RegFunction("LoadGameObjectInstance", LoadGameObjectInstance);
		L.RegFunction("ReleaseAll", ReleaseAll);
		L.RegFunction("New", _CreateGameObjectInstanceLoader);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}
	
	static System.Type classType = typeof(GameObjectInstanceLoader);
}
