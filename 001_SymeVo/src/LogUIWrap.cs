/// <summary>
/// Exposes the LogUI MonoBehaviour to Lua through the LuaInterface binding layer. Lua scripts can
/// fetch its instance, call Show, Init and OnInitializeItemCallBack, compare two instances, and
/// read or write its public fields. Register must run against a LuaState to build the Lua-side
/// class; it hands each static callback below to the state under a Lua name. Each callback receives
/// only the raw Lua state pointer, reads its arguments from the Lua stack by position (with any
/// LogUI receiver in slot 1), and returns how many values it pushed back. Every callback except
/// GetClassType catches exceptions and passes them to toluaL_exception, so they do not unwind into
/// the native caller.
/// </summary>
public class LogUIWrap
{
	/// <summary>
	/// The function delegates are created once and held in static fields, so the same delegate
	/// objects stay referenced while the type is loaded. Register passes these fields rather than
	/// fresh method groups, so the native side keeps pointing at delegates the garbage collector
	/// cannot reclaim.
	/// </summary>
	static LuaInterface.LuaCSFunction _CGetInstance = GetInstance;
	static LuaInterface.LuaCSFunction _CShow = Show;
	static LuaInterface.LuaCSFunction _CInit = Init;
	static LuaInterface.LuaCSFunction _COnInitializeItemCallBack = OnInitializeItemCallBack;
	static LuaInterface.LuaCSFunction _CGetClassType = GetClassType;
	static LuaInterface.LuaCSFunction _Op_Equality = op_Equality;
	/// <summary>
	/// Unlike its neighbours, the tostring handler is not defined in this class; it reuses the
	/// library's shared op_ToString.
	/// </summary>
	static LuaInterface.LuaCSFunction _ToString = LuaInterface.ToLua.op_ToString;
	/// <summary>
	/// Getter delegates, one per exposed LogUI field; each is paired with the setter of the same
	/// field name further down.
	/// </summary>
	static LuaInterface.LuaCSFunction _get_mConentText = get_mConentText;
	static LuaInterface.LuaCSFunction _get_mPageText = get_mPageText;
	static LuaInterface.LuaCSFunction _get_mBtnMuLog = get_mBtnMuLog;
	static LuaInterface.LuaCSFunction _get_mLogTypeObject = get_mLogTypeObject;
	static LuaInterface.LuaCSFunction _get_mToggle1 = get_mToggle1;
	static LuaInterface.LuaCSFunction _get_mToggle2 = get_mToggle2;
	static LuaInterface.LuaCSFunction _get_mToggle3 = get_mToggle3;
	static LuaInterface.LuaCSFunction _get_mBtnLog = get_mBtnLog;
	static LuaInterface.LuaCSFunction _get_mBtnWarn = get_mBtnWarn;
	static LuaInterface.LuaCSFunction _get_mBtnError = get_mBtnError;
	static LuaInterface.LuaCSFunction _get_mBtnUserLog = get_mBtnUserLog;
	static LuaInterface.LuaCSFunction _get_mBtnClose = get_mBtnClose;
	static LuaInterface.LuaCSFunction _get_mFont1 = get_mFont1;
	static LuaInterface.LuaCSFunction _get_mFont2 = get_mFont2;
	static LuaInterface.LuaCSFunction _get_mSlider = get_mSlider;
	static LuaInterface.LuaCSFunction _get_mScrollRect = get_mScrollRect;
	static LuaInterface.LuaCSFunction _get_OnePageCount = get_OnePageCount;
	static LuaInterface.LuaCSFunction _get_mUniOutLog = get_mUniOutLog;
	static LuaInterface.LuaCSFunction _get_mGridAndLoop = get_mGridAndLoop;
	static LuaInterface.LuaCSFunction _get_mLoopScrollRect = get_mLoopScrollRect;
	static LuaInterface.LuaCSFunction _get_m_TemplateItem = get_m_TemplateItem;
	/// <summary>
	/// Setter delegates, matched by name with the getters above; Register joins each pair into one
	/// readable and writable Lua field.
	/// </summary>
	static LuaInterface.LuaCSFunction _set_mConentText = set_mConentText;
	static LuaInterface.LuaCSFunction _set_mPageText = set_mPageText;
	static LuaInterface.LuaCSFunction _set_mBtnMuLog = set_mBtnMuLog;
	static LuaInterface.LuaCSFunction _set_mLogTypeObject = set_mLogTypeObject;
	static LuaInterface.LuaCSFunction _set_mToggle1 = set_mToggle1;
	static LuaInterface.LuaCSFunction _set_mToggle2 = set_mToggle2;
	static LuaInterface.LuaCSFunction _set_mToggle3 = set_mToggle3;
	static LuaInterface.LuaCSFunction _set_mBtnLog = set_mBtnLog;
	static LuaInterface.LuaCSFunction _set_mBtnWarn = set_mBtnWarn;
	static LuaInterface.LuaCSFunction _set_mBtnError = set_mBtnError;
	static LuaInterface.LuaCSFunction _set_mBtnUserLog = set_mBtnUserLog;
	static LuaInterface.LuaCSFunction _set_mBtnClose = set_mBtnClose;
	static LuaInterface.LuaCSFunction _set_mFont1 = set_mFont1;
	static LuaInterface.LuaCSFunction _set_mFont2 = set_mFont2;
	static LuaInterface.LuaCSFunction _set_mSlider = set_mSlider;
	static LuaInterface.LuaCSFunction _set_mScrollRect = set_mScrollRect;
	static LuaInterface.LuaCSFunction _set_OnePageCount = set_OnePageCount;
	static LuaInterface.LuaCSFunction _set_mUniOutLog = set_mUniOutLog;
	static LuaInterface.LuaCSFunction _set_mGridAndLoop = set_mGridAndLoop;
	static LuaInterface.LuaCSFunction _set_mLoopScrollRect = set_mLoopScrollRect;
	static LuaInterface.LuaCSFunction _set_m_TemplateItem = set_m_TemplateItem;

	/// <summary>
	/// Cached type object that GetClassType pushes, so Lua code can obtain LogUI's System.Type.
	/// </summary>
	static System.Type classType = typeof(LogUI);

	/// <summary>
	/// Builds the Lua class for LogUI. BeginClass must come before every RegFunction and RegVar
	/// call, and EndClass must close the block, because the registrations in between attach to the
	/// class opened by BeginClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// LogUI is registered with MonoBehaviour as its base type; the third argument is passed as
		// null.
		L.BeginClass(typeof(LogUI), typeof(UnityEngine.MonoBehaviour), null);
		// Methods are registered under their C# names, so Lua calls them as LogUI.GetInstance() or
		// ui:Show().
		L.RegFunction("GetInstance", _CGetInstance);
		L.RegFunction("Show", _CShow);
		L.RegFunction("Init", _CInit);
		L.RegFunction("OnInitializeItemCallBack", _COnInitializeItemCallBack);
		L.RegFunction("GetClassType", _CGetClassType);
		// "__eq" and "__tostring" are Lua metamethod names, so these two entries make == and
		// tostring() on LogUI values run C# code instead of Lua's default handling of userdata.
		L.RegFunction("__eq", _Op_Equality);
		L.RegFunction("__tostring", _ToString);
		// Each RegVar binds one Lua field name to a getter and a setter, so reading ui.mConentText
		// in Lua runs get_mConentText and assigning to it runs set_mConentText. All 21 fields
		// registered here are both readable and writable.
		L.RegVar("mConentText", _get_mConentText, _set_mConentText);
		L.RegVar("mPageText", _get_mPageText, _set_mPageText);
		L.RegVar("mBtnMuLog", _get_mBtnMuLog, _set_mBtnMuLog);
		L.RegVar("mLogTypeObject", _get_mLogTypeObject, _set_mLogTypeObject);
		L.RegVar("mToggle1", _get_mToggle1, _set_mToggle1);
		L.RegVar("mToggle2", _get_mToggle2, _set_mToggle2);
		L.RegVar("mToggle3", _get_mToggle3, _set_mToggle3);
		L.RegVar("mBtnLog", _get_mBtnLog, _set_mBtnLog);
		L.RegVar("mBtnWarn", _get_mBtnWarn, _set_mBtnWarn);
		L.RegVar("mBtnError", _get_mBtnError, _set_mBtnError);
		L.RegVar("mBtnUserLog", _get_mBtnUserLog, _set_mBtnUserLog);
		L.RegVar("mBtnClose", _get_mBtnClose, _set_mBtnClose);
		L.RegVar("mFont1", _get_mFont1, _set_mFont1);
		L.RegVar("mFont2", _get_mFont2, _set_mFont2);
		L.RegVar("mSlider", _get_mSlider, _set_mSlider);
		L.RegVar("mScrollRect", _get_mScrollRect, _set_mScrollRect);
		// OnePageCount is the only registered field holding a plain number rather than an object;
		// its accessors move values as Lua numbers instead of object handles.
		L.RegVar("OnePageCount", _get_OnePageCount, _set_OnePageCount);
		L.RegVar("mUniOutLog", _get_mUniOutLog, _set_mUniOutLog);
		L.RegVar("mGridAndLoop", _get_mGridAndLoop, _set_mGridAndLoop);
		L.RegVar("mLoopScrollRect", _get_mLoopScrollRect, _set_mLoopScrollRect);
		L.RegVar("m_TemplateItem", _get_m_TemplateItem, _set_m_TemplateItem);
		// Closes the class opened by BeginClass; nothing after this line is attached to LogUI.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as callable from native code. Ahead-of-time compiled
	/// platforms such as IL2CPP require this for static methods handed to Lua as function pointers,
	/// and every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Reads no arguments and calls nothing that is expected to throw, hence no try block.
		// Returning 1 tells Lua that one value, the type, was pushed.
		LuaInterface.ToLua.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(System.IntPtr L)
	{
		try
		{
			// Exactly zero arguments are required. A colon call such as LogUI:GetInstance() passes
			// the class table as an extra argument, fails the count check and raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LogUI o = LogUI.GetInstance();
			// Whatever LogUI.GetInstance returns is pushed as is; the wrapper does not test it for
			// null.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error on this state; its int
			// result is returned so the method still has a return value on this path.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Show(System.IntPtr L)
	{
		try
		{
			// The single argument is the receiver, so Lua calls this as ui:Show(). The dot form
			// ui.Show() supplies no argument and fails the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when slot 1 is not a LogUI, so obj is known to be a
			// LogUI by the time Show runs.
			LogUI obj = (LogUI)LuaInterface.ToLua.CheckObject(L, 1, typeof(LogUI));
			obj.Show();
			// Returns 0 because Show gives nothing back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Same receiver-only shape as Show: ui:Init() passes exactly one argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LogUI obj = (LogUI)LuaInterface.ToLua.CheckObject(L, 1, typeof(LogUI));
			obj.Init();
			return 0;
		}
		catch (System.Exception e)
		{
			// Exceptions thrown inside LogUI.Init arrive here and reach Lua as an error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnInitializeItemCallBack(System.IntPtr L)
	{
		try
		{
			// Four stack slots are expected: the receiver, then the three arguments of
			// OnInitializeItemCallBack in order, as in ui:OnInitializeItemCallBack(go, a, b).
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LogUI obj = (LogUI)LuaInterface.ToLua.CheckObject(L, 1, typeof(LogUI));
			// CheckUnityObject requires slot 2 to hold a GameObject; any other type raises a Lua
			// error before the LogUI method runs.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			// luaL_checknumber raises a Lua error for a non-numeric argument. The cast to int then
			// truncates toward zero, so 4.9 becomes 4 and -2.5 becomes -2.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The second integer is read the same way from slot 4, with the same truncation.
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.OnInitializeItemCallBack(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Lua passes both operands of == to __eq, so exactly two arguments are expected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used rather than a checked read, so a nil operand becomes null instead
			// of raising an error. An operand that is not a UnityEngine.Object makes the cast
			// throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's overloaded ==. A LogUI whose underlying
			// object has been destroyed therefore compares equal to null, and two handles to the
			// same object compare equal.
			bool o = arg0 == arg1;
			// The result goes back as a Lua boolean, and the 1 below reports that single value.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mConentText(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can tell whether the receiver read from
		// slot 1 was nil.
		object o = null;

		try
		{
			// Every getter follows this shape: read the receiver from slot 1 without a type check,
			// cast it, read one field, push it and report one result. A nil receiver gives null
			// and the field access throws NullReferenceException; a receiver of another type makes
			// the cast throw InvalidCastException.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Text ret = obj.mConentText;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// With a nil receiver the error names the field being indexed; any other failure keeps
			// the exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mConentText on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mPageText(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Getters read only slot 1; any extra values on the stack are ignored.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Text ret = obj.mPageText;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPageText on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mBtnMuLog(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// The field is typed Toggle, so Lua receives a Toggle handle here.
			UnityEngine.UI.Toggle ret = obj.mBtnMuLog;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnMuLog on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mLogTypeObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// A GameObject, not a component, is pushed for this field.
			UnityEngine.GameObject ret = obj.mLogTypeObject;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLogTypeObject on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mToggle1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle ret = obj.mToggle1;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mToggle1 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mToggle2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle ret = obj.mToggle2;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mToggle2 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mToggle3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle ret = obj.mToggle3;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mToggle3 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mBtnLog(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// mBtnLog, mBtnWarn, mBtnError and mBtnUserLog are all Toggle fields and are read the
			// same way.
			UnityEngine.UI.Toggle ret = obj.mBtnLog;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnLog on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mBtnWarn(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle ret = obj.mBtnWarn;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnWarn on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mBtnError(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle ret = obj.mBtnError;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnError on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mBtnUserLog(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle ret = obj.mBtnUserLog;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnUserLog on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mBtnClose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// mBtnClose, mFont1 and mFont2 are Button fields.
			UnityEngine.UI.Button ret = obj.mBtnClose;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnClose on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mFont1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Button ret = obj.mFont1;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mFont1 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mFont2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Button ret = obj.mFont2;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mFont2 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mSlider(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// A Slider component is pushed here.
			UnityEngine.UI.Slider ret = obj.mSlider;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSlider on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mScrollRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// mScrollRect and mLoopScrollRect are both ScrollRect fields and are read
			// independently of each other.
			UnityEngine.UI.ScrollRect ret = obj.mScrollRect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mScrollRect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnePageCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			int ret = obj.OnePageCount;
			// An int is pushed with lua_pushinteger instead of ToLua.Push, so Lua sees a plain
			// number rather than an object handle.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnePageCount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mUniOutLog(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// UniOutLog and GridAndLoop values are pushed with ToLua.Push, like the other
			// object-typed fields.
			UniOutLog ret = obj.mUniOutLog;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mUniOutLog on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mGridAndLoop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			GridAndLoop ret = obj.mGridAndLoop;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mGridAndLoop on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mLoopScrollRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.ScrollRect ret = obj.mLoopScrollRect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLoopScrollRect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_m_TemplateItem(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// m_TemplateItem is a GameObject field, like mLogTypeObject.
			UnityEngine.GameObject ret = obj.m_TemplateItem;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_TemplateItem on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mConentText(System.IntPtr L)
	{
		// Setters mirror the getters: o is kept outside the try so a nil receiver produces the
		// same indexing message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// Slot 2 holds the new value and must be a Text. CheckUnityObject raises a Lua error
			// for any other type, and because that happens before the assignment, the field keeps
			// its old value.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Text));
			obj.mConentText = arg0;
			// Returns 0 because an assignment gives Lua nothing back.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mConentText on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mPageText(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// mPageText is checked against the same Text type as mConentText.
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Text));
			obj.mPageText = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPageText on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mBtnMuLog(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// Toggle-typed fields demand a Toggle in slot 2; a Button or other component is
			// rejected.
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.mBtnMuLog = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnMuLog on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mLogTypeObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// The same check applies here, with GameObject as the required type.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.mLogTypeObject = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLogTypeObject on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mToggle1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// The three numbered toggles and the four mBtn toggle fields below all use this
			// identical Toggle check.
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.mToggle1 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mToggle1 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mToggle2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.mToggle2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mToggle2 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mToggle3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.mToggle3 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mToggle3 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mBtnLog(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.mBtnLog = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnLog on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mBtnWarn(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.mBtnWarn = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnWarn on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mBtnError(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.mBtnError = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnError on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mBtnUserLog(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.mBtnUserLog = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnUserLog on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mBtnClose(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// mBtnClose, mFont1 and mFont2 accept only a Button in slot 2.
			UnityEngine.UI.Button arg0 = (UnityEngine.UI.Button)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Button));
			obj.mBtnClose = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mBtnClose on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mFont1(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Button arg0 = (UnityEngine.UI.Button)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Button));
			obj.mFont1 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mFont1 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mFont2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			UnityEngine.UI.Button arg0 = (UnityEngine.UI.Button)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Button));
			obj.mFont2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mFont2 on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mSlider(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// Only a Slider is accepted here.
			UnityEngine.UI.Slider arg0 = (UnityEngine.UI.Slider)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Slider));
			obj.mSlider = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSlider on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mScrollRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// A ScrollRect is required; the same check is used for mLoopScrollRect.
			UnityEngine.UI.ScrollRect arg0 = (UnityEngine.UI.ScrollRect)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.ScrollRect));
			obj.mScrollRect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mScrollRect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnePageCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// The new value is read as a Lua number and truncated toward zero by the int cast, so
			// assigning 12.8 stores 12. A non-number raises a Lua error before the field changes.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnePageCount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnePageCount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mUniOutLog(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// The value in slot 2 must be a UniOutLog; CheckUnityObject enforces this before the
			// assignment.
			UniOutLog arg0 = (UniOutLog)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UniOutLog));
			obj.mUniOutLog = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mUniOutLog on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mGridAndLoop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// The value in slot 2 must be a GridAndLoop.
			GridAndLoop arg0 = (GridAndLoop)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(GridAndLoop));
			obj.mGridAndLoop = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mGridAndLoop on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mLoopScrollRect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// Only a ScrollRect is accepted, the same as for mScrollRect.
			UnityEngine.UI.ScrollRect arg0 = (UnityEngine.UI.ScrollRect)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.ScrollRect));
			obj.mLoopScrollRect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLoopScrollRect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_TemplateItem(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			LogUI obj = (LogUI)o;
			// The replacement must be a GameObject, the same requirement as for mLogTypeObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.m_TemplateItem = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// As in the other setters, a nil receiver is reported by field name and any other
			// failure keeps its own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_TemplateItem on a nil value" : e.Message);
		}
	}
}
