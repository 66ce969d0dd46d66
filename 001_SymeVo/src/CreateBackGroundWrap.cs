/*
 * Exposes a CreateBackGround MonoBehaviour to Lua through tolua. Register builds a Lua class table
 * whose method names and field names route to the static callbacks below. Each callback gets the
 * raw Lua state, reads the component from stack slot 1 and any argument from slot 2, forwards the
 * call or field access to the component, pushes any result and returns how many values it left on
 * the Lua stack. Every callback catches .NET exceptions and hands them to toluaL_exception, so
 * failures surface in the calling script as Lua errors. Register has to run while the binding is
 * being set up, before scripts use the class, and GetClassType reads the shared static classType.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Security;

/// <summary>
/// Stateless bridge between Lua and CreateBackGround: its only field is classType, and every other
/// member is a static callback that works on whatever component the Lua caller passes in.
/// </summary>
public class CreateBackGroundWrap
{
	/// <summary>
	/// Declares CreateBackGround to Lua with UnityEngine.MonoBehaviour as its base, so tolua can
	/// resolve names not registered here through the base class bindings. RegFunction entries
	/// become callable methods. RegVar entries pair a getter and a setter under one field name, so
	/// reading obj.Xdelta calls get_Xdelta and assigning obj.Xdelta = 1 calls set_Xdelta.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table that all following RegFunction and RegVar calls fill
		// in, and EndClass at the end closes it, so any new registration has to stay between the
		// two.
		L.BeginClass(typeof(CreateBackGround), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("CreatePlane", new LuaInterface.LuaCSFunction(CreatePlane));
		L.RegFunction("SetPlaneMat", new LuaInterface.LuaCSFunction(SetPlaneMat));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("GetClassType", new LuaInterface.LuaCSFunction(GetClassType));
		// The __eq metamethod makes Lua's == on two of these objects go through op_Equality below
		// instead of plain userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// __tostring reuses tolua's generic op_ToString, so tostring(obj) needs no code in this
		// file.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each field exposed from here on is readable and writable from Lua. A field registered
		// without a setter would be read-only to scripts.
		L.RegVar("CurMat", new LuaInterface.LuaCSFunction(get_CurMat), new LuaInterface.LuaCSFunction(set_CurMat));
		L.RegVar("mPlane", new LuaInterface.LuaCSFunction(get_mPlane), new LuaInterface.LuaCSFunction(set_mPlane));
		L.RegVar("Zdelta", new LuaInterface.LuaCSFunction(get_Zdelta), new LuaInterface.LuaCSFunction(set_Zdelta));
		L.RegVar("Xdelta", new LuaInterface.LuaCSFunction(get_Xdelta), new LuaInterface.LuaCSFunction(set_Xdelta));
		L.RegVar("Ydelta", new LuaInterface.LuaCSFunction(get_Ydelta), new LuaInterface.LuaCSFunction(set_Ydelta));
		L.RegVar("needTwo", new LuaInterface.LuaCSFunction(get_needTwo), new LuaInterface.LuaCSFunction(set_needTwo));
		L.RegVar("mPlaneSec", new LuaInterface.LuaCSFunction(get_mPlaneSec), new LuaInterface.LuaCSFunction(set_mPlaneSec));
		L.RegVar("CurMatSec", new LuaInterface.LuaCSFunction(get_CurMatSec), new LuaInterface.LuaCSFunction(set_CurMatSec));
		L.RegVar("width2", new LuaInterface.LuaCSFunction(get_width2), new LuaInterface.LuaCSFunction(set_width2));
		L.RegVar("height2", new LuaInterface.LuaCSFunction(get_height2), new LuaInterface.LuaCSFunction(set_height2));
		L.RegVar("color", new LuaInterface.LuaCSFunction(get_color), new LuaInterface.LuaCSFunction(set_color));
		L.RegVar("Zdelta1", new LuaInterface.LuaCSFunction(get_Zdelta1), new LuaInterface.LuaCSFunction(set_Zdelta1));
		L.RegVar("Xdelta1", new LuaInterface.LuaCSFunction(get_Xdelta1), new LuaInterface.LuaCSFunction(set_Xdelta1));
		L.RegVar("Ydelta1", new LuaInterface.LuaCSFunction(get_Ydelta1), new LuaInterface.LuaCSFunction(set_Ydelta1));
		L.RegVar("freeSize", new LuaInterface.LuaCSFunction(get_freeSize), new LuaInterface.LuaCSFunction(set_freeSize));
		L.RegVar("free_width", new LuaInterface.LuaCSFunction(get_free_width), new LuaInterface.LuaCSFunction(set_free_width));
		L.RegVar("free_height", new LuaInterface.LuaCSFunction(get_free_height), new LuaInterface.LuaCSFunction(set_free_height));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks a static method that native Lua code calls back
	/// into, which ahead-of-time compiled platforms need. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type for CreateBackGround, which is the cached classType, so Lua code
		// can get the C# type without naming it.
		ToLua.Push(L, classType);
		// The return value is the number of results left on the Lua stack, here the single pushed
		// type.
		return 1;
	}

	/// <summary>
	/// Lua signature obj:CreatePlane(). It takes no arguments beyond self and returns nothing to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreatePlane(IntPtr L)
	{
		try
		{
			// Exactly one argument, self, is allowed. Calling obj.CreatePlane() with a dot instead
			// of a colon passes zero arguments and fails this check.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error unless slot 1 holds a CreateBackGround.
			CreateBackGround self = (CreateBackGround)ToLua.CheckObject(L, 1, typeof(CreateBackGround));
			self.CreatePlane();
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error raised in the calling
			// script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua signature obj:SetPlaneMat(material), which forwards the material to the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlaneMat(IntPtr L)
	{
		try
		{
			// Two arguments are required: self in slot 1 and the material in slot 2.
			ToLua.CheckArgsCount(L, 2);
			CreateBackGround self = (CreateBackGround)ToLua.CheckObject(L, 1, typeof(CreateBackGround));
			// CheckUnityObject rejects a value that is not a UnityEngine.Material.
			UnityEngine.Material arg3 = (UnityEngine.Material)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Material));
			self.SetPlaneMat(arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua signature obj:Init(). Like CreatePlane it only validates self and forwards the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CreateBackGround self = (CreateBackGround)ToLua.CheckObject(L, 1, typeof(CreateBackGround));
			self.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod registered in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here. If either operand is not a UnityEngine.Object, the
			// cast throws, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, which also counts a destroyed Unity object
			// as equal to null, so the result can differ from plain reference identity.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Field getters skip CheckArgsCount and CheckObject and read slot 1 directly. They all follow
	/// this pattern and differ only in the field and the push call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurMat(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver apart from other
		// failures.
		object o = null;

		try
		{
			// A nil self leaves o null, and the next line's field read throws. A receiver of the
			// wrong type makes the cast throw instead.
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			UnityEngine.Material ret = obj.CurMat;
			// ToLua.Push wraps the Unity object as userdata for Lua. A field holding no material
			// reaches Lua as whatever tolua pushes for null.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When self was nil the error reads like Lua's own index error and names the field.
			// Otherwise the exception's message is passed through unchanged.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurMat on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mPlane(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			UnityEngine.GameObject ret = obj.mPlane;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPlane on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Zdelta(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.Zdelta;
			// The float is widened to a Lua number, so it reaches Lua unchanged.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Zdelta on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Xdelta(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.Xdelta;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Xdelta on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Ydelta(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.Ydelta;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Ydelta on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_needTwo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			bool ret = obj.needTwo;
			// bool fields go out as Lua booleans rather than numbers.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index needTwo on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mPlaneSec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			UnityEngine.GameObject ret = obj.mPlaneSec;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPlaneSec on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CurMatSec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			UnityEngine.Material ret = obj.CurMatSec;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurMatSec on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_width2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.width2;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index width2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_height2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.height2;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index height2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_color(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			UnityEngine.Color ret = obj.color;
			// Color uses tolua's Color overload of Push, not the Unity object path.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index color on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Zdelta1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.Zdelta1;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Zdelta1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Xdelta1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.Xdelta1;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Xdelta1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Ydelta1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.Ydelta1;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Ydelta1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_freeSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			bool ret = obj.freeSize;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index freeSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_free_width(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.free_width;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index free_width on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_free_height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float ret = obj.free_height;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index free_height on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Field setters read the receiver from slot 1 and the new value from slot 2. They return 0
	/// because an assignment leaves no results, and they all follow this pattern, differing only in
	/// the field and how slot 2 is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CurMat(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			// Slot 2 must be a Material, or CheckUnityObject raises a Lua error and the field
			// keeps its old value.
			UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Material));
			obj.CurMat = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurMat on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mPlane(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			// Slot 2 must be a GameObject for the plane fields, mPlane here and mPlaneSec below.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.mPlane = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPlane on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Zdelta(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			// luaL_checknumber errors on non-numbers. The double result is narrowed to float, so
			// 0.1 from Lua is stored as the nearest float, roughly 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Zdelta = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Zdelta on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Xdelta(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Xdelta = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Xdelta on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Ydelta(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Ydelta = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Ydelta on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_needTwo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			// luaL_checkboolean is used instead of a numeric check, so a Lua boolean is the
			// expected value for this field and for freeSize.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.needTwo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index needTwo on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mPlaneSec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.mPlaneSec = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPlaneSec on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CurMatSec(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Material));
			obj.CurMatSec = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurMatSec on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_width2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.width2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index width2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_height2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.height2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index height2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_color(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			// Unlike the other setters, this one reads slot 2 with ToColor and makes no separate
			// check call before it.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.color = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index color on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Zdelta1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Zdelta1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Zdelta1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Xdelta1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Xdelta1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Xdelta1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Ydelta1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Ydelta1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Ydelta1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_freeSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			// The freeSize value comes in through the same boolean check as needTwo.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.freeSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index freeSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_free_width(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			// Same numeric read and float narrowing as the other float setters. Nothing checks for
			// negative or zero sizes here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.free_width = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index free_width on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_free_height(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CreateBackGround obj = (CreateBackGround)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.free_height = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index free_height on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Set once in the type initializer to typeof(CreateBackGround) and returned by GetClassType on
	/// every call.
	/// </summary>
	static Type classType = typeof(CreateBackGround);
}
