/// <summary>
/// Exposes the LuaBehaviour component to Lua through ToLua: Register declares it as a MonoBehaviour
/// subclass with a static creator property, a per-instance LuaObject table, equality and string
/// conversion. Each callback reads its arguments from the Lua stack, returns the number of values
/// it pushed, and turns C# exceptions into Lua errors.
/// </summary>
public class LuaBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaBehaviour), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("LuaBehaviourCreator", get_LuaBehaviourCreator, set_LuaBehaviourCreator);
		// Passing null as the setter leaves LuaObject read-only from Lua.
		L.RegVar("LuaObject", get_LuaObject, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both sides are typed as UnityEngine.Object so the comparison uses Unity's overloaded
			// ==, not plain reference equality.
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LuaBehaviourCreator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, LuaBehaviour.LuaBehaviourCreator);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LuaObject(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from a failure after
		// it was read.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaBehaviour obj = (LuaBehaviour)o;
			LuaInterface.LuaTable ret = obj.LuaObject;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index LuaObject on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LuaBehaviourCreator(System.IntPtr L)
	{
		try
		{
			// The assigned value sits at stack index 2 and is checked against ILuaBehaviourCreator
			// before being stored.
			ILuaBehaviourCreator arg0 = (ILuaBehaviourCreator)LuaInterface.ToLua.CheckObject(L, 2, typeof(ILuaBehaviourCreator));
			LuaBehaviour.LuaBehaviourCreator = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Pushed by GetClassType.
	/// </summary>
	static System.Type classType = typeof(LuaBehaviour);
}
