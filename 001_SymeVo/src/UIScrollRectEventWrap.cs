/*
 * Exposes the UIScrollRectEvent component to Lua scripts through ToLua bindings. Register builds
 * the Lua class table, mapping each Lua-visible name to one static callback here. Each callback
 * reads its arguments off the Lua stack, with the component itself at index 1, and calls the
 * matching member. It returns how many values it pushed back. Any C# exception is turned into a
 * Lua error instead of escaping across the native boundary.
 */
using System;
using LuaInterface;

public class UIScrollRectEventWrap
{
	public static void Register(LuaState L)
	{
		// Naming ScrollRect as the base type lets lookups that miss here fall through to the
		// ScrollRect bindings. Every RegFunction and RegVar call must sit between BeginClass and
		// EndClass so it lands in this class table.
		L.BeginClass(typeof(UIScrollRectEvent), typeof(UnityEngine.UI.ScrollRect));
		L.RegFunction("TriggerValueChanged", TriggerValueChanged);
		L.RegFunction("CaluateScrollSpace", CaluateScrollSpace);
		L.RegFunction("SetCurrNormalizedPosition", SetCurrNormalizedPosition);
		L.RegFunction("SetHorImage", SetHorImage);
		L.RegFunction("SetBottomImage", SetBottomImage);
		L.RegFunction("SetBottomImageDown", SetBottomImageDown);
		L.RegFunction("SetTopImageDown", SetTopImageDown);
		L.RegFunction("GetClassType", GetClassType);
		// Registered as the __eq metamethod, so Lua's == on two of these userdata runs op_Equality
		// instead of comparing raw references.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("TopImageGO", get_TopImageGO, set_TopImageGO);
		L.RegVar("bottomImageGO", get_bottomImageGO, set_bottomImageGO);
		L.RegVar("scrollSpace", get_scrollSpace, set_scrollSpace);
		L.RegVar("luafuc", get_luafuc, set_luafuc);
		L.EndClass();
	}

	/// <summary>
	/// Cached type object handed back to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(UIScrollRectEvent);

	/// <summary>
	/// MonoPInvokeCallback lets these static methods be passed to native Lua as function pointers
	/// on ahead-of-time compiled platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		ToLua.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerValueChanged(IntPtr L)
	{
		try
		{
			// A call from Lua with colon syntax passes the component as argument 1, so a method
			// with no parameters expects exactly one argument; any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			UIScrollRectEvent obj = (UIScrollRectEvent)ToLua.CheckObject(L, 1, typeof(UIScrollRectEvent));
			obj.TriggerValueChanged();
			// Returning 0 tells Lua the call yields no results.
			return 0;
		}
		catch (Exception e)
		{
			// Converts the exception into a Lua error so it does not unwind through native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CaluateScrollSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollRectEvent obj = (UIScrollRectEvent)ToLua.CheckObject(L, 1, typeof(UIScrollRectEvent));
			// luaL_checknumber raises a Lua error for a non-number and returns a double, so the
			// cast to float can drop precision.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.CaluateScrollSpace(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurrNormalizedPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollRectEvent obj = (UIScrollRectEvent)ToLua.CheckObject(L, 1, typeof(UIScrollRectEvent));
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCurrNormalizedPosition(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHorImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIScrollRectEvent obj = (UIScrollRectEvent)ToLua.CheckObject(L, 1, typeof(UIScrollRectEvent));
			obj.SetHorImage();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBottomImage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIScrollRectEvent obj = (UIScrollRectEvent)ToLua.CheckObject(L, 1, typeof(UIScrollRectEvent));
			obj.SetBottomImage();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBottomImageDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIScrollRectEvent obj = (UIScrollRectEvent)ToLua.CheckObject(L, 1, typeof(UIScrollRectEvent));
			obj.SetBottomImageDown();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTopImageDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UIScrollRectEvent obj = (UIScrollRectEvent)ToLua.CheckObject(L, 1, typeof(UIScrollRectEvent));
			obj.SetTopImageDown();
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
			// Both sides are typed as UnityEngine.Object so Unity's overloaded == is used; a
			// destroyed component then compares equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// One result, the boolean pushed just above.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TopImageGO(IntPtr L)
	{
		// Set to null before the try so the catch can tell whether argument 1 was nil.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			// A nil argument gives a null reference here, so the next line throws and the catch
			// reports it as indexing a nil value.
			UIScrollRectEvent self = (UIScrollRectEvent)obj;
			UnityEngine.GameObject ret = self.TopImageGO;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When obj stayed null, the generic exception text is replaced with a message in Lua's
			// own wording for indexing nil.
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TopImageGO on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bottomImageGO(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIScrollRectEvent self = (UIScrollRectEvent)obj;
			UnityEngine.GameObject ret = self.bottomImageGO;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index bottomImageGO on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollSpace(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIScrollRectEvent self = (UIScrollRectEvent)obj;
			float ret = self.scrollSpace;
			// scrollSpace is a float, so it goes back to Lua as a plain number instead of through
			// ToLua.Push.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index scrollSpace on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luafuc(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIScrollRectEvent self = (UIScrollRectEvent)obj;
			LuaFunction ret = self.luafuc;
			// The stored LuaFunction is pushed back as a callable Lua value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index luafuc on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TopImageGO(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIScrollRectEvent self = (UIScrollRectEvent)obj;
			// CheckUnityObject raises a Lua error if argument 2 is not a GameObject, and the field
			// is left unchanged.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.TopImageGO = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TopImageGO on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bottomImageGO(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIScrollRectEvent self = (UIScrollRectEvent)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.bottomImageGO = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index bottomImageGO on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollSpace(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIScrollRectEvent self = (UIScrollRectEvent)obj;
			// Non-numeric input raises a Lua error before scrollSpace is assigned.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			self.scrollSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index scrollSpace on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luafuc(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UIScrollRectEvent self = (UIScrollRectEvent)obj;
			// Argument 2 must be a Lua function, and the wrapper reference it returns is what the
			// component stores.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			self.luafuc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index luafuc on a nil value" : e.Message);
		}
	}
}
