/// <summary>
/// Lua binding for SymeVo.LuaButton. Every callback follows the ToLua C-function rule: read
/// arguments from the Lua stack at index 1 and up, push any results, and return how many values
/// were pushed.
/// </summary>
public class SymeVo_LuaButtonWrap
{
	/// <summary>
	/// One static delegate slot for each registered callback, fifty-nine in all, each used by
	/// exactly one registration in Register. A slot is filled the first time Register runs and
	/// reused after that. Because the LuaCSFunction instances stay reachable from static fields,
	/// the garbage collector cannot reclaim a delegate whose function pointer native Lua still
	/// holds.
	/// </summary>
	static LuaInterface.LuaCSFunction fir;
	static LuaInterface.LuaCSFunction fis;
	static LuaInterface.LuaCSFunction fit;
	static LuaInterface.LuaCSFunction fiu;
	static LuaInterface.LuaCSFunction fiv;
	static LuaInterface.LuaCSFunction fiw;
	static LuaInterface.LuaCSFunction fix;
	static LuaInterface.LuaCSFunction fiy;
	static LuaInterface.LuaCSFunction fiz;
	static LuaInterface.LuaCSFunction fja;
	static LuaInterface.LuaCSFunction fjb;
	static LuaInterface.LuaCSFunction fjc;
	static LuaInterface.LuaCSFunction fjd;
	static LuaInterface.LuaCSFunction fje;
	static LuaInterface.LuaCSFunction fjf;
	static LuaInterface.LuaCSFunction fjg;
	static LuaInterface.LuaCSFunction fjh;
	static LuaInterface.LuaCSFunction fji;
	static LuaInterface.LuaCSFunction fjj;
	static LuaInterface.LuaCSFunction fjk;
	static LuaInterface.LuaCSFunction fjl;
	static LuaInterface.LuaCSFunction fjm;
	static LuaInterface.LuaCSFunction fjn;
	static LuaInterface.LuaCSFunction fjo;
	static LuaInterface.LuaCSFunction fjp;
	static LuaInterface.LuaCSFunction fjq;
	static LuaInterface.LuaCSFunction fjr;
	static LuaInterface.LuaCSFunction fjs;
	static LuaInterface.LuaCSFunction fjt;
	static LuaInterface.LuaCSFunction fju;
	static LuaInterface.LuaCSFunction fjv;
	static LuaInterface.LuaCSFunction fjw;
	static LuaInterface.LuaCSFunction fjx;
	static LuaInterface.LuaCSFunction fjy;
	static LuaInterface.LuaCSFunction fjz;
	static LuaInterface.LuaCSFunction fka;
	static LuaInterface.LuaCSFunction fkb;
	static LuaInterface.LuaCSFunction fkc;
	static LuaInterface.LuaCSFunction fkd;
	static LuaInterface.LuaCSFunction fke;
	static LuaInterface.LuaCSFunction fkf;
	static LuaInterface.LuaCSFunction fkg;
	static LuaInterface.LuaCSFunction fkh;
	static LuaInterface.LuaCSFunction fki;
	static LuaInterface.LuaCSFunction fkj;
	static LuaInterface.LuaCSFunction fkk;
	static LuaInterface.LuaCSFunction fkl;
	static LuaInterface.LuaCSFunction fkm;
	static LuaInterface.LuaCSFunction fkn;
	static LuaInterface.LuaCSFunction fko;
	static LuaInterface.LuaCSFunction fkp;
	static LuaInterface.LuaCSFunction fkq;
	static LuaInterface.LuaCSFunction fkr;
	static LuaInterface.LuaCSFunction fks;
	static LuaInterface.LuaCSFunction fkt;
	static LuaInterface.LuaCSFunction fku;
	static LuaInterface.LuaCSFunction fkv;
	static LuaInterface.LuaCSFunction fkw;
	static LuaInterface.LuaCSFunction fkx;

    /// <summary>
    /// Builds the Lua class table for SymeVo.LuaButton: 12 methods, the __eq and __tostring
    /// metamethods, 22 getter/setter property pairs and the VoidDelegate constructor. Every
    /// registration must sit between BeginClass and EndClass, because the LuaState attaches each
    /// RegFunction and RegVar call to the class that is currently open. Calling Register again
    /// reuses the cached delegates instead of allocating new ones.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // The second argument names UnityEngine.UI.Button as the base type, so this Lua class is
        // built as a child of the Button binding rather than as a standalone class.
        L.BeginClass(typeof(SymeVo.LuaButton), typeof(UnityEngine.UI.Button), null);
        // Every registration uses the same expression: if the cache field already holds a
        // delegate, that delegate is passed; otherwise a new one is created, stored in the field
        // and passed, all in one step. On the first Register call fir is null, so a delegate for
        // SetCD is made and kept. On any later call the stored fir is handed over unchanged.
        L.RegFunction("SetCD", null != fir ? fir : (fir = new LuaInterface.LuaCSFunction(SetCD)));
        L.RegFunction("ClearClick", null != fis ? fis : (fis = new LuaInterface.LuaCSFunction(ClearClick)));
        L.RegFunction("SetLongPressMethod", null != fit ? fit : (fit = new LuaInterface.LuaCSFunction(SetLongPressMethod)));
        L.RegFunction("OnPointerDown", null != fiu ? fiu : (fiu = new LuaInterface.LuaCSFunction(OnPointerDown)));
        L.RegFunction("OnPointerUp", null != fiv ? fiv : (fiv = new LuaInterface.LuaCSFunction(OnPointerUp)));
        L.RegFunction("OnPointerExit", null != fiw ? fiw : (fiw = new LuaInterface.LuaCSFunction(OnPointerExit)));
        L.RegFunction("OnPointerClick", null != fix ? fix : (fix = new LuaInterface.LuaCSFunction(OnPointerClick)));
        L.RegFunction("SetSelected", null != fiy ? fiy : (fiy = new LuaInterface.LuaCSFunction(SetSelected)));
        L.RegFunction("SetUnSelected", null != fiz ? fiz : (fiz = new LuaInterface.LuaCSFunction(SetUnSelected)));
        L.RegFunction("SetSelectedGraphic", null != fja ? fja : (fja = new LuaInterface.LuaCSFunction(SetSelectedGraphic)));
        L.RegFunction("SetTweenScaleEnable", null != fjb ? fjb : (fjb = new LuaInterface.LuaCSFunction(SetTweenScaleEnable)));
        L.RegFunction("GetClassType", null != fjc ? fjc : (fjc = new LuaInterface.LuaCSFunction(GetClassType)));
        // "__eq" is the Lua equality metamethod, so a Lua comparison a == b on these objects runs
        // op_Equality below instead of Lua's raw identity test.
        L.RegFunction("__eq", null != fjd ? fjd : (fjd = new LuaInterface.LuaCSFunction(op_Equality)));
        // "__tostring" lets tostring(button) and print produce text through the shared
        // ToLua.op_ToString helper; no wrapper of its own exists in this class.
        L.RegFunction("__tostring", null != fje ? fje : (fje = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString)));
        // RegVar registers a property from a getter and then a setter. Reading btn.m_CD in Lua
        // calls get_m_CD with the object at index 1. Writing btn.m_CD = v calls set_m_CD with the
        // object at index 1 and v at index 2. Each property therefore uses two consecutive cache
        // fields, getter first.
        L.RegVar("m_CD", null != fjf ? fjf : (fjf = new LuaInterface.LuaCSFunction(get_m_CD)), null != fjg ? fjg : (fjg = new LuaInterface.LuaCSFunction(set_m_CD)));
        L.RegVar("m_tweenScale", null != fjh ? fjh : (fjh = new LuaInterface.LuaCSFunction(get_m_tweenScale)), null != fji ? fji : (fji = new LuaInterface.LuaCSFunction(set_m_tweenScale)));
        L.RegVar("m_tweenTime", null != fjj ? fjj : (fjj = new LuaInterface.LuaCSFunction(get_m_tweenTime)), null != fjk ? fjk : (fjk = new LuaInterface.LuaCSFunction(set_m_tweenTime)));
        L.RegVar("scaleflag", null != fjl ? fjl : (fjl = new LuaInterface.LuaCSFunction(get_scaleflag)), null != fjm ? fjm : (fjm = new LuaInterface.LuaCSFunction(set_scaleflag)));
        L.RegVar("normal_image", null != fjn ? fjn : (fjn = new LuaInterface.LuaCSFunction(get_normal_image)), null != fjo ? fjo : (fjo = new LuaInterface.LuaCSFunction(set_normal_image)));
        L.RegVar("press_image", null != fjp ? fjp : (fjp = new LuaInterface.LuaCSFunction(get_press_image)), null != fjq ? fjq : (fjq = new LuaInterface.LuaCSFunction(set_press_image)));
        L.RegVar("AudioDelegate", null != fjr ? fjr : (fjr = new LuaInterface.LuaCSFunction(get_AudioDelegate)), null != fjs ? fjs : (fjs = new LuaInterface.LuaCSFunction(set_AudioDelegate)));
        // onClick is stored as a C# delegate, while m_OnClickFunc further down holds a raw
        // LuaFunction. The two properties are separate fields of the button, and setting one
        // leaves the other untouched.
        L.RegVar("onClick", null != fjt ? fjt : (fjt = new LuaInterface.LuaCSFunction(get_onClick)), null != fju ? fju : (fju = new LuaInterface.LuaCSFunction(set_onClick)));
        L.RegVar("myEventData", null != fjv ? fjv : (fjv = new LuaInterface.LuaCSFunction(get_myEventData)), null != fjw ? fjw : (fjw = new LuaInterface.LuaCSFunction(set_myEventData)));
        L.RegVar("m_timeLastClicked", null != fjx ? fjx : (fjx = new LuaInterface.LuaCSFunction(get_m_timeLastClicked)), null != fjy ? fjy : (fjy = new LuaInterface.LuaCSFunction(set_m_timeLastClicked)));
        L.RegVar("isGroup", null != fjz ? fjz : (fjz = new LuaInterface.LuaCSFunction(get_isGroup)), null != fka ? fka : (fka = new LuaInterface.LuaCSFunction(set_isGroup)));
        L.RegVar("parentList", null != fkb ? fkb : (fkb = new LuaInterface.LuaCSFunction(get_parentList)), null != fkc ? fkc : (fkc = new LuaInterface.LuaCSFunction(set_parentList)));
        L.RegVar("m_openDoubleClick", null != fkd ? fkd : (fkd = new LuaInterface.LuaCSFunction(get_m_openDoubleClick)), null != fke ? fke : (fke = new LuaInterface.LuaCSFunction(set_m_openDoubleClick)));
        L.RegVar("m_doubleTime", null != fkf ? fkf : (fkf = new LuaInterface.LuaCSFunction(get_m_doubleTime)), null != fkg ? fkg : (fkg = new LuaInterface.LuaCSFunction(set_m_doubleTime)));
        L.RegVar("m_openLongClick", null != fkh ? fkh : (fkh = new LuaInterface.LuaCSFunction(get_m_openLongClick)), null != fki ? fki : (fki = new LuaInterface.LuaCSFunction(set_m_openLongClick)));
        L.RegVar("m_isPointerDown", null != fkj ? fkj : (fkj = new LuaInterface.LuaCSFunction(get_m_isPointerDown)), null != fkk ? fkk : (fkk = new LuaInterface.LuaCSFunction(set_m_isPointerDown)));
        L.RegVar("longPressCount", null != fkl ? fkl : (fkl = new LuaInterface.LuaCSFunction(get_longPressCount)), null != fkm ? fkm : (fkm = new LuaInterface.LuaCSFunction(set_longPressCount)));
        L.RegVar("OpenClickCD", null != fkn ? fkn : (fkn = new LuaInterface.LuaCSFunction(get_OpenClickCD)), null != fko ? fko : (fko = new LuaInterface.LuaCSFunction(set_OpenClickCD)));
        L.RegVar("m_LuaTable", null != fkp ? fkp : (fkp = new LuaInterface.LuaCSFunction(get_m_LuaTable)), null != fkq ? fkq : (fkq = new LuaInterface.LuaCSFunction(set_m_LuaTable)));
        L.RegVar("m_OnClickFunc", null != fkr ? fkr : (fkr = new LuaInterface.LuaCSFunction(get_m_OnClickFunc)), null != fks ? fks : (fks = new LuaInterface.LuaCSFunction(set_m_OnClickFunc)));
        L.RegVar("m_OffClickFunc", null != fkt ? fkt : (fkt = new LuaInterface.LuaCSFunction(get_m_OffClickFunc)), null != fku ? fku : (fku = new LuaInterface.LuaCSFunction(set_m_OffClickFunc)));
        L.RegVar("m_OnDoubleClickFunc", null != fkv ? fkv : (fkv = new LuaInterface.LuaCSFunction(get_m_OnDoubleClickFunc)), null != fkw ? fkw : (fkw = new LuaInterface.LuaCSFunction(set_m_OnDoubleClickFunc)));
		// VoidDelegate is registered as a plain function, not a property. Lua calls it as a
		// constructor that turns a Lua function, optionally with a self table, into a
		// SymeVo.LuaButton.VoidDelegate.
		L.RegFunction("VoidDelegate", null != fkx ? fkx : (fkx = new LuaInterface.LuaCSFunction(SymeVo_LuaButton_VoidDelegate)));
        // Closes the class opened by BeginClass; after this, further RegFunction or RegVar calls
        // would no longer attach to SymeVo.LuaButton.
        L.EndClass();
    }

    /// <summary>
    /// Pushes the System.Type held in classType and reports one result. It reads no arguments at
    /// all, so whatever the caller passes, including nothing, is ignored.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        LuaInterface.ToLua.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Lua calls this as btn:SetCD(x), so the stack must hold exactly two values: the button as
    /// self and a number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetCD(System.IntPtr L)
    {
        try
        {
            // CheckArgsCount raises a Lua error for any count other than 2. Calling btn.SetCD(x)
            // with a dot instead of a colon passes only one value and fails here.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            // luaL_checknumber returns a double and raises a Lua error for a non-number. The cast
            // narrows it to float, so a value such as 0.1 is stored as the nearest
            // single-precision number.
            System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.SetCD(arg0);
            // The return value 0 tells Lua that nothing was pushed, so the Lua call yields no
            // results.
            return 0;
        }
        catch (System.Exception e)
        {
            // Any C# exception thrown by the checks or by the button itself is turned into a Lua
            // error by toluaL_exception instead of escaping across the native boundary. The int it
            // returns is passed straight back as this callback's result.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ClearClick(System.IntPtr L)
    {
        try
        {
            // ClearClick takes self and nothing else, so btn:ClearClick(1) fails the count check
            // rather than ignoring the extra value.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            obj.ClearClick();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetLongPressMethod(System.IntPtr L)
    {
        try
        {
            // Three values are required: self, a number and a boolean, in that order.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            // luaL_checkboolean insists on an actual boolean, so nil or 1 raises a Lua error here
            // instead of being treated as false or true by Lua truthiness.
            System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            // Both arguments are forwarded in stack order: the number at index 2 first, then the
            // boolean at index 3.
            obj.SetLongPressMethod(arg0, arg1);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnPointerDown(System.IntPtr L)
    {
        try
        {
            // Lets Lua push a pointer-down event into the button by hand. The second value must be
            // a PointerEventData object that was already handed to Lua, because CheckObject checks
            // its C# type.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
            // The event object is passed by reference, so any changes the button makes to it can
            // be seen by Lua code that still holds the same object.
            obj.OnPointerDown(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnPointerUp(System.IntPtr L)
    {
        try
        {
            // Same layout as OnPointerDown; the two checked values are the button and a
            // PointerEventData, and only the method called on the button differs.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
            obj.OnPointerUp(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnPointerExit(System.IntPtr L)
    {
        try
        {
            // Forwards a pointer-exit event. Argument checks match the other pointer wrappers:
            // exactly two values, with the C# type of each checked.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
            obj.OnPointerExit(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnPointerClick(System.IntPtr L)
    {
        try
        {
            // Forwards a click event with the same checks. Calling this from Lua invokes the
            // button's own OnPointerClick method directly, without going through the EventSystem.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
            obj.OnPointerClick(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetSelected(System.IntPtr L)
    {
        try
        {
            // SetSelected, SetUnSelected and SetSelectedGraphic each take only self and push
            // nothing, so all three follow the one-argument pattern used by ClearClick.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            obj.SetSelected();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetUnSelected(System.IntPtr L)
    {
        try
        {
            // Takes only self, like SetSelected. Any extra argument is rejected by the count
            // check.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            obj.SetUnSelected();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetSelectedGraphic(System.IntPtr L)
    {
        try
        {
            // Takes only self. The wrapper itself changes no state; all behaviour comes from the
            // button method.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            obj.SetSelectedGraphic();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetTweenScaleEnable(System.IntPtr L)
    {
        try
        {
            // Takes self and a boolean. As in SetLongPressMethod, the value must be a true Lua
            // boolean, not a value that is merely truthy.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)LuaInterface.ToLua.CheckObject(L, 1, typeof(SymeVo.LuaButton));
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.SetTweenScaleEnable(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            // Lua passes both operands of == here, so the count is always checked as 2.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // Unlike the method wrappers, this reads both operands with ToObject, which does no
            // type check. The cast to UnityEngine.Object then throws for any other C# type, and
            // that throw becomes a Lua error in the catch.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's overloaded == operator rather than plain reference
            // equality, so a button whose native object has been destroyed compares equal to null.
            bool o = arg0 == arg1;
            // Pushes exactly one boolean and returns 1 so Lua receives the comparison result.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_CD(System.IntPtr L)
    {
        // Property getters skip CheckArgsCount and read self with the unchecked ToObject. o is
        // declared outside the try so the catch can tell two failures apart. If o is still null,
        // index 1 was nil: reading obj.m_CD throws NullReferenceException, and the "attempt to
        // index m_CD on a nil value" text is used. If o is non-null but of the wrong type, the
        // cast throws and that exception's own message is reported.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            System.Single ret = obj.m_CD;
            // The float is widened to a double for Lua. Widening is exact, so a value written
            // through set_m_CD reads back as the same single-precision number.
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_CD on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_tweenScale(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Vector3 is a struct, so ret is a copy. Changing the pushed Lua value does not change
            // the button; the new value has to be assigned back through the m_tweenScale setter.
            UnityEngine.Vector3 ret = obj.m_tweenScale;
            // The typed Push overload for Vector3 is used here, not the generic object push used
            // for myEventData.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_tweenScale on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_tweenTime(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Reads the stored tween time and returns it as one Lua number, following the same
            // nil-object error path as the other getters.
            System.Single ret = obj.m_tweenTime;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_tweenTime on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_scaleflag(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Booleans are pushed with lua_pushboolean, so Lua gets true or false, never 0 or 1.
            System.Boolean ret = obj.scaleflag;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index scaleflag on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_normal_image(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Returns the Image component reference as stored. No null check is made here;
            // whatever is in the field is pushed as it is.
            UnityEngine.UI.Image ret = obj.normal_image;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index normal_image on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_press_image(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Same pattern as normal_image: a single Image reference is pushed and one result is
            // reported.
            UnityEngine.UI.Image ret = obj.press_image;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index press_image on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_AudioDelegate(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Hands the current delegate back to Lua as an object. That object can later be
            // assigned to this property again, taking the non-function branch of
            // set_AudioDelegate.
            SymeVo.LuaButton.VoidDelegate ret = obj.AudioDelegate;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AudioDelegate on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_onClick(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // The property type is EventTriggerListener.VoidDelegate. It is pushed as an object in
            // the same way as AudioDelegate.
            SymeVo.EventTriggerListener.VoidDelegate ret = obj.onClick;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_myEventData(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            UnityEngine.EventSystems.PointerEventData ret = obj.myEventData;
            // PointerEventData goes through the general PushObject path rather than a typed Push
            // overload. Lua receives a reference to the same event object, not a copy.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index myEventData on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_timeLastClicked(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Returns the stored click time as a Lua number. This getter only reads the value; the
            // matching setter lets Lua overwrite it directly.
            System.Single ret = obj.m_timeLastClicked;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_timeLastClicked on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_isGroup(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Pushes the group flag as a Lua boolean; the field is read as it stands.
            System.Boolean ret = obj.isGroup;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isGroup on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_parentList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Pushes the UIList reference stored on the button.
            SymeVo.UIList ret = obj.parentList;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index parentList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_openDoubleClick(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Pushes the double-click switch as a Lua boolean, with no check argument count check,
            // like all getters.
            System.Boolean ret = obj.m_openDoubleClick;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_openDoubleClick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_doubleTime(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Pushes m_doubleTime, widened from float to double.
            System.Single ret = obj.m_doubleTime;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_doubleTime on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_openLongClick(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Pushes the long-click switch; the nil-object message names m_openLongClick so Lua
            // errors point at the right property.
            System.Boolean ret = obj.m_openLongClick;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_openLongClick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_isPointerDown(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Pushes the pointer-down flag. The setter can change it from Lua, so its value is not
            // necessarily produced by real pointer events.
            System.Boolean ret = obj.m_isPointerDown;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_isPointerDown on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_longPressCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // longPressCount is a float field, so it reaches Lua as a plain number and may be
            // fractional.
            System.Single ret = obj.longPressCount;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index longPressCount on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_OpenClickCD(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Pushes OpenClickCD as a boolean. Despite the name, this is a separate flag from the
            // numeric m_CD value.
            System.Boolean ret = obj.OpenClickCD;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OpenClickCD on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_LuaTable(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Pushes the LuaTable reference held by the button. Lua receives the same table that
            // was stored, not a copy.
            LuaInterface.LuaTable ret = obj.m_LuaTable;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaTable on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_OnClickFunc(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Returns the stored LuaFunction to Lua. Because the property holds a raw LuaFunction,
            // Lua gets back the function itself rather than a delegate object.
            LuaInterface.LuaFunction ret = obj.m_OnClickFunc;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnClickFunc on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_OffClickFunc(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Same as m_OnClickFunc, for the m_OffClickFunc field.
            LuaInterface.LuaFunction ret = obj.m_OffClickFunc;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OffClickFunc on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_m_OnDoubleClickFunc(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Same as m_OnClickFunc, for the double-click function field.
            LuaInterface.LuaFunction ret = obj.m_OnDoubleClickFunc;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnDoubleClickFunc on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_CD(System.IntPtr L)
    {
        // Setters mirror the getters: self is read with the unchecked ToObject at index 1, and the
        // new value is checked at index 2. Nothing is pushed, so they return 0. A nil self
        // produces the "attempt to index ... on a nil value" text through the
        // NullReferenceException raised by the assignment.
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // A non-number raises a Lua error before the field is touched, so a failed assignment
            // leaves the old m_CD in place.
            System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_CD = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_CD on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_tweenScale(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // ToVector3 reads index 2 directly as a Vector3 value. The assignment then stores a
            // copy of that struct on the button.
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            obj.m_tweenScale = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_tweenScale on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_tweenTime(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Same number-to-float narrowing as set_m_CD, applied to m_tweenTime.
            System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_tweenTime = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_tweenTime on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_scaleflag(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Only a real boolean is accepted; writing btn.scaleflag = nil raises a Lua error
            // rather than clearing the flag.
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.scaleflag = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index scaleflag on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_normal_image(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // CheckUnityObject requires index 2 to hold a UnityEngine.UI.Image, so an unrelated
            // component raises a Lua error instead of being stored.
            UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Image));
            obj.normal_image = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index normal_image on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_press_image(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Same check as normal_image, applied to press_image.
            UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.UI.Image));
            obj.press_image = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index press_image on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_AudioDelegate(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Lua may assign either a plain Lua function or a delegate object that already exists
            // on the C# side. The Lua type tag at index 2 decides which branch is taken.
            SymeVo.LuaButton.VoidDelegate arg0 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			// Any value that is not a Lua function, including a delegate object previously read
			// back through the getter, goes through CheckObject. CheckObject demands the exact
			// delegate type SymeVo.LuaButton.VoidDelegate.
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (SymeVo.LuaButton.VoidDelegate)LuaInterface.ToLua.CheckObject(L, 2, typeof(SymeVo.LuaButton.VoidDelegate));
			}
			else
			{
				// A raw Lua function is first wrapped as a LuaFunction reference.
				// DelegateFactory.CreateDelegate then builds a VoidDelegate that calls back into
				// it. If the factory returned some other delegate type, the as-cast would leave
				// arg0 null.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaButton.VoidDelegate), func) as SymeVo.LuaButton.VoidDelegate;
			}
            
            // This is a plain assignment, not a combine. Assigning a new function replaces
            // whatever delegate was stored before.
            obj.AudioDelegate = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AudioDelegate on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_onClick(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Same two-branch conversion as set_AudioDelegate. The target type here is
            // EventTriggerListener.VoidDelegate, not LuaButton.VoidDelegate.
            SymeVo.EventTriggerListener.VoidDelegate arg0 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 2);
			
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // For a non-function value, CheckObject requires an
				 // EventTriggerListener.VoidDelegate. A delegate object of any other type raises a
				 // Lua error.
				 arg0 = (SymeVo.EventTriggerListener.VoidDelegate)LuaInterface.ToLua.CheckObject(L, 2, typeof(SymeVo.EventTriggerListener.VoidDelegate));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// A Lua function assigned to onClick is wrapped into a new delegate on every
				// assignment. Two assignments of the same Lua function therefore produce two
				// distinct delegate objects.
				arg0 = DelegateFactory.CreateDelegate(typeof(SymeVo.EventTriggerListener.VoidDelegate), func) as SymeVo.EventTriggerListener.VoidDelegate;
			}
            
            // Replaces the previous onClick handler rather than adding to it.
            obj.onClick = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onClick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_myEventData(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // The new event data must already be a PointerEventData object on the Lua side;
            // CheckObject rejects tables or other types.
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
            obj.myEventData = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index myEventData on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_timeLastClicked(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Lets Lua write the last-click time directly. The value goes through the usual
            // double-to-float narrowing.
            System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_timeLastClicked = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_timeLastClicked on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_isGroup(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Requires a real boolean; the group flag is then overwritten as given.
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.isGroup = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isGroup on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// parentList is type-checked as a SymeVo.UIList Unity object.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_parentList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // The checked UIList reference replaces the button's current parentList. The list
            // object itself is not modified here.
            SymeVo.UIList arg0 = (SymeVo.UIList)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(SymeVo.UIList));
            obj.parentList = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index parentList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_openDoubleClick(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Only a boolean is accepted for the double-click switch.
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.m_openDoubleClick = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_openDoubleClick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_doubleTime(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // The double-click interval is narrowed to float before it is stored.
            System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.m_doubleTime = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_doubleTime on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_openLongClick(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Overwrites the long-click switch. The wrapper does not call SetLongPressMethod, so
            // only this field changes.
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.m_openLongClick = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_openLongClick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_isPointerDown(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Lets Lua overwrite the pointer-down flag directly, independently of the
            // OnPointerDown and OnPointerUp wrappers above.
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.m_isPointerDown = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_isPointerDown on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_longPressCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Stores a new long-press count from any Lua number, narrowed to float; the wrapper
            // places no range limits on it.
            System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.longPressCount = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index longPressCount on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_OpenClickCD(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Requires a boolean for OpenClickCD; m_CD is left unchanged.
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.OpenClickCD = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OpenClickCD on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_LuaTable(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // CheckLuaTable requires a table at index 2. The button then keeps a C# LuaTable
            // reference to that same Lua table.
            LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
            obj.m_LuaTable = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_LuaTable on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_OnClickFunc(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // CheckLuaFunction requires a Lua function at index 2. Unlike set_onClick, no delegate
            // is built: the LuaFunction reference is stored as it is.
            LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
            obj.m_OnClickFunc = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnClickFunc on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_OffClickFunc(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Same as m_OnClickFunc: a function is required and stored as a LuaFunction reference.
            LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
            obj.m_OffClickFunc = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OffClickFunc on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_m_OnDoubleClickFunc(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            SymeVo.LuaButton obj = (SymeVo.LuaButton)o;
            // Stores the double-click callback as a raw LuaFunction reference, replacing any
            // previous one.
            LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
            obj.m_OnDoubleClickFunc = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_OnDoubleClickFunc on a nil value" : e.Message);
        }
    }

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SymeVo_LuaButton_VoidDelegate(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. Calling
			// LuaButton.VoidDelegate(fn) gives 1, and calling LuaButton.VoidDelegate(fn, tbl)
			// gives 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// The first argument must be a function in every case. With no arguments at all, this
			// check raises a Lua error before the count is examined.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// With only the function, the delegate simply calls it. Any other count takes the else
			// branch, so three or more arguments still build a bound delegate and the extras are
			// ignored.
			if (count == 1)
			{
			     System.Delegate d = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaButton.VoidDelegate), func);
			     LuaInterface.ToLua.Push(L, d);
			}
			else
			{
			     // The second argument must be a table. It is passed to the factory as self, so
			     // the resulting delegate binds the Lua function to that table.
			     LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
			     System.Delegate d = DelegateFactory.CreateDelegate(typeof(SymeVo.LuaButton.VoidDelegate), func, self);
			     LuaInterface.ToLua.Push(L, d);
			}  
			// Both branches push exactly one delegate, so the result count is 1 on every
			// successful path.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
    /// <summary>
    /// Set by the static initializer before any static member of this class is first used, so
    /// GetClassType never sees it null.
    /// </summary>
    static System.Type classType = typeof(SymeVo.LuaButton);
}
