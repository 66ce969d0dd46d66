/// <summary>
/// Lua binding for SymeVo.ActionListener. Each callback reads its arguments from the Lua stack
/// and returns how many results it pushed back.
/// </summary>
public class SymeVo_ActionListenerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SymeVo.ActionListener), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Sound", Sound);
		L.RegFunction("WalkSound", WalkSound);
		L.RegFunction("RandAnimation", RandAnimation);
		L.RegFunction("Effect", Effect);
		L.RegFunction("BakeWeapon", BakeWeapon);
		L.RegFunction("fadeOutMeshRender", fadeOutMeshRender);
		L.RegFunction("Shake", Shake);
		L.RegFunction("GhostShadow", GhostShadow);
		L.RegFunction("BlurMotion", BlurMotion);
		L.RegFunction("Trail", Trail);
		L.RegFunction("CutStringEffect", CutStringEffect);
		L.RegFunction("GetAttachPoint", GetAttachPoint);
		L.RegFunction("Dead", Dead);
		L.RegFunction("Update", Update);
		L.RegFunction("GetClassType", GetClassType);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("isDead", get_isDead, set_isDead);
		L.RegVar("Guid", get_Guid, set_Guid);
		L.RegVar("NoShake", get_NoShake, set_NoShake);
		L.RegVar("mTypeID", get_mTypeID, set_mTypeID);
		L.RegVar("cutRe", get_cutRe, set_cutRe);
		L.RegVar("attachPoint", get_attachPoint, set_attachPoint);
		L.EndClass();
	}

	/// <summary>
	/// Answers Lua's GetClassType with the cached `classType` field rather than calling typeof each
	/// time. The callback does not look at the stack, so it pushes the same Type whether or not an
	/// instance is passed, and it always reports one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// `Sound` forwards one string from Lua to the listener. The arity check expects two slots
	/// because a Lua method call `listener:Sound(name)` puts the instance in slot 1 and the string
	/// in slot 2. A missing or extra argument, a slot 1 that is not an ActionListener, or a
	/// non-string slot 2 each throws. The catch turns it into a Lua error through toluaL_exception,
	/// so no managed exception escapes into native code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Sound(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Sound(arg0);
			// The C# method returns void, so nothing is pushed and Lua sees no return values.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as Sound: the instance in slot 1 and one checked string in slot 2, no result
	/// pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WalkSound(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WalkSound(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-slot pattern as Sound. The string is handed unchanged to the listener's
	/// RandAnimation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RandAnimation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RandAnimation(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance plus one string, forwarded to Effect, with no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Effect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Effect(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance plus one string, forwarded to BakeWeapon. Any failure inside BakeWeapon is reported
	/// to Lua through the same catch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BakeWeapon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.BakeWeapon(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the string-taking callbacks, the second slot must hold a UnityEngine.Material. It is
	/// checked with CheckUnityObject rather than CheckString.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int fadeOutMeshRender(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			UnityEngine.Material arg0 = (UnityEngine.Material)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Material));
			// The returned enumerator is pushed back as the single result. Nothing in this
			// callback advances it, so stepping through it is left to whoever receives it in Lua.
			System.Collections.IEnumerator o = obj.fadeOutMeshRender(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance plus one string, forwarded to Shake, with no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Shake(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.Shake(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance plus one string, forwarded to GhostShadow, with no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GhostShadow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.GhostShadow(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance plus one string, forwarded to BlurMotion, with no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int BlurMotion(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.BlurMotion(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Trail takes no arguments besides the instance, so exactly one stack slot is required.
	/// Passing any argument fails the count check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Trail(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			obj.Trail();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three slots are required: the instance, a string in slot 2 and a character buffer read from
	/// slot 3 by CheckCharBuffer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CutStringEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			char[] arg1 = LuaInterface.ToLua.CheckCharBuffer(L, 3);
			// The string array produced by the listener is pushed as one result. Lua receives a
			// single value, not one value per array element.
			string[] o = obj.CutStringEffect(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Looks up a Transform by the string in slot 2 and pushes whatever GetAttachPoint returns as
	/// the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAttachPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Transform o = obj.GetAttachPoint(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dead, like Trail, takes only the instance. It pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dead(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			obj.Dead();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exposes the listener's Update to Lua as an ordinary callable, with the instance as the only
	/// slot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.ActionListener));
			obj.Update();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the `__eq` metamethod, so Lua's `==` on two ActionListener values comes here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are fetched with ToObject and cast, without a CheckObject type test.
			// An operand that is not a UnityEngine.Object fails the cast and ends in the catch as
			// a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Because both sides are typed as UnityEngine.Object, Unity's overloaded `==` is used
			// rather than plain reference equality. A destroyed object therefore compares equal to
			// null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for the isDead field, called when Lua reads `listener.isDead`. `o` is declared
	/// outside the try so the catch can check it. If slot 1 yields no object, the cast gives null,
	/// reading the field throws, and the error names the field ("attempt to index isDead on a nil
	/// value"). Any other failure keeps its own exception message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDead(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			bool ret = obj.isDead;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isDead on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same getter pattern. The Guid field is a double, so it crosses to Lua as a plain number with
	/// lua_pushnumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Guid(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			double ret = obj.Guid;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Guid on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same getter pattern for the boolean NoShake, pushed as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_NoShake(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			bool ret = obj.NoShake;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index NoShake on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// mTypeID is an int, so it is pushed with lua_pushinteger rather than as a floating-point
	/// number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mTypeID(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			int ret = obj.mTypeID;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mTypeID on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The dictionary is handed to Lua through the generic PushObject rather than being converted
	/// entry by entry into a Lua table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cutRe(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			System.Collections.Generic.Dictionary<string, string[]> ret = obj.cutRe;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cutRe on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same as the cutRe getter, but for the dictionary of attach-point Transforms keyed by string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_attachPoint(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			System.Collections.Generic.Dictionary<string, UnityEngine.Transform> ret = obj.attachPoint;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index attachPoint on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for isDead, called on a Lua assignment such as `listener.isDead = true`. The new
	/// value sits in slot 2. luaL_checkboolean raises a Lua error when that slot is not a boolean.
	/// The catch uses the same nil-instance message scheme as the getters, and nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isDead(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isDead = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isDead on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Guid setter. The value in slot 2 must be a Lua number, and luaL_checknumber raises
	/// otherwise.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Guid(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Guid = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Guid on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for NoShake. Slot 2 must be a boolean, for the same reason as in set_isDead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_NoShake(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.NoShake = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index NoShake on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// mTypeID setter. The number is read as a floating-point value and then narrowed to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mTypeID(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			// The explicit cast truncates toward zero: 3.9 becomes 3 and -2.7 becomes -2. This
			// cast is unchecked, so a number outside the int range does not raise here and yields
			// an unspecified value.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.mTypeID = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mTypeID on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the cutRe dictionary as a whole. Individual entries are not merged into the
	/// existing dictionary.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cutRe(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			// CheckObject requires slot 2 to hold an object of exactly this generic dictionary
			// type and raises otherwise. The cast after it then cannot fail.
			System.Collections.Generic.Dictionary<string, string[]> arg0 = (System.Collections.Generic.Dictionary<string, string[]>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, string[]>));
			obj.cutRe = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index cutRe on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the attachPoint dictionary as a whole, using the same CheckObject type test as
	/// set_cutRe, here for Dictionary&lt;string, Transform&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_attachPoint(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymeVo.ActionListener obj = (SymeVo.ActionListener)o;
			System.Collections.Generic.Dictionary<string, UnityEngine.Transform> arg0 = (System.Collections.Generic.Dictionary<string, UnityEngine.Transform>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.Transform>));
			obj.attachPoint = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index attachPoint on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Type cached once when the class is initialised. It is the value GetClassType pushes to Lua.
	/// </summary>
	static System.Type classType = typeof(SymeVo.ActionListener);
}
