/*
 * Exposes the OnHitEffect component to Lua scripts through ToLua, so scripts can call Reset and
 * the static Attach and can read and write nine fields. Register declares the class and binds each
 * Lua-visible name to one static callback. Each callback reads its arguments from the Lua stack
 * passed in as L and pushes any result. It then returns how many values it pushed. Any C#
 * exception inside a callback is turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class SymeVo_OnHitEffectWrap
{
	/// <summary>
	/// Registrations only attach to the class opened by BeginClass, so every RegFunction and RegVar
	/// call must stay between BeginClass and EndClass. Passing MonoBehaviour as the base type lets
	/// Lua resolve inherited members through that parent class.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SymeVo.OnHitEffect), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Reset", new LuaCSFunction(Reset));
		L.RegFunction("Attach", new LuaCSFunction(Attach));
		L.RegFunction("GetClassType", new LuaCSFunction(GetClassType));
		// Lua uses the __eq metamethod for the == operator, so comparing two OnHitEffect values in
		// script goes through op_Equality rather than Lua reference identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so the name reads and writes like a plain field
		// from Lua.
		L.RegVar("EffectColor", new LuaCSFunction(get_EffectColor), new LuaCSFunction(set_EffectColor));
		L.RegVar("EffectTime", new LuaCSFunction(get_EffectTime), new LuaCSFunction(set_EffectTime));
		L.RegVar("mInitEdgeThickness", new LuaCSFunction(get_mInitEdgeThickness), new LuaCSFunction(set_mInitEdgeThickness));
		L.RegVar("mInitPower", new LuaCSFunction(get_mInitPower), new LuaCSFunction(set_mInitPower));
		L.RegVar("EdgeThickness1", new LuaCSFunction(get_EdgeThickness1), new LuaCSFunction(set_EdgeThickness1));
		L.RegVar("Power1", new LuaCSFunction(get_Power1), new LuaCSFunction(set_Power1));
		L.RegVar("EdgeThickness2", new LuaCSFunction(get_EdgeThickness2), new LuaCSFunction(set_EdgeThickness2));
		L.RegVar("Power2", new LuaCSFunction(get_Power2), new LuaCSFunction(set_Power2));
		L.RegVar("mTime", new LuaCSFunction(get_mTime), new LuaCSFunction(set_mTime));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object; the return value 1 tells Lua that one result is on the
		// stack.
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			// Exactly one argument is required: the instance, since a Lua method call passes the
			// receiver as argument 1.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies the argument is an OnHitEffect, so a wrong type fails here
			// rather than inside Reset.
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)ToLua.CheckObject(L, 1, typeof(SymeVo.OnHitEffect));
			obj.Reset();
			return 0;
		}
		catch(Exception e)
		{
			// toluaL_exception converts the managed exception into a Lua error, so the script sees
			// a normal error instead of the host crashing.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Attach(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Attach is static, so the only argument is the target GameObject, checked as a Unity
			// object of that type.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			SymeVo.OnHitEffect.Attach(arg0);
			return 0;
		}
		catch(Exception e)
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
			// ToObject does no type check, so a non-Unity value makes this cast throw, and the
			// catch below reports that as a Lua error.
			UnityEngine.Object obj1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == overload, so a destroyed object compares equal to
			// null even though a C# reference still exists.
			bool o = obj1 == obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EffectColor(IntPtr L)
	{
		object o = null;

		try
		{
			// Assigning o before the cast lets the catch block tell whether the receiver was nil.
			// For example, with a nil receiver, o stays null and the cast succeeds. Reading
			// EffectColor then throws NullReferenceException, and the catch reports "attempt to
			// index EffectColor on a nil value" instead of the raw exception text.
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			UnityEngine.Color ret = obj.EffectColor;
			// A Color is a struct, so it goes through ToLua.Push, which builds a Lua-side color
			// value rather than a number.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EffectColor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EffectTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float ret = obj.EffectTime;
			// lua_pushnumber takes a double, so the float is widened without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EffectTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mInitEdgeThickness(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float ret = obj.mInitEdgeThickness;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mInitEdgeThickness on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mInitPower(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float ret = obj.mInitPower;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mInitPower on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EdgeThickness1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float ret = obj.EdgeThickness1;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EdgeThickness1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Power1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float ret = obj.Power1;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Power1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EdgeThickness2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float ret = obj.EdgeThickness2;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EdgeThickness2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Power2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float ret = obj.Power2;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Power2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float ret = obj.mTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EffectColor(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters follow the getters' pattern: argument 1 is the instance, argument 2 is the
			// new value, and nothing is pushed back.
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			// ToColor reads the Lua color at index 2 into a UnityEngine.Color before it is
			// assigned.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.EffectColor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EffectColor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EffectTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			// luaL_checknumber rejects a non-numeric second argument. The double it returns is
			// narrowed to float, so Lua values beyond float precision are rounded.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.EffectTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EffectTime on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mInitEdgeThickness(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mInitEdgeThickness = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mInitEdgeThickness on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mInitPower(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.mInitPower = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mInitPower on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EdgeThickness1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.EdgeThickness1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EdgeThickness1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Power1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Power1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Power1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EdgeThickness2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.EdgeThickness2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EdgeThickness2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Power2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Power2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Power2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SymeVo.OnHitEffect obj = (SymeVo.OnHitEffect)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Any value is stored as given. No range check is made here, so a negative or zero
			// time reaches the component unchanged.
			obj.mTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// GetClassType reads this field, so the type is looked up once rather than on every call.
	/// </summary>
	static Type classType = typeof(SymeVo.OnHitEffect);
}
