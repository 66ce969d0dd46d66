/*
 * Exposes the RichLinkText UI component to Lua scripts through ToLua bindings. Register declares
 * the class under Text as its base and publishes its instance methods, the equality and tostring
 * metamethods, its fields as getter and setter pairs, and a constructor for its OnHrefClick
 * delegate type. Every callback follows the same pattern: read and check arguments from the Lua
 * stack, call into the C# object, push any result, and return how many values were pushed.
 * Exceptions are caught inside each callback and turned into Lua errors by toluaL_exception, so
 * none escape into native Lua code. Register has to run before scripts refer to the class.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Holds only static callbacks plus one cache field per callback, and keeps no per-instance state
/// of its own.
/// </summary>
public class UnityEngine_UI_RichLinkTextWrap
{
	/// <summary>
	/// Each callback delegate is built once and stored here, so repeated Register calls reuse the
	/// same delegate and it stays reachable while Lua holds the function pointer.
	/// </summary>
	private static LuaCSFunction setVerticesDirtyFunc;
	private static LuaCSFunction onPointerClickFunc;
	private static LuaCSFunction addEmojiFunc;
	private static LuaCSFunction clearEmojiFunc;
	private static LuaCSFunction getClassTypeFunc;
	private static LuaCSFunction equalityFunc;
	private static LuaCSFunction toStringFunc;
	private static LuaCSFunction getImagesPoolFunc;
	private static LuaCSFunction setImagesPoolFunc;
	private static LuaCSFunction getAtlasFunc;
	private static LuaCSFunction setAtlasFunc;
	private static LuaCSFunction getSpriteNameFunc;
	private static LuaCSFunction setSpriteNameFunc;
	private static LuaCSFunction getImgFunc;
	private static LuaCSFunction setImgFunc;
	private static LuaCSFunction getEmojiInfoListFunc;
	private static LuaCSFunction setEmojiInfoListFunc;
	private static LuaCSFunction getUnderLineColorFunc;
	private static LuaCSFunction setUnderLineColorFunc;
	private static LuaCSFunction getUseHrefStrColorFunc;
	private static LuaCSFunction setUseHrefStrColorFunc;
	private static LuaCSFunction getOnHrefClickFunc;
	private static LuaCSFunction setOnHrefClickFunc;
	private static LuaCSFunction getHrefClickLuaFunc;
	private static LuaCSFunction setHrefClickLuaFunc;
	private static LuaCSFunction createOnHrefClickFunc;

	public static void Register(LuaState L)
	{
		// Passing Text as the base type lets Lua find inherited Text members through Text's own
		// binding when a name is not registered here.
		L.BeginClass(typeof(UnityEngine.UI.RichLinkText), typeof(UnityEngine.UI.Text), null);
		L.RegFunction("SetVerticesDirty", setVerticesDirtyFunc ?? (setVerticesDirtyFunc = SetVerticesDirty));
		L.RegFunction("OnPointerClick", onPointerClickFunc ?? (onPointerClickFunc = OnPointerClick));
		L.RegFunction("AddEmoji", addEmojiFunc ?? (addEmojiFunc = AddEmoji));
		L.RegFunction("ClearEmoji", clearEmojiFunc ?? (clearEmojiFunc = ClearEmoji));
		L.RegFunction("GetClassType", getClassTypeFunc ?? (getClassTypeFunc = GetClassType));
		// Lua invokes this metamethod when it compares two wrapped RichLinkText values with ==.
		L.RegFunction("__eq", equalityFunc ?? (equalityFunc = op_Equality));
		// Tostring is delegated to the shared ToLua helper rather than a class-specific one.
		L.RegFunction("__tostring", toStringFunc ?? (toStringFunc = ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter. A Lua read of the field runs get_, and a Lua
		// assignment runs set_.
		L.RegVar("m_ImagesPool", getImagesPoolFunc ?? (getImagesPoolFunc = get_m_ImagesPool), setImagesPoolFunc ?? (setImagesPoolFunc = set_m_ImagesPool));
		L.RegVar("atlas", getAtlasFunc ?? (getAtlasFunc = get_atlas), setAtlasFunc ?? (setAtlasFunc = set_atlas));
		L.RegVar("spriteName", getSpriteNameFunc ?? (getSpriteNameFunc = get_spriteName), setSpriteNameFunc ?? (setSpriteNameFunc = set_spriteName));
		L.RegVar("m_Img", getImgFunc ?? (getImgFunc = get_m_Img), setImgFunc ?? (setImgFunc = set_m_Img));
		L.RegVar("m_EmojiInfoList", getEmojiInfoListFunc ?? (getEmojiInfoListFunc = get_m_EmojiInfoList), setEmojiInfoListFunc ?? (setEmojiInfoListFunc = set_m_EmojiInfoList));
		L.RegVar("underLineColor", getUnderLineColorFunc ?? (getUnderLineColorFunc = get_underLineColor), setUnderLineColorFunc ?? (setUnderLineColorFunc = set_underLineColor));
		L.RegVar("m_bUseHrefStrColor", getUseHrefStrColorFunc ?? (getUseHrefStrColorFunc = get_m_bUseHrefStrColor), setUseHrefStrColorFunc ?? (setUseHrefStrColorFunc = set_m_bUseHrefStrColor));
		L.RegVar("m_OnHrefClick", getOnHrefClickFunc ?? (getOnHrefClickFunc = get_m_OnHrefClick), setOnHrefClickFunc ?? (setOnHrefClickFunc = set_m_OnHrefClick));
		L.RegVar("HrefClickLua", getHrefClickLuaFunc ?? (getHrefClickLuaFunc = get_HrefClickLua), setHrefClickLuaFunc ?? (setHrefClickLuaFunc = set_HrefClickLua));
		// Registered as a callable so scripts can build an OnHrefClick delegate from a Lua
		// function, optionally bound to a self table.
		L.RegFunction("OnHrefClick", createOnHrefClickFunc ?? (createOnHrefClickFunc = UnityEngine_UI_RichLinkText_OnHrefClick));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which AOT builds need
	/// for reverse P/Invoke.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type object itself, not an instance, and returns 1 because one value is left
		// on the stack.
		ToLua.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Static initializers run before the class is first used, so this field is set before
	/// GetClassType can read it even though it is declared after it.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.RichLinkText);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVerticesDirty(IntPtr L)
	{
		try
		{
			// Only self is expected. A wrong argument count raises an error that the catch turns
			// into a Lua error.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)ToLua.CheckObject(L, 1, typeof(UnityEngine.UI.RichLinkText));
			obj.SetVerticesDirty();
			return 0;
		}
		catch (Exception e)
		{
			// Converts the managed exception into a Lua error. The value returned here is handed
			// back to Lua as the callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		try
		{
			// Expects self plus the pointer event, in that order. Each is type-checked, and a
			// mismatch raises an error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)ToLua.CheckObject(L, 1, typeof(UnityEngine.UI.RichLinkText));
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEmoji(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)ToLua.CheckObject(L, 1, typeof(UnityEngine.UI.RichLinkText));
			// Converts the Lua value at stack index 2 into a Sprite array. Values of the wrong
			// type raise an error.
			UnityEngine.Sprite[] arg0 = ToLua.CheckObjectArray<UnityEngine.Sprite>(L, 2);
			obj.AddEmoji(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearEmoji(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)ToLua.CheckObject(L, 1, typeof(UnityEngine.UI.RichLinkText));
			obj.ClearEmoji();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Uses ToObject rather than a checked read, so a nil operand becomes null. A value
			// that is not a UnityEngine.Object fails the cast and is reported through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, so a destroyed object compares equal to null,
			// just as it does in C#.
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
	private static int get_m_ImagesPool(IntPtr L)
	{
		// Declared outside the try so the catch can see whether self was nil. For example, calling
		// `nil.m_ImagesPool` leaves o null, and the NullReferenceException is replaced by the
		// "attempt to index" message.
		object o = null;

		try
		{
			// Self is read without a type check. A wrong type fails the next cast, and o is then
			// non-null, so the exception's own message is reported.
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			List<UnityEngine.UI.SequenceImage> ret = obj.m_ImagesPool;
			// PushObject is used for the generic list because no typed Push overload is called for
			// this type.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_ImagesPool on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_atlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			string ret = obj.atlas;
			// The atlas string is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index atlas on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_spriteName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			string[] ret = obj.spriteName;
			// The string array goes to Lua through ToLua.Push's overload for string arrays.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index spriteName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_Img(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			UnityEngine.GameObject ret = obj.m_Img;
			// The GameObject is pushed through ToLua.Push.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_Img on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_EmojiInfoList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			List<UnityEngine.Sprite[]> ret = obj.m_EmojiInfoList;
			// The list of Sprite arrays is pushed through PushObject, like the images pool.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_EmojiInfoList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_underLineColor(IntPtr L)
	{
		try
		{
			// underLineColor is static on RichLinkText, so no instance is read. Any self argument
			// is ignored, and no nil-self message is possible.
			ToLua.PushValue(L, UnityEngine.UI.RichLinkText.underLineColor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_bUseHrefStrColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			bool ret = obj.m_bUseHrefStrColor;
			// The bool is pushed as a Lua boolean.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_bUseHrefStrColor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_OnHrefClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			UnityEngine.UI.RichLinkText.OnHrefClick ret = obj.m_OnHrefClick;
			// The delegate is pushed as a managed object. Lua does not receive the Lua function
			// that may have been used to create it.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnHrefClick on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HrefClickLua(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			LuaFunction ret = obj.HrefClickLua;
			// Pushes the stored LuaFunction reference back to Lua.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HrefClickLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_ImagesPool(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			// The setters read self at index 1 and the new value at index 2. The value is checked
			// against the field type, so a mismatch raises an error that the catch reports with
			// its own message.
			List<UnityEngine.UI.SequenceImage> arg0 = (List<UnityEngine.UI.SequenceImage>)ToLua.CheckObject(L, 2, typeof(List<UnityEngine.UI.SequenceImage>));
			obj.m_ImagesPool = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_ImagesPool on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_atlas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			// CheckString raises an error when the value at index 2 is not a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.atlas = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index atlas on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_spriteName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			// CheckStringArray converts the Lua value into a string array and raises an error on
			// other types.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.spriteName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index spriteName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_Img(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			// CheckUnityObject is used because GameObject derives from UnityEngine.Object.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.m_Img = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_Img on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_EmojiInfoList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			List<UnityEngine.Sprite[]> arg0 = (List<UnityEngine.Sprite[]>)ToLua.CheckObject(L, 2, typeof(List<UnityEngine.Sprite[]>));
			obj.m_EmojiInfoList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_EmojiInfoList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_underLineColor(IntPtr L)
	{
		try
		{
			// The colour is read from index 2 only. Index 1 is ignored because the field being set
			// is static.
			UnityEngine.Color32 arg0 = (UnityEngine.Color32)ToLua.CheckObject(L, 2, typeof(UnityEngine.Color32));
			UnityEngine.UI.RichLinkText.underLineColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_bUseHrefStrColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			// luaL_checkboolean raises a Lua error when the value is not a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_bUseHrefStrColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_bUseHrefStrColor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_OnHrefClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			UnityEngine.UI.RichLinkText.OnHrefClick arg0 = null;
			// A plain Lua function is wrapped into a new OnHrefClick delegate by DelegateFactory.
			// Any other value must already be a delegate of that type, such as one made by the
			// OnHrefClick constructor, or CheckObject raises an error.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (UnityEngine.UI.RichLinkText.OnHrefClick)ToLua.CheckObject(L, 2, typeof(UnityEngine.UI.RichLinkText.OnHrefClick));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.UI.RichLinkText.OnHrefClick), func) as UnityEngine.UI.RichLinkText.OnHrefClick;
			}

			// Assignment replaces any delegate already stored in the field rather than combining
			// with it.
			obj.m_OnHrefClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnHrefClick on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_HrefClickLua(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.UI.RichLinkText obj = (UnityEngine.UI.RichLinkText)o;
			// The value must be a Lua function, and it is stored as a LuaFunction rather than
			// wrapped in a delegate.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.HrefClickLua = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HrefClickLua on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnityEngine_UI_RichLinkText_OnHrefClick(IntPtr L)
	{
		try
		{
			// The argument count decides whether the delegate is bound to a self table.
			int count = LuaDLL.lua_gettop(L);

			// With one argument, the delegate calls the function directly. For example,
			// OnHrefClick(f) wraps f alone.
			if (count == 1)
			{
				LuaFunction func = ToLua.CheckLuaFunction(L, 1);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.UI.RichLinkText.OnHrefClick), func);
				ToLua.Push(L, arg0);
			}
			else
			{
				// Any other count takes this branch. Zero arguments fail the function check at
				// index 1, and arguments after index 2 are ignored. For example, OnHrefClick(f, t)
				// builds a delegate that calls f with t as self.
				LuaFunction func = ToLua.CheckLuaFunction(L, 1);
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UnityEngine.UI.RichLinkText.OnHrefClick), func, self);
				ToLua.Push(L, arg0);
			}

			// Both branches leave exactly one delegate on the stack.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
