/*
 * Exposes the SequenceImage component to Lua scripts. Register declares the class with Image as
 * its base type, then binds static callbacks to Lua names: one instance method, a type query, the
 * __eq and __tostring metamethods, and a SpriteSequence property with a getter and a setter. Each
 * callback reads its arguments from the Lua stack at L, works on the component, pushes any result
 * and returns how many values it pushed. Exceptions are caught and passed to toluaL_exception
 * instead of escaping into native code.
 */
using System;

public class UnityEngine_UI_SequenceImageWrap
{
	/// <summary>
	/// Each delegate field is built on the first Register and reused after that. The static field
	/// keeps the delegate reachable while native code may still call it.
	/// </summary>
	private static LuaInterface.LuaCSFunction updateSpriteSequenceFunction;

	private static LuaInterface.LuaCSFunction getClassTypeFunction;

	private static LuaInterface.LuaCSFunction opEqualityFunction;

	private static LuaInterface.LuaCSFunction opToStringFunction;

	private static LuaInterface.LuaCSFunction getSpriteSequenceFunction;

	private static LuaInterface.LuaCSFunction setSpriteSequenceFunction;

	/// <summary>
	/// GetClassType pushes this value back to Lua.
	/// </summary>
	private static Type classType = typeof(UnityEngine.UI.SequenceImage);

	public UnityEngine_UI_SequenceImageWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call up to EndClass attaches to this class, so EndClass
		// must close the block after the last registration.
		L.BeginClass(typeof(UnityEngine.UI.SequenceImage), typeof(UnityEngine.UI.Image), null);
		LuaInterface.LuaState luaState = L;
		string name = "UpdateSpriteSequence";
		if (updateSpriteSequenceFunction == null)
		{
			updateSpriteSequenceFunction = new LuaInterface.LuaCSFunction(UpdateSpriteSequence);
		}
		luaState.RegFunction(name, updateSpriteSequenceFunction);
		LuaInterface.LuaState luaState2 = L;
		string name2 = "GetClassType";
		if (getClassTypeFunction == null)
		{
			getClassTypeFunction = new LuaInterface.LuaCSFunction(GetClassType);
		}
		luaState2.RegFunction(name2, getClassTypeFunction);
		LuaInterface.LuaState luaState3 = L;
		string name3 = "__eq";
		if (opEqualityFunction == null)
		{
			opEqualityFunction = new LuaInterface.LuaCSFunction(op_Equality);
		}
		luaState3.RegFunction(name3, opEqualityFunction);
		LuaInterface.LuaState luaState4 = L;
		string name4 = "__tostring";
		if (opToStringFunction == null)
		{
			opToStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString);
		}
		luaState4.RegFunction(name4, opToStringFunction);
		LuaInterface.LuaState luaState5 = L;
		string name5 = "SpriteSequence";
		if (getSpriteSequenceFunction == null)
		{
			getSpriteSequenceFunction = new LuaInterface.LuaCSFunction(get_SpriteSequence);
		}
		LuaInterface.LuaCSFunction get = getSpriteSequenceFunction;
		if (setSpriteSequenceFunction == null)
		{
			setSpriteSequenceFunction = new LuaInterface.LuaCSFunction(set_SpriteSequence);
		}
		// Registering both accessors means Lua reads of obj.SpriteSequence go to
		// get_SpriteSequence and assignments go to set_SpriteSequence.
		luaState5.RegVar(name5, get, setSpriteSequenceFunction);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Returns 1 because exactly one value, the Type, was pushed.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateSpriteSequence(IntPtr L)
	{
		try
		{
			// The single argument is the instance itself. The method returns 0 because it pushes
			// nothing.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.SequenceImage sequenceImage = (UnityEngine.UI.SequenceImage)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.UI.SequenceImage));
			sequenceImage.UpdateSpriteSequence();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does not type-check, so either operand may be nil. UnityEngine.Object's ==
			// operator then decides, so a destroyed object compares equal to nil.
			UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool b = x == y;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SpriteSequence(IntPtr L)
	{
		object result = null;
		try
		{
			// With a nil self, result stays null and the cast gives null. Reading the property
			// then throws, and the catch reports the nil-index message.
			result = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.SequenceImage sequenceImage = (UnityEngine.UI.SequenceImage)result;
			System.Collections.Generic.List<UnityEngine.Sprite> spriteSequence = sequenceImage.SpriteSequence;
			LuaInterface.ToLua.PushObject(L, spriteSequence);
			return 1;
		}
		catch (Exception e)
		{
			// If the instance was present, the exception's own message is passed on instead.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (result == null) ? "attempt to index SpriteSequence on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SpriteSequence(IntPtr L)
	{
		object result = null;
		try
		{
			result = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.UI.SequenceImage sequenceImage = (UnityEngine.UI.SequenceImage)result;
			// The value at stack index 2 must pass CheckObject as a List of Sprite before it is
			// assigned.
			System.Collections.Generic.List<UnityEngine.Sprite> list = (System.Collections.Generic.List<UnityEngine.Sprite>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Sprite>));
			sequenceImage.SpriteSequence = list;
			// Returns 0 because a setter pushes no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (result == null) ? "attempt to index SpriteSequence on a nil value" : e.Message);
		}
	}
}
