/*
 * Binds DestroyCallBack, a MonoBehaviour subclass, to Lua with the BeginNow and DestroyBack
 * methods, Unity-style equality, and the fields TimeOut, Key, destroyDelegate and
 * DestroyDelegateLua. It also registers DestroyDelegate as a Lua-callable factory that wraps a Lua
 * function, optionally with a self table, into a C# DestroyDelegate. The destroyDelegate setter
 * accepts either such a delegate or a raw Lua function and converts the latter through
 * DelegateFactory. DestroyDelegateLua instead stores the Lua function reference directly.
 */
using System;
using LuaInterface;

public class SymeVo_DestroyCallBackWrap
{
	public static void Register(LuaState L)
	{
		// No third argument is given here, unlike the CustomTimer binding, which passes an
		// explicit null.
		L.BeginClass(typeof(SymeVo.DestroyCallBack), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("BeginNow", BeginNow);
		L.RegFunction("DestroyBack", DestroyBack);
		L.RegFunction("GetClassType", GetClassType);
		// __eq is mapped to UnityEngine.Object's == operator, so Unity's overloaded comparison
		// decides equality rather than plain reference identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("TimeOut", get_TimeOut, set_TimeOut);
		L.RegVar("Key", get_Key, set_Key);
		L.RegVar("destroyDelegate", get_destroyDelegate, set_destroyDelegate);
		L.RegVar("DestroyDelegateLua", get_DestroyDelegateLua, set_DestroyDelegateLua);
		// This entry is a function rather than a variable, so Lua code can build a delegate with
		// DestroyDelegate(fn) or DestroyDelegate(fn, self).
		L.RegFunction("DestroyDelegate", SymeVo_DestroyCallBack_DestroyDelegate);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginNow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SymeVo.DestroyCallBack obj = (SymeVo.DestroyCallBack)ToLua.CheckObject(L, 1, typeof(SymeVo.DestroyCallBack));
			obj.BeginNow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SymeVo.DestroyCallBack obj = (SymeVo.DestroyCallBack)ToLua.CheckObject(L, 1, typeof(SymeVo.DestroyCallBack));
			obj.DestroyBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject turns nil into null, and a non-Object value fails the cast and surfaces as
			// a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeOut(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.DestroyCallBack o = (SymeVo.DestroyCallBack)obj;
			float ret = o.TimeOut;
			// The float is widened to a Lua number, so 0.5f arrives as 0.5.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TimeOut on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Key(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.DestroyCallBack o = (SymeVo.DestroyCallBack)obj;
			string ret = o.Key;
			// A null Key is passed straight to lua_pushstring.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Key on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_destroyDelegate(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.DestroyCallBack o = (SymeVo.DestroyCallBack)obj;
			SymeVo.DestroyCallBack.DestroyDelegate ret = o.destroyDelegate;
			// The delegate is pushed as a C# object, not as a callable Lua function.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index destroyDelegate on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DestroyDelegateLua(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.DestroyCallBack o = (SymeVo.DestroyCallBack)obj;
			LuaFunction ret = o.DestroyDelegateLua;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DestroyDelegateLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TimeOut(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.DestroyCallBack o =  (SymeVo.DestroyCallBack)obj;
			// The Lua number is narrowed to float, so 0.1 is stored as the nearest float, about
			// 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.TimeOut = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TimeOut on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Key(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.DestroyCallBack o =  (SymeVo.DestroyCallBack)obj;
			string arg0 = ToLua.CheckString(L, 2);
			o.Key = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index Key on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_destroyDelegate(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.DestroyCallBack o =  (SymeVo.DestroyCallBack)obj;
			SymeVo.DestroyCallBack.DestroyDelegate arg0 = null; 
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// Anything other than a Lua function must already be a DestroyDelegate object, or
			// CheckObject raises a Lua error.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (SymeVo.DestroyCallBack.DestroyDelegate)ToLua.CheckObject(L, 2, typeof(SymeVo.DestroyCallBack.DestroyDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory wraps the Lua function so that C# callers can invoke it as a
				// DestroyDelegate.
				arg0 = DelegateFactory.CreateDelegate(typeof(SymeVo.DestroyCallBack.DestroyDelegate), func) as SymeVo.DestroyCallBack.DestroyDelegate;
			}

			o.destroyDelegate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index destroyDelegate on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DestroyDelegateLua(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			SymeVo.DestroyCallBack o =  (SymeVo.DestroyCallBack)obj;
			// The function must be a Lua function, and it is stored as a LuaFunction reference
			// without delegate conversion.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			o.DestroyDelegateLua = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index DestroyDelegateLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SymeVo_DestroyCallBack_DestroyDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Slot 1 must be a Lua function whatever the argument count.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate calls func alone. With two or more, slot 2 must be a
			// table, which is bound as self. Any further arguments are ignored.
			if (count == 1)
			{
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(SymeVo.DestroyCallBack.DestroyDelegate), func);
				ToLua.Push(L, arg1);
			}
			else
			{
 				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg1 = DelegateFactory.CreateDelegate(typeof(SymeVo.DestroyCallBack.DestroyDelegate), func, self);
				ToLua.Push(L, arg1);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This is the Type that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(SymeVo.DestroyCallBack);
}
