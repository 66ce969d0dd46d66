public static partial class DelegateFactory {
    /// <summary>
    /// Turns a Lua function into a System.Action&lt;NetworkPacket&gt;. The return type is
    /// System.Delegate, so callers cast it back to the action type before they subscribe or invoke
    /// it. There are three outcomes. A null func gives an action that does nothing. flag false
    /// binds Call on a wrapper that holds only func. flag true binds CallWithSelf on a wrapper that
    /// also holds self. For example, func=f, self=t, flag=false yields an action on Call, and t is
    /// never stored.
    /// </summary>
    public static System.Delegate System_Action_SymeVo_Net_NetworkPacket(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        // A null func returns before self or flag is read. So func=null with flag=true still
        // yields the empty action rather than an error, and the caller always gets a delegate it
        // can invoke without a null check.
        if (func == null) { 
            return (System.Action<SymeVo.Net.NetworkPacket>)delegate (SymeVo.Net.NetworkPacket param0) {
    return ;
            };
        }
        // Only flag picks the wrapper shape; self is not tested here. flag=true with a null self
        // still takes the CallWithSelf path and passes null to the two-argument constructor.
        if (!flag) {
            DelegateFactory.System_Action_SymeVo_Net_NetworkPacket_Event target = new DelegateFactory.System_Action_SymeVo_Net_NetworkPacket_Event(func);
            // Binding the instance method target.Call makes the wrapper the delegate's Target. The
            // wrapper, and the Lua function it holds, stays referenced for as long as the returned
            // delegate is held.
            System.Action<SymeVo.Net.NetworkPacket> result = new System.Action<SymeVo.Net.NetworkPacket>(target.Call);
            // Copies the MethodInfo of the bound Call onto the wrapper. This must come after the
            // delegate is built, because the value is read from result.Method.
            target.method = result.Method;
            return result;
        }
        else {
            // Same steps as the branch above, except that the two-argument constructor keeps self
            // alongside func, and CallWithSelf is bound instead of Call.
            DelegateFactory.System_Action_SymeVo_Net_NetworkPacket_Event target = new DelegateFactory.System_Action_SymeVo_Net_NetworkPacket_Event(func, self);
            System.Action<SymeVo.Net.NetworkPacket> result = new System.Action<SymeVo.Net.NetworkPacket>(target.CallWithSelf);
            // In this branch result.Method is CallWithSelf, so the recorded MethodInfo differs
            // between the two branches for the same wrapper type.
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The same three-way build for System.Action&lt;uint, LuaStringBuffer&gt;. A null func gives
    /// an empty two-argument action, flag false binds Call on a func-only wrapper, and flag true
    /// binds CallWithSelf on a wrapper that also keeps self.
    /// </summary>
    public static System.Delegate System_Action_uint_LuaStringBuffer(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        // The empty action takes the uint and the LuaStringBuffer and ignores both, so invoking it
        // has no effect.
        if (func == null) { 
            return (System.Action<uint,LuaStringBuffer>)delegate (uint param0, LuaStringBuffer param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_uint_LuaStringBuffer_Event target = new DelegateFactory.System_Action_uint_LuaStringBuffer_Event(func);
            System.Action<uint,LuaStringBuffer> result = new System.Action<uint,LuaStringBuffer>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_uint_LuaStringBuffer_Event target = new DelegateFactory.System_Action_uint_LuaStringBuffer_Event(func, self);
            // As in every factory here, the wrapper type matches the delegate's signature, so
            // CallWithSelf can be bound directly without an adapter lambda.
            System.Action<uint,LuaStringBuffer> result = new System.Action<uint,LuaStringBuffer>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds an EventTriggerListener.VoidDelegate, a callback taking one GameObject. A null func
    /// gets a delegate that ignores the GameObject. Otherwise flag decides whether Call (func only)
    /// or CallWithSelf (func plus self) is bound.
    /// </summary>
    public static System.Delegate SymeVo_EventTriggerListener_VoidDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (SymeVo.EventTriggerListener.VoidDelegate)delegate (UnityEngine.GameObject param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.SymeVo_EventTriggerListener_VoidDelegate_Event target = new DelegateFactory.SymeVo_EventTriggerListener_VoidDelegate_Event(func);
            SymeVo.EventTriggerListener.VoidDelegate result = new SymeVo.EventTriggerListener.VoidDelegate(target.Call);
            // Records the MethodInfo of Call on the wrapper after the delegate exists, in the same
            // order as every other factory in this class.
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.SymeVo_EventTriggerListener_VoidDelegate_Event target = new DelegateFactory.SymeVo_EventTriggerListener_VoidDelegate_Event(func, self);
            SymeVo.EventTriggerListener.VoidDelegate result = new SymeVo.EventTriggerListener.VoidDelegate(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds an EventTriggerListener.VoidDelegate2, whose callback takes a GameObject and a bool.
    /// The steps match the one-argument factory above: an empty delegate for a null func, then Call
    /// or CallWithSelf depending on flag.
    /// </summary>
    public static System.Delegate SymeVo_EventTriggerListener_VoidDelegate2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (SymeVo.EventTriggerListener.VoidDelegate2)delegate (UnityEngine.GameObject param0,System.Boolean param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.SymeVo_EventTriggerListener_VoidDelegate2_Event target = new DelegateFactory.SymeVo_EventTriggerListener_VoidDelegate2_Event(func);
            SymeVo.EventTriggerListener.VoidDelegate2 result = new SymeVo.EventTriggerListener.VoidDelegate2(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.SymeVo_EventTriggerListener_VoidDelegate2_Event target = new DelegateFactory.SymeVo_EventTriggerListener_VoidDelegate2_Event(func, self);
            // self is only kept in the flag=true branch. A Lua caller that needs self supplied has
            // to pass flag=true, or the table is dropped.
            SymeVo.EventTriggerListener.VoidDelegate2 result = new SymeVo.EventTriggerListener.VoidDelegate2(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds EventTriggerListener2.VoidDelegate. Its signature (one GameObject) matches
    /// EventTriggerListener.VoidDelegate, but the two delegate types are distinct and cannot be
    /// assigned to each other. That is why it has its own factory and its own wrapper class.
    /// </summary>
    public static System.Delegate SymeVo_EventTriggerListener2_VoidDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (SymeVo.EventTriggerListener2.VoidDelegate)delegate (UnityEngine.GameObject param0) {
    return ;
            };
        }
        if (!flag) {
            // Uses the wrapper class named for EventTriggerListener2, not the one built for the
            // EventTriggerListener delegate above.
            DelegateFactory.SymeVo_EventTriggerListener2_VoidDelegate_Event target = new DelegateFactory.SymeVo_EventTriggerListener2_VoidDelegate_Event(func);
            SymeVo.EventTriggerListener2.VoidDelegate result = new SymeVo.EventTriggerListener2.VoidDelegate(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.SymeVo_EventTriggerListener2_VoidDelegate_Event target = new DelegateFactory.SymeVo_EventTriggerListener2_VoidDelegate_Event(func, self);
            SymeVo.EventTriggerListener2.VoidDelegate result = new SymeVo.EventTriggerListener2.VoidDelegate(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds EventTriggerListener2.DelegateWithParams, whose callback receives a GameObject and a
    /// LuaTable. A null func gets a delegate that ignores both arguments; otherwise flag chooses
    /// Call or CallWithSelf.
    /// </summary>
    public static System.Delegate SymeVo_EventTriggerListener2_DelegateWithParams(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (SymeVo.EventTriggerListener2.DelegateWithParams)delegate (UnityEngine.GameObject param0,LuaInterface.LuaTable param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.SymeVo_EventTriggerListener2_DelegateWithParams_Event target = new DelegateFactory.SymeVo_EventTriggerListener2_DelegateWithParams_Event(func);
            SymeVo.EventTriggerListener2.DelegateWithParams result = new SymeVo.EventTriggerListener2.DelegateWithParams(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            // The self table kept here is separate from the LuaTable argument the delegate
            // receives on each call. One is fixed at creation, the other arrives per invocation.
            DelegateFactory.SymeVo_EventTriggerListener2_DelegateWithParams_Event target = new DelegateFactory.SymeVo_EventTriggerListener2_DelegateWithParams_Event(func, self);
            SymeVo.EventTriggerListener2.DelegateWithParams result = new SymeVo.EventTriggerListener2.DelegateWithParams(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds DestroyCallBack.DestroyDelegate, a callback taking a string and a GameObject. It
    /// follows the same null/flag split: an empty delegate for a null func, a func-only wrapper on
    /// Call, or a func-plus-self wrapper on CallWithSelf.
    /// </summary>
    public static System.Delegate SymeVo_DestroyCallBack_DestroyDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (SymeVo.DestroyCallBack.DestroyDelegate)delegate (System.String param0,UnityEngine.GameObject param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.SymeVo_DestroyCallBack_DestroyDelegate_Event target = new DelegateFactory.SymeVo_DestroyCallBack_DestroyDelegate_Event(func);
            SymeVo.DestroyCallBack.DestroyDelegate result = new SymeVo.DestroyCallBack.DestroyDelegate(target.Call);
            // The MethodInfo stored here belongs to the wrapper's Call, not to the Lua function,
            // because result.Method reflects the bound C# method.
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.SymeVo_DestroyCallBack_DestroyDelegate_Event target = new DelegateFactory.SymeVo_DestroyCallBack_DestroyDelegate_Event(func, self);
            SymeVo.DestroyCallBack.DestroyDelegate result = new SymeVo.DestroyCallBack.DestroyDelegate(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds InputField.OnValidateInput from a Lua function. It is the only factory in this class
    /// whose delegate returns a value: the char that InputField should insert for the typed
    /// character at the given index in the given text.
    /// </summary>
    public static System.Delegate UnityEngine_UI_InputField_OnValidateInput(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.UI.InputField.OnValidateInput)delegate (System.String param0,System.Int32 param1,System.Char param2) {
    // With no Lua function, every character is mapped to '\0'. InputField drops a '\0' result, so
    // a field wired to this empty delegate accepts no typed input.
    return '\0';
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event target = new DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event(func);
            UnityEngine.UI.InputField.OnValidateInput result = new UnityEngine.UI.InputField.OnValidateInput(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event target = new DelegateFactory.UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
            // With flag=true the char returned to InputField comes from CallWithSelf, so the Lua
            // side is responsible for returning the character to insert.
            UnityEngine.UI.InputField.OnValidateInput result = new UnityEngine.UI.InputField.OnValidateInput(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds Application.AdvertisingIdentifierCallback, which takes a string, a bool and a string.
    /// A null func yields a delegate that ignores all three. Otherwise Call or CallWithSelf is
    /// bound according to flag.
    /// </summary>
    public static System.Delegate UnityEngine_Application_AdvertisingIdentifierCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.Application.AdvertisingIdentifierCallback)delegate (System.String param0,System.Boolean param1,System.String param2) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new DelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            UnityEngine.Application.AdvertisingIdentifierCallback result = new UnityEngine.Application.AdvertisingIdentifierCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new DelegateFactory.UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
            UnityEngine.Application.AdvertisingIdentifierCallback result = new UnityEngine.Application.AdvertisingIdentifierCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds Application.LogCallback, whose arguments are two strings and a LogType. A null func
    /// gives a handler that discards every log entry. Otherwise the wrapper's Call or CallWithSelf
    /// receives all three values.
    /// </summary>
    public static System.Delegate UnityEngine_Application_LogCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.Application.LogCallback)delegate (System.String param0,System.String param1,UnityEngine.LogType param2) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_Application_LogCallback_Event target = new DelegateFactory.UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback result = new UnityEngine.Application.LogCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            // As in all branches here, a new wrapper is allocated per call. Two requests for the
            // same Lua function produce two distinct delegates, which are not equal for removal
            // from an event.
            DelegateFactory.UnityEngine_Application_LogCallback_Event target = new DelegateFactory.UnityEngine_Application_LogCallback_Event(func, self);
            UnityEngine.Application.LogCallback result = new UnityEngine.Application.LogCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds the parameterless LuaButton.VoidDelegate. A null func yields a delegate that returns
    /// immediately. Otherwise Call or CallWithSelf is bound according to flag.
    /// </summary>
    public static System.Delegate SymeVo_LuaButton_VoidDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (SymeVo.LuaButton.VoidDelegate)delegate () {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.SymeVo_LuaButton_VoidDelegate_Event target = new DelegateFactory.SymeVo_LuaButton_VoidDelegate_Event(func);
            SymeVo.LuaButton.VoidDelegate result = new SymeVo.LuaButton.VoidDelegate(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.SymeVo_LuaButton_VoidDelegate_Event target = new DelegateFactory.SymeVo_LuaButton_VoidDelegate_Event(func, self);
            SymeVo.LuaButton.VoidDelegate result = new SymeVo.LuaButton.VoidDelegate(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds LuaToggle.VoidDelegate, also parameterless, with the same null/flag split. It is a
    /// separate factory because LuaToggle.VoidDelegate and LuaButton.VoidDelegate are distinct
    /// delegate types despite the identical signature.
    /// </summary>
    public static System.Delegate SymeVo_LuaToggle_VoidDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (SymeVo.LuaToggle.VoidDelegate)delegate () {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.SymeVo_LuaToggle_VoidDelegate_Event target = new DelegateFactory.SymeVo_LuaToggle_VoidDelegate_Event(func);
            SymeVo.LuaToggle.VoidDelegate result = new SymeVo.LuaToggle.VoidDelegate(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.SymeVo_LuaToggle_VoidDelegate_Event target = new DelegateFactory.SymeVo_LuaToggle_VoidDelegate_Event(func, self);
            SymeVo.LuaToggle.VoidDelegate result = new SymeVo.LuaToggle.VoidDelegate(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds AudioClip.PCMReaderCallback, which receives a float array of samples. A null func
    /// gets a delegate that returns without touching the array. Otherwise the array is passed to
    /// Call or CallWithSelf.
    /// </summary>
    public static System.Delegate UnityEngine_AudioClip_PCMReaderCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.AudioClip.PCMReaderCallback)delegate (System.Single[] param0) {
    // The array is left exactly as it was handed in, so whatever the caller had in the buffer
    // remains.
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event target = new DelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            UnityEngine.AudioClip.PCMReaderCallback result = new UnityEngine.AudioClip.PCMReaderCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event target = new DelegateFactory.UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
            UnityEngine.AudioClip.PCMReaderCallback result = new UnityEngine.AudioClip.PCMReaderCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds AudioClip.PCMSetPositionCallback, which receives the new int position. A null func
    /// ignores it; otherwise flag selects Call or CallWithSelf.
    /// </summary>
    public static System.Delegate UnityEngine_AudioClip_PCMSetPositionCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.AudioClip.PCMSetPositionCallback)delegate (System.Int32 param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new DelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
            UnityEngine.AudioClip.PCMSetPositionCallback result = new UnityEngine.AudioClip.PCMSetPositionCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new DelegateFactory.UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
            UnityEngine.AudioClip.PCMSetPositionCallback result = new UnityEngine.AudioClip.PCMSetPositionCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds the parameterless BlurEffect.BlurCallBack. It yields an empty delegate for a null
    /// func, else binds Call on a func-only wrapper or CallWithSelf on a func-plus-self wrapper.
    /// </summary>
    public static System.Delegate BlurEffect_BlurCallBack(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (BlurEffect.BlurCallBack)delegate () {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.BlurEffect_BlurCallBack_Event target = new DelegateFactory.BlurEffect_BlurCallBack_Event(func);
            BlurEffect.BlurCallBack result = new BlurEffect.BlurCallBack(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.BlurEffect_BlurCallBack_Event target = new DelegateFactory.BlurEffect_BlurCallBack_Event(func, self);
            BlurEffect.BlurCallBack result = new BlurEffect.BlurCallBack(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds UnityAction&lt;Scene, LoadSceneMode&gt;, the shape Unity uses for a scene-loaded
    /// callback. A null func yields a delegate that ignores the scene and mode. Otherwise flag
    /// picks Call or CallWithSelf.
    /// </summary>
    public static System.Delegate UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode>)delegate (UnityEngine.SceneManagement.Scene param0,UnityEngine.SceneManagement.LoadSceneMode param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode> result = new UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode> result = new UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.LoadSceneMode>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds UnityAction&lt;Scene&gt; with a single Scene argument. It follows the same three-way
    /// choice between an empty delegate, Call on a func-only wrapper, and CallWithSelf on a wrapper
    /// that keeps self.
    /// </summary>
    public static System.Delegate UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>)delegate (UnityEngine.SceneManagement.Scene param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> result = new UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> result = new UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds UnityAction&lt;Scene, Scene&gt;, which receives two Scene values. The generic
    /// arguments differ from the Scene/LoadSceneMode factory, so each needs its own wrapper class
    /// and factory.
    /// </summary>
    public static System.Delegate UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>)delegate (UnityEngine.SceneManagement.Scene param0,UnityEngine.SceneManagement.Scene param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene> result = new UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene> result = new UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene,UnityEngine.SceneManagement.Scene>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds RectTransform.ReapplyDrivenProperties, which receives a RectTransform. A null func
    /// gives a delegate that ignores it; otherwise Call or CallWithSelf is bound according to flag.
    /// </summary>
    public static System.Delegate UnityEngine_RectTransform_ReapplyDrivenProperties(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.RectTransform.ReapplyDrivenProperties)delegate (UnityEngine.RectTransform param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
            UnityEngine.RectTransform.ReapplyDrivenProperties result = new UnityEngine.RectTransform.ReapplyDrivenProperties(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new DelegateFactory.UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
            UnityEngine.RectTransform.ReapplyDrivenProperties result = new UnityEngine.RectTransform.ReapplyDrivenProperties(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds the parameterless Canvas.WillRenderCanvases. A null func yields an empty delegate;
    /// otherwise flag chooses between binding Call and CallWithSelf.
    /// </summary>
    public static System.Delegate UnityEngine_Canvas_WillRenderCanvases(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.Canvas.WillRenderCanvases)delegate () {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_Canvas_WillRenderCanvases_Event target = new DelegateFactory.UnityEngine_Canvas_WillRenderCanvases_Event(func);
            UnityEngine.Canvas.WillRenderCanvases result = new UnityEngine.Canvas.WillRenderCanvases(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_Canvas_WillRenderCanvases_Event target = new DelegateFactory.UnityEngine_Canvas_WillRenderCanvases_Event(func, self);
            UnityEngine.Canvas.WillRenderCanvases result = new UnityEngine.Canvas.WillRenderCanvases(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds GridAndLoop.OnInitializeItem, whose callback receives a GameObject and two ints. A
    /// null func yields a delegate that ignores all three. Otherwise flag selects Call or
    /// CallWithSelf on a freshly made wrapper.
    /// </summary>
    public static System.Delegate GridAndLoop_OnInitializeItem(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (GridAndLoop.OnInitializeItem)delegate (UnityEngine.GameObject param0,System.Int32 param1,System.Int32 param2) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.GridAndLoop_OnInitializeItem_Event target = new DelegateFactory.GridAndLoop_OnInitializeItem_Event(func);
            GridAndLoop.OnInitializeItem result = new GridAndLoop.OnInitializeItem(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.GridAndLoop_OnInitializeItem_Event target = new DelegateFactory.GridAndLoop_OnInitializeItem_Event(func, self);
            GridAndLoop.OnInitializeItem result = new GridAndLoop.OnInitializeItem(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds ChatSDK.AudioLiveMsgEvent, which receives an AudioLiveMsg. It returns an empty
    /// delegate for a null func, and otherwise a delegate on Call (func only) or CallWithSelf (func
    /// and self).
    /// </summary>
    public static System.Delegate ChatSDK_AudioLiveMsgEvent(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (ChatSDK.AudioLiveMsgEvent)delegate (ChatSDK.AudioLiveMsg param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.ChatSDK_AudioLiveMsgEvent_Event target = new DelegateFactory.ChatSDK_AudioLiveMsgEvent_Event(func);
            ChatSDK.AudioLiveMsgEvent result = new ChatSDK.AudioLiveMsgEvent(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.ChatSDK_AudioLiveMsgEvent_Event target = new DelegateFactory.ChatSDK_AudioLiveMsgEvent_Event(func, self);
            ChatSDK.AudioLiveMsgEvent result = new ChatSDK.AudioLiveMsgEvent(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds ChatSDK.MessageEvent, whose callback takes an object and a Message. A null func gives
    /// a delegate ignoring both; otherwise flag picks Call or CallWithSelf.
    /// </summary>
    public static System.Delegate ChatSDK_MessageEvent(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (ChatSDK.MessageEvent)delegate (System.Object param0,ChatSDK.Message param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.ChatSDK_MessageEvent_Event target = new DelegateFactory.ChatSDK_MessageEvent_Event(func);
            ChatSDK.MessageEvent result = new ChatSDK.MessageEvent(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.ChatSDK_MessageEvent_Event target = new DelegateFactory.ChatSDK_MessageEvent_Event(func, self);
            ChatSDK.MessageEvent result = new ChatSDK.MessageEvent(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Builds a standard System.EventHandler taking a sender object and EventArgs. It uses the same
    /// three-way split: an empty handler for a null func, Call on a func-only wrapper for flag
    /// false, and CallWithSelf on a wrapper that also keeps self for flag true.
    /// </summary>
    public static System.Delegate System_EventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.EventHandler)delegate (System.Object param0,System.EventArgs param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_EventHandler_Event target = new DelegateFactory.System_EventHandler_Event(func);
            System.EventHandler result = new System.EventHandler(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            // For flag=true, the wrapper keeps self next to func. The stored MethodInfo is then
            // that of CallWithSelf, set just before the handler is returned.
            DelegateFactory.System_EventHandler_Event target = new DelegateFactory.System_EventHandler_Event(func, self);
            System.EventHandler result = new System.EventHandler(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }
}
