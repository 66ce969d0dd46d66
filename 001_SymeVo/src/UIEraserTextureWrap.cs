/*
 * Exposes the UIEraserTexture component to Lua through tolua. Register declares it as a
 * MonoBehaviour subclass and binds two pointer-event methods, a type query, equality, string
 * conversion, and get/set pairs for four fields. Each callback reads its arguments from the Lua
 * stack, calls or reads the component, pushes any result and returns how many values it pushed.
 * Exceptions inside a callback become Lua errors instead of escaping into native code.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UIEraserTextureWrap
{
	/// <summary>
	/// These are cached callback delegates. Each one is created on the first Register call and then
	/// reused, and the static field keeps the delegate referenced while native Lua code may still
	/// call it.
	/// </summary>
	private static LuaCSFunction fva;
	private static LuaCSFunction fvb;
	private static LuaCSFunction fvc;
	private static LuaCSFunction fvd;
	private static LuaCSFunction fve;
	private static LuaCSFunction fvf;
	private static LuaCSFunction fvg;
	private static LuaCSFunction fvh;
	private static LuaCSFunction fvj;
	private static LuaCSFunction fvk;
	private static LuaCSFunction fvl;
	private static LuaCSFunction fvm;
	private static LuaCSFunction fvn;

	public UIEraserTextureWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// Every registration up to EndClass goes into this class table, so the calls must stay
		// between BeginClass and EndClass.
		L.BeginClass(typeof(UIEraserTexture), typeof(MonoBehaviour), null);
		L.RegFunction("OnPointerDown", fva ?? (fva = OnPointerDown));
		L.RegFunction("OnPointerUp", fvb ?? (fvb = OnPointerUp));
		L.RegFunction("GetClassType", fvc ?? (fvc = GetClassType));
		L.RegFunction("__eq", fvd ?? (fvd = op_Equality));
		L.RegFunction("__tostring", fve ?? (fve = ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so a Lua field read or assignment is routed to the
		// matching get_ or set_ callback below.
		L.RegVar("image", fvf ?? (fvf = get_image), fvg ?? (fvg = set_image));
		L.RegVar("brushScale", fvh ?? (fvh = get_brushScale), fvj ?? (fvj = set_brushScale));
		L.RegVar("m_OnDrawFinishFunc", fvk ?? (fvk = get_m_OnDrawFinishFunc), fvl ?? (fvl = set_m_OnDrawFinishFunc));
		L.RegVar("pnl", fvm ?? (fvm = get_pnl), fvn ?? (fvn = set_pnl));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType as the single result.
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		try
		{

			// Exactly two stack values are required: the component as self and the event data.
			// Calling it with a dot instead of a colon passes only one value and fails here.
			ToLua.CheckArgsCount(L, 2);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)ToLua.CheckObject(L, 1, typeof(UIEraserTexture));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			UIEraserTexture.OnPointerDown(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// Raises the exception as a Lua error instead of letting it cross into native code.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerUp(IntPtr L)
	{
		try
		{

			ToLua.CheckArgsCount(L, 2);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)ToLua.CheckObject(L, 1, typeof(UIEraserTexture));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			UIEraserTexture.OnPointerUp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{

			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes this
			// cast throw, and the catch handles it.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to null rather than only by reference.
			bool retVal = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, retVal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_image(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject is unchecked. A nil self gives null, which the cast accepts, so the field
			// read throws and the catch reports the nil-index message. A self of another type
			// fails the cast and reports that exception's message instead.
			o = ToLua.ToObject(L, 1);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)o;
			UnityEngine.UI.RawImage ret = UIEraserTexture.image;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index image on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_brushScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)o;
			int ret = UIEraserTexture.brushScale;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index brushScale on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_OnDrawFinishFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)o;
			LuaFunction ret = UIEraserTexture.m_OnDrawFinishFunc;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnDrawFinishFunc on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pnl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)o;
			UnityEngine.GameObject ret = UIEraserTexture.pnl;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pnl on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_image(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)o;
			// CheckUnityObject validates the second argument against RawImage before the field is
			// assigned.
			UnityEngine.UI.RawImage arg0 = (UnityEngine.UI.RawImage)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.RawImage));
			UIEraserTexture.image = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index image on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_brushScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)o;
			// luaL_checknumber raises a Lua error for a non-number. The cast to int truncates
			// toward zero, so 2.7 stores 2 and -1.5 stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UIEraserTexture.brushScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index brushScale on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_OnDrawFinishFunc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)o;
			// CheckLuaFunction requires the second argument to be a Lua function, and the
			// component then holds that reference.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			UIEraserTexture.m_OnDrawFinishFunc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnDrawFinishFunc on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pnl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIEraserTexture UIEraserTexture = (UIEraserTexture)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			UIEraserTexture.pnl = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index pnl on a nil value" : e.Message);
		}
	}

	static Type classType = typeof(UIEraserTexture);
}
