/*
 * Wraps a Lua function, alone or with a Lua table passed as self, in a typed .NET delegate so
 * engine, tween, network and game code can call back into Lua. A factory method receives the
 * function, the table and a flag. A null function yields a do-nothing delegate that returns the
 * type's default. Otherwise the factory builds the matching _Event object and binds a new delegate
 * to that object's Call, or to CallWithSelf when the flag is set. Invoking the delegate forwards
 * its arguments to the Lua function, with self placed first in the CallWithSelf form, and
 * delegates that return a value convert the first Lua result through LuaResult.
 */
using System;
using LuaInterface;

/// <summary>
/// The part of the generated registry that the other parts name but do not hold: the factory signature
/// DelegateValue, the factories of Register's first 25 and last 6 entries, and one _Event class per registered
/// delegate type. An _Event object keeps the Lua function (and self) and its Call/CallWithSelf is the body of the
/// delegate; a result comes back from Lua as the first value, converted to the delegate's return type.
/// </summary>
public static partial class DelegateFactory
{
    /// <summary>
    /// All factories share this shape and return the delegate typed only as System.Delegate, so the
    /// caller casts it to the concrete type it asked for. self matters only when flag is true.
    /// </summary>
    public delegate System.Delegate DelegateValue(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Each call creates a fresh wrapper, so two calls with the same func return delegates with
    /// different targets that do not compare equal. Removing a handler from an event needs the very
    /// instance that was added.
    /// </summary>
    public static System.Delegate System_Action(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        // A null func yields a delegate that does nothing rather than null, so it can be invoked
        // or added to an event without a null check. No wrapper is created in this case.
        if (func == null) { 
            return (System.Action)delegate () {
    return ;
            };
        }
        // Without flag the delegate runs Call, which hands Lua only the delegate's own arguments.
        // self is not stored even if the caller passed one.
        if (!flag) {
            DelegateFactory.System_Action_Event target = new DelegateFactory.System_Action_Event(func);
            System.Action result = new System.Action(target.Call);
            // Stores the MethodInfo of the bound Call method on the wrapper, read from the
            // delegate just built, so the wrapper records which of its two methods the delegate
            // runs. The delegate must exist first for this value to be available.
            target.method = result.Method;
            return result;
        }
        else {
            // With flag the wrapper keeps self and the delegate runs CallWithSelf, which puts self
            // before the delegate's arguments. This matches a Lua function defined with colon
            // syntax.
            DelegateFactory.System_Action_Event target = new DelegateFactory.System_Action_Event(func, self);
            System.Action result = new System.Action(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// UnityAction takes no arguments and returns nothing, so the fallback and both wrapper methods
    /// call Lua with at most self.
    /// </summary>
    public static System.Delegate UnityEngine_Events_UnityAction(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.Events.UnityAction)delegate () {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_Events_UnityAction_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction result = new UnityEngine.Events.UnityAction(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_Events_UnityAction_Event target = new DelegateFactory.UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction result = new UnityEngine.Events.UnityAction(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback predicate answers false for every int. With a func, the answer is the Lua
    /// function's first result passed through LuaResult&lt;bool&gt;.
    /// </summary>
    public static System.Delegate System_Predicate_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Predicate<int>)delegate (System.Int32 param0) {
    return false;
            };
        }
        if (!flag) {
            DelegateFactory.System_Predicate_int_Event target = new DelegateFactory.System_Predicate_int_Event(func);
            System.Predicate<int> result = new System.Predicate<int>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Predicate_int_Event target = new DelegateFactory.System_Predicate_int_Event(func, self);
            System.Predicate<int> result = new System.Predicate<int>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Both branches forward the int unchanged. Whatever the Lua function returns is dropped,
    /// because the wrapper's methods are void.
    /// </summary>
    public static System.Delegate System_Action_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<int>)delegate (System.Int32 param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_int_Event target = new DelegateFactory.System_Action_int_Event(func);
            System.Action<int> result = new System.Action<int>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_int_Event target = new DelegateFactory.System_Action_int_Event(func, self);
            System.Action<int> result = new System.Action<int>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback comparison returns 0, reporting every pair as equal. With a func, LuaResult
    /// truncates the first Lua result to an int, so a result of -0.5 also counts as equal.
    /// </summary>
    public static System.Delegate System_Comparison_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Comparison<int>)delegate (System.Int32 param0,System.Int32 param1) {
    return 0;
            };
        }
        if (!flag) {
            DelegateFactory.System_Comparison_int_Event target = new DelegateFactory.System_Comparison_int_Event(func);
            System.Comparison<int> result = new System.Comparison<int>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Comparison_int_Event target = new DelegateFactory.System_Comparison_int_Event(func, self);
            System.Comparison<int> result = new System.Comparison<int>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback getter returns default(Quaternion), with all four components zero. That is not
    /// the identity rotation, whose w is 1.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>)delegate () {
    return default(UnityEngine.Quaternion);
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback setter discards every value it is given. With a func, each Quaternion goes to
    /// Lua as one argument, placed after self in the flag form.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>)delegate (UnityEngine.Quaternion param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback getter returns the zero vector. With a func, a Lua result that is neither a
    /// Vector2 nor IConvertible makes each get throw InvalidCastException from LuaResult.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)delegate () {
    return default(UnityEngine.Vector2);
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback setter ignores its Vector2. With a func, the value is forwarded unchanged and
    /// any Lua result is dropped.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)delegate (UnityEngine.Vector2 param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback getter returns Vector3 zero. A Lua function that returns nothing also reads as
    /// zero, since LuaResult gives default(T) for a missing result.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)delegate () {
    return default(UnityEngine.Vector3);
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback setter ignores its Vector3. Otherwise the value is passed to Lua as the only
    /// argument, or as the second after self.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)delegate (UnityEngine.Vector3 param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// default(Color) has every channel at zero, alpha included. So the fallback getter and a Lua
    /// function returning nothing both read as fully transparent black.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOGetter<UnityEngine.Color>)delegate () {
    return default(UnityEngine.Color);
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> result = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Color> result = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback setter ignores its Color. With a func the Color is forwarded as given.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOSetter<UnityEngine.Color>)delegate (UnityEngine.Color param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> result = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Color> result = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback getter returns 0f. With a func, a double from Lua is not truncated, because
    /// LuaResult leaves float out of its long step, so 0.75 stays 0.75.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOGetter_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOGetter<float>)delegate () {
    return 0;
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOGetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_float_Event(func);
            DG.Tweening.Core.DOGetter<float> result = new DG.Tweening.Core.DOGetter<float>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOGetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_float_Event(func, self);
            DG.Tweening.Core.DOGetter<float> result = new DG.Tweening.Core.DOGetter<float>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback setter drops the float. With a func, each value goes to Lua as a single
    /// argument and any Lua result is discarded.
    /// </summary>
    public static System.Delegate DG_Tweening_Core_DOSetter_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (DG.Tweening.Core.DOSetter<float>)delegate (System.Single param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.DG_Tweening_Core_DOSetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_float_Event(func);
            DG.Tweening.Core.DOSetter<float> result = new DG.Tweening.Core.DOSetter<float>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.DG_Tweening_Core_DOSetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_float_Event(func, self);
            DG.Tweening.Core.DOSetter<float> result = new DG.Tweening.Core.DOSetter<float>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback predicate returns false for every tween, so a search driven by it matches none.
    /// </summary>
    public static System.Delegate System_Predicate_DG_Tweening_Tween(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Predicate<DG.Tweening.Tween>)delegate (DG.Tweening.Tween param0) {
    return false;
            };
        }
        if (!flag) {
            DelegateFactory.System_Predicate_DG_Tweening_Tween_Event target = new DelegateFactory.System_Predicate_DG_Tweening_Tween_Event(func);
            System.Predicate<DG.Tweening.Tween> result = new System.Predicate<DG.Tweening.Tween>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Predicate_DG_Tweening_Tween_Event target = new DelegateFactory.System_Predicate_DG_Tweening_Tween_Event(func, self);
            System.Predicate<DG.Tweening.Tween> result = new System.Predicate<DG.Tweening.Tween>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback action ignores the tween. With a func, Lua receives the Tween object itself.
    /// </summary>
    public static System.Delegate System_Action_DG_Tweening_Tween(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<DG.Tweening.Tween>)delegate (DG.Tweening.Tween param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_DG_Tweening_Tween_Event target = new DelegateFactory.System_Action_DG_Tweening_Tween_Event(func);
            System.Action<DG.Tweening.Tween> result = new System.Action<DG.Tweening.Tween>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_DG_Tweening_Tween_Event target = new DelegateFactory.System_Action_DG_Tweening_Tween_Event(func, self);
            System.Action<DG.Tweening.Tween> result = new System.Action<DG.Tweening.Tween>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback comparison returns 0 for every pair of tweens. LuaResult truncates a Lua
    /// comparator's first result toward zero, so only results of magnitude 1 or more put two tweens
    /// in order.
    /// </summary>
    public static System.Delegate System_Comparison_DG_Tweening_Tween(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Comparison<DG.Tweening.Tween>)delegate (DG.Tweening.Tween param0,DG.Tweening.Tween param1) {
    return 0;
            };
        }
        if (!flag) {
            DelegateFactory.System_Comparison_DG_Tweening_Tween_Event target = new DelegateFactory.System_Comparison_DG_Tweening_Tween_Event(func);
            System.Comparison<DG.Tweening.Tween> result = new System.Comparison<DG.Tweening.Tween>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Comparison_DG_Tweening_Tween_Event target = new DelegateFactory.System_Comparison_DG_Tweening_Tween_Event(func, self);
            System.Comparison<DG.Tweening.Tween> result = new System.Comparison<DG.Tweening.Tween>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback ignores the Camera. The wrapper forwards it as the Lua function's only
    /// argument, or as the second after self.
    /// </summary>
    public static System.Delegate UnityEngine_Camera_CameraCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (UnityEngine.Camera.CameraCallback)delegate (UnityEngine.Camera param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.UnityEngine_Camera_CameraCallback_Event target = new DelegateFactory.UnityEngine_Camera_CameraCallback_Event(func);
            UnityEngine.Camera.CameraCallback result = new UnityEngine.Camera.CameraCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.UnityEngine_Camera_CameraCallback_Event target = new DelegateFactory.UnityEngine_Camera_CameraCallback_Event(func, self);
            UnityEngine.Camera.CameraCallback result = new UnityEngine.Camera.CameraCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// This delegate has no arguments and no result. The Lua function receives nothing, or self
    /// alone when flag is set.
    /// </summary>
    public static System.Delegate SymeVo_LuaSlider_VoidDelegate(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (SymeVo.LuaSlider.VoidDelegate)delegate () {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.SymeVo_LuaSlider_VoidDelegate_Event target = new DelegateFactory.SymeVo_LuaSlider_VoidDelegate_Event(func);
            SymeVo.LuaSlider.VoidDelegate result = new SymeVo.LuaSlider.VoidDelegate(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.SymeVo_LuaSlider_VoidDelegate_Event target = new DelegateFactory.SymeVo_LuaSlider_VoidDelegate_Event(func, self);
            SymeVo.LuaSlider.VoidDelegate result = new SymeVo.LuaSlider.VoidDelegate(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The object[] is the second argument of the Call, so it goes to Lua as a single value beside
    /// the loader. Both branches forward the two arguments in declaration order.
    /// </summary>
    public static System.Delegate System_Action_SymeVo_AsyncAssetloader_objects(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<SymeVo.AsyncAssetloader,object[]>)delegate (SymeVo.AsyncAssetloader param0,System.Object[] param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_SymeVo_AsyncAssetloader_objects_Event target = new DelegateFactory.System_Action_SymeVo_AsyncAssetloader_objects_Event(func);
            System.Action<SymeVo.AsyncAssetloader,object[]> result = new System.Action<SymeVo.AsyncAssetloader,object[]>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_SymeVo_AsyncAssetloader_objects_Event target = new DelegateFactory.System_Action_SymeVo_AsyncAssetloader_objects_Event(func, self);
            System.Action<SymeVo.AsyncAssetloader,object[]> result = new System.Action<SymeVo.AsyncAssetloader,object[]>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback ignores the loader. With a func, the loader is the only argument Lua receives
    /// besides self.
    /// </summary>
    public static System.Delegate System_Action_SymeVo_AsyncAssetloader(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<SymeVo.AsyncAssetloader>)delegate (SymeVo.AsyncAssetloader param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_SymeVo_AsyncAssetloader_Event target = new DelegateFactory.System_Action_SymeVo_AsyncAssetloader_Event(func);
            System.Action<SymeVo.AsyncAssetloader> result = new System.Action<SymeVo.AsyncAssetloader>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_SymeVo_AsyncAssetloader_Event target = new DelegateFactory.System_Action_SymeVo_AsyncAssetloader_Event(func, self);
            System.Action<SymeVo.AsyncAssetloader> result = new System.Action<SymeVo.AsyncAssetloader>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The string comes first and the ResPackageInfo second, in both the plain and self forms. The
    /// fallback ignores both.
    /// </summary>
    public static System.Delegate ResPackageMgr_ErrorCallFunc(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (ResPackageMgr.ErrorCallFunc)delegate (System.String param0,ResPackageInfo param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.ResPackageMgr_ErrorCallFunc_Event target = new DelegateFactory.ResPackageMgr_ErrorCallFunc_Event(func);
            ResPackageMgr.ErrorCallFunc result = new ResPackageMgr.ErrorCallFunc(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.ResPackageMgr_ErrorCallFunc_Event target = new DelegateFactory.ResPackageMgr_ErrorCallFunc_Event(func, self);
            ResPackageMgr.ErrorCallFunc result = new ResPackageMgr.ErrorCallFunc(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The fallback ignores the ResPackageInfo. Otherwise it goes to Lua as the only argument after
    /// the optional self.
    /// </summary>
    public static System.Delegate System_Action_ResPackageInfo(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<ResPackageInfo>)delegate (ResPackageInfo param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_ResPackageInfo_Event target = new DelegateFactory.System_Action_ResPackageInfo_Event(func);
            System.Action<ResPackageInfo> result = new System.Action<ResPackageInfo>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_ResPackageInfo_Event target = new DelegateFactory.System_Action_ResPackageInfo_Event(func, self);
            System.Action<ResPackageInfo> result = new System.Action<ResPackageInfo>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Forwards the GameObject to Lua. The fallback does nothing with it.
    /// </summary>
    public static System.Delegate System_Action_UnityEngine_GameObject(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<UnityEngine.GameObject>)delegate (UnityEngine.GameObject param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_UnityEngine_GameObject_Event target = new DelegateFactory.System_Action_UnityEngine_GameObject_Event(func);
            System.Action<UnityEngine.GameObject> result = new System.Action<UnityEngine.GameObject>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_UnityEngine_GameObject_Event target = new DelegateFactory.System_Action_UnityEngine_GameObject_Event(func, self);
            System.Action<UnityEngine.GameObject> result = new System.Action<UnityEngine.GameObject>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The wrapper's Call casts this array to object before forwarding it. Lua therefore receives
    /// the array as one value instead of its elements as separate arguments.
    /// </summary>
    public static System.Delegate System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<UnityEngine.SocialPlatforms.IAchievementDescription[]>)delegate (UnityEngine.SocialPlatforms.IAchievementDescription[] param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions_Event target = new DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions_Event(func);
            System.Action<UnityEngine.SocialPlatforms.IAchievementDescription[]> result = new System.Action<UnityEngine.SocialPlatforms.IAchievementDescription[]>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions_Event target = new DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions_Event(func, self);
            System.Action<UnityEngine.SocialPlatforms.IAchievementDescription[]> result = new System.Action<UnityEngine.SocialPlatforms.IAchievementDescription[]>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Uses the same array handling as the achievement-description factory. The plain Call casts
    /// the IAchievement[] to object so it arrives in Lua as one value.
    /// </summary>
    public static System.Delegate System_Action_UnityEngine_SocialPlatforms_IAchievements(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<UnityEngine.SocialPlatforms.IAchievement[]>)delegate (UnityEngine.SocialPlatforms.IAchievement[] param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IAchievements_Event target = new DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IAchievements_Event(func);
            System.Action<UnityEngine.SocialPlatforms.IAchievement[]> result = new System.Action<UnityEngine.SocialPlatforms.IAchievement[]>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IAchievements_Event target = new DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IAchievements_Event(func, self);
            System.Action<UnityEngine.SocialPlatforms.IAchievement[]> result = new System.Action<UnityEngine.SocialPlatforms.IAchievement[]>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The IScore[] reaches Lua as one value in both forms: cast to object in Call, and placed
    /// second after self in CallWithSelf.
    /// </summary>
    public static System.Delegate System_Action_UnityEngine_SocialPlatforms_IScores(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<UnityEngine.SocialPlatforms.IScore[]>)delegate (UnityEngine.SocialPlatforms.IScore[] param0) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IScores_Event target = new DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IScores_Event(func);
            System.Action<UnityEngine.SocialPlatforms.IScore[]> result = new System.Action<UnityEngine.SocialPlatforms.IScore[]>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IScores_Event target = new DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IScores_Event(func, self);
            System.Action<UnityEngine.SocialPlatforms.IScore[]> result = new System.Action<UnityEngine.SocialPlatforms.IScore[]>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// With no func every certificate check returns false, which the validation callback contract
    /// treats as rejecting the certificate. With a func, the first Lua result decides, and a
    /// missing result is also false.
    /// </summary>
    public static System.Delegate System_Net_Security_RemoteCertificateValidationCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Net.Security.RemoteCertificateValidationCallback)delegate (System.Object param0,System.Security.Cryptography.X509Certificates.X509Certificate param1,System.Security.Cryptography.X509Certificates.X509Chain param2,System.Net.Security.SslPolicyErrors param3) {
    return false;
            };
        }
        if (!flag) {
            DelegateFactory.System_Net_Security_RemoteCertificateValidationCallback_Event target = new DelegateFactory.System_Net_Security_RemoteCertificateValidationCallback_Event(func);
            System.Net.Security.RemoteCertificateValidationCallback result = new System.Net.Security.RemoteCertificateValidationCallback(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Net_Security_RemoteCertificateValidationCallback_Event target = new DelegateFactory.System_Net_Security_RemoteCertificateValidationCallback_Event(func, self);
            System.Net.Security.RemoteCertificateValidationCallback result = new System.Net.Security.RemoteCertificateValidationCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Forwards the sender and then the MessageEventArgs. The fallback handler ignores both.
    /// </summary>
    public static System.Delegate System_EventHandler_WebSocketSharp_MessageEventArgs(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.EventHandler<WebSocketSharp.MessageEventArgs>)delegate (System.Object param0,WebSocketSharp.MessageEventArgs param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_EventHandler_WebSocketSharp_MessageEventArgs_Event target = new DelegateFactory.System_EventHandler_WebSocketSharp_MessageEventArgs_Event(func);
            System.EventHandler<WebSocketSharp.MessageEventArgs> result = new System.EventHandler<WebSocketSharp.MessageEventArgs>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_EventHandler_WebSocketSharp_MessageEventArgs_Event target = new DelegateFactory.System_EventHandler_WebSocketSharp_MessageEventArgs_Event(func, self);
            System.EventHandler<WebSocketSharp.MessageEventArgs> result = new System.EventHandler<WebSocketSharp.MessageEventArgs>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Forwards the LogData and then the string. The fallback ignores both.
    /// </summary>
    public static System.Delegate System_Action_WebSocketSharp_LogData_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag) {
        if (func == null) { 
            return (System.Action<WebSocketSharp.LogData,string>)delegate (WebSocketSharp.LogData param0,System.String param1) {
    return ;
            };
        }
        if (!flag) {
            DelegateFactory.System_Action_WebSocketSharp_LogData_string_Event target = new DelegateFactory.System_Action_WebSocketSharp_LogData_string_Event(func);
            System.Action<WebSocketSharp.LogData,string> result = new System.Action<WebSocketSharp.LogData,string>(target.Call);
            target.method = result.Method;
            return result;
        }
        else {
            DelegateFactory.System_Action_WebSocketSharp_LogData_string_Event target = new DelegateFactory.System_Action_WebSocketSharp_LogData_string_Event(func, self);
            System.Action<WebSocketSharp.LogData,string> result = new System.Action<WebSocketSharp.LogData,string>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    // The first value that the Lua function returned, as T (Lua numbers come back as double); none gives default(T).
    static T LuaResult<T>(object[] ret)
    {
        // Only the first return value counts and extra values are ignored. A null array and an
        // empty one are both treated as no result.
        object o = ret != null && ret.Length > 0 ? ret[0] : null;
        // For example, a predicate whose Lua function returns nothing answers false, a
        // DOGetter<Vector3> yields the zero vector, and a reference-type getter yields null.
        if (o == null)
            return default(T);
        // A value already of type T, such as a boxed Vector3, a string asked for as string, or a
        // double asked for as double, is cast without any conversion.
        if (o is T)
            return (T)o;
        // Truncates a double toward zero before integer, bool and char targets; Convert.ChangeType
        // from double would round instead, and would throw for char. For example, 2.7 asked for as
        // int becomes 2L and then 2, where direct conversion gives 3, and -2.7 becomes -2. float
        // is left out so its fraction survives.
        if (o is double && typeof(T).IsPrimitive && typeof(T) != typeof(float))
            o = (long)(double)o;
        // Converts through IConvertible: 2L to uint gives 2u, 1L to bool gives true, and 0L gives
        // false. A negative value for uint or ulong, or any out-of-range value, throws
        // OverflowException. A value that does not implement IConvertible throws
        // InvalidCastException. A number asked for as string skips the truncation, since string is
        // not primitive, and comes back as text formatted with the current culture.
        return (T)Convert.ChangeType(o, typeof(T));
    }

    /// <summary>
    /// Holds the Lua function, and self when built with the two-argument constructor, through
    /// LuaDelegate. One instance backs exactly one delegate made by its factory.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        /// <summary>
        /// Used when flag is false. self is left to the base's one-argument constructor, and Call
        /// never reads it.
        /// </summary>
        public System_Action_Event(LuaFunction func) : base(func) { }
        /// <summary>
        /// Used when flag is true, so that self is kept for CallWithSelf.
        /// </summary>
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Any values returned by Lua are discarded.
        /// </summary>
        public void Call() { func.Call(); }
        /// <summary>
        /// self becomes the Lua function's first and only argument.
        /// </summary>
        public void CallWithSelf() { func.Call(self); }
    }

    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Calls Lua with no arguments, or with self alone in CallWithSelf. Any Lua results are
        /// dropped.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }
        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// LuaResult&lt;bool&gt; truncates a numeric Lua result to long first, so 0 and 0.5 both
        /// give false and 2 gives true. In Lua itself every number, 0 included, counts as true.
        /// </summary>
        public bool Call(int param0) { return LuaResult<bool>(func.Call(param0)); }
        /// <summary>
        /// self is the first Lua argument and the tested int the second.
        /// </summary>
        public bool CallWithSelf(int param0) { return LuaResult<bool>(func.Call(self, param0)); }
    }

    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the int; Lua results are ignored.
        /// </summary>
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }
        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The Lua function's first result is truncated, not rounded. So 1.9 gives 1, and -0.5
        /// gives 0, meaning equal.
        /// </summary>
        public int Call(int param0, int param1) { return LuaResult<int>(func.Call(param0, param1)); }
        /// <summary>
        /// Lua receives self and then the two ints, in the order the sort supplies them.
        /// </summary>
        public int CallWithSelf(int param0, int param1) { return LuaResult<int>(func.Call(self, param0, param1)); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A Lua result that is already a boxed Quaternion is returned as is. A missing result
        /// gives the all-zero quaternion.
        /// </summary>
        public UnityEngine.Quaternion Call() { return LuaResult<UnityEngine.Quaternion>(func.Call()); }
        public UnityEngine.Quaternion CallWithSelf() { return LuaResult<UnityEngine.Quaternion>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Quaternion; Lua results are ignored.
        /// </summary>
        public void Call(UnityEngine.Quaternion param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Quaternion param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A Vector2 result passes through LuaResult unchanged. Any other value goes to
        /// Convert.ChangeType, which throws for types without IConvertible.
        /// </summary>
        public UnityEngine.Vector2 Call() { return LuaResult<UnityEngine.Vector2>(func.Call()); }
        public UnityEngine.Vector2 CallWithSelf() { return LuaResult<UnityEngine.Vector2>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Vector2 unchanged.
        /// </summary>
        public void Call(UnityEngine.Vector2 param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Vector2 param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Returns the first Lua result as a Vector3, or Vector3 zero when there is none.
        /// </summary>
        public UnityEngine.Vector3 Call() { return LuaResult<UnityEngine.Vector3>(func.Call()); }
        public UnityEngine.Vector3 CallWithSelf() { return LuaResult<UnityEngine.Vector3>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Vector3; Lua results are ignored.
        /// </summary>
        public void Call(UnityEngine.Vector3 param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Vector3 param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Returns the first Lua result as a Color, or an all-zero Color when Lua returns nothing.
        /// </summary>
        public UnityEngine.Color Call() { return LuaResult<UnityEngine.Color>(func.Call()); }
        public UnityEngine.Color CallWithSelf() { return LuaResult<UnityEngine.Color>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Color as given.
        /// </summary>
        public void Call(UnityEngine.Color param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Color param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Convert.ChangeType narrows a double from Lua while keeping its fraction, so 0.75 becomes
        /// 0.75f rather than 0.
        /// </summary>
        public float Call() { return LuaResult<float>(func.Call()); }
        public float CallWithSelf() { return LuaResult<float>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the float; Lua results are ignored.
        /// </summary>
        public void Call(float param0) { func.Call(param0); }
        public void CallWithSelf(float param0) { func.Call(self, param0); }
    }

    class System_Predicate_DG_Tweening_Tween_Event : LuaDelegate
    {
        public System_Predicate_DG_Tweening_Tween_Event(LuaFunction func) : base(func) { }
        public System_Predicate_DG_Tweening_Tween_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Uses the same bool conversion as the int predicate, so a Lua result of 0.5 answers
        /// false. A result that already arrives as a bool is returned unchanged.
        /// </summary>
        public bool Call(DG.Tweening.Tween param0) { return LuaResult<bool>(func.Call(param0)); }
        public bool CallWithSelf(DG.Tweening.Tween param0) { return LuaResult<bool>(func.Call(self, param0)); }
    }

    class System_Action_DG_Tweening_Tween_Event : LuaDelegate
    {
        public System_Action_DG_Tweening_Tween_Event(LuaFunction func) : base(func) { }
        public System_Action_DG_Tweening_Tween_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Tween object; Lua results are ignored.
        /// </summary>
        public void Call(DG.Tweening.Tween param0) { func.Call(param0); }
        public void CallWithSelf(DG.Tweening.Tween param0) { func.Call(self, param0); }
    }

    class System_Comparison_DG_Tweening_Tween_Event : LuaDelegate
    {
        public System_Comparison_DG_Tweening_Tween_Event(LuaFunction func) : base(func) { }
        public System_Comparison_DG_Tweening_Tween_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The comparator's first Lua result is truncated toward zero, so 0.9 yields 0 and the two
        /// tweens compare equal.
        /// </summary>
        public int Call(DG.Tweening.Tween param0, DG.Tweening.Tween param1) { return LuaResult<int>(func.Call(param0, param1)); }
        public int CallWithSelf(DG.Tweening.Tween param0, DG.Tweening.Tween param1) { return LuaResult<int>(func.Call(self, param0, param1)); }
    }

    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Camera, after self in the second form.
        /// </summary>
        public void Call(UnityEngine.Camera param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Camera param0) { func.Call(self, param0); }
    }

    class SymeVo_LuaSlider_VoidDelegate_Event : LuaDelegate
    {
        public SymeVo_LuaSlider_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public SymeVo_LuaSlider_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Calls Lua with no arguments, or with self alone.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class System_Action_SymeVo_AsyncAssetloader_objects_Event : LuaDelegate
    {
        public System_Action_SymeVo_AsyncAssetloader_objects_Event(LuaFunction func) : base(func) { }
        public System_Action_SymeVo_AsyncAssetloader_objects_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The object[] is the second of two arguments here, so it reaches Lua as one value next to
        /// the loader.
        /// </summary>
        public void Call(SymeVo.AsyncAssetloader param0, object[] param1) { func.Call(param0, param1); }
        public void CallWithSelf(SymeVo.AsyncAssetloader param0, object[] param1) { func.Call(self, param0, param1); }
    }

    class System_Action_SymeVo_AsyncAssetloader_Event : LuaDelegate
    {
        public System_Action_SymeVo_AsyncAssetloader_Event(LuaFunction func) : base(func) { }
        public System_Action_SymeVo_AsyncAssetloader_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the loader alone, after self in the second form.
        /// </summary>
        public void Call(SymeVo.AsyncAssetloader param0) { func.Call(param0); }
        public void CallWithSelf(SymeVo.AsyncAssetloader param0) { func.Call(self, param0); }
    }

    class ResPackageMgr_ErrorCallFunc_Event : LuaDelegate
    {
        public ResPackageMgr_ErrorCallFunc_Event(LuaFunction func) : base(func) { }
        public ResPackageMgr_ErrorCallFunc_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the string and then the ResPackageInfo, in declaration order.
        /// </summary>
        public void Call(string param0, ResPackageInfo param1) { func.Call(param0, param1); }
        public void CallWithSelf(string param0, ResPackageInfo param1) { func.Call(self, param0, param1); }
    }

    class System_Action_ResPackageInfo_Event : LuaDelegate
    {
        public System_Action_ResPackageInfo_Event(LuaFunction func) : base(func) { }
        public System_Action_ResPackageInfo_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the ResPackageInfo; Lua results are ignored.
        /// </summary>
        public void Call(ResPackageInfo param0) { func.Call(param0); }
        public void CallWithSelf(ResPackageInfo param0) { func.Call(self, param0); }
    }

    class System_Action_UnityEngine_GameObject_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the GameObject; Lua results are ignored.
        /// </summary>
        public void Call(UnityEngine.GameObject param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.GameObject param0) { func.Call(self, param0); }
    }

    class System_Action_SymeVo_Net_NetworkPacket_Event : LuaDelegate
    {
        public System_Action_SymeVo_Net_NetworkPacket_Event(LuaFunction func) : base(func) { }
        public System_Action_SymeVo_Net_NetworkPacket_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the NetworkPacket object as the single argument after the optional self.
        /// </summary>
        public void Call(SymeVo.Net.NetworkPacket param0) { func.Call(param0); }
        public void CallWithSelf(SymeVo.Net.NetworkPacket param0) { func.Call(self, param0); }
    }

    class System_Action_uint_LuaStringBuffer_Event : LuaDelegate
    {
        public System_Action_uint_LuaStringBuffer_Event(LuaFunction func) : base(func) { }
        public System_Action_uint_LuaStringBuffer_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the uint and then the LuaStringBuffer, in declaration order.
        /// </summary>
        public void Call(uint param0, LuaStringBuffer param1) { func.Call(param0, param1); }
        public void CallWithSelf(uint param0, LuaStringBuffer param1) { func.Call(self, param0, param1); }
    }

    class SymeVo_EventTriggerListener_VoidDelegate_Event : LuaDelegate
    {
        public SymeVo_EventTriggerListener_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public SymeVo_EventTriggerListener_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the GameObject; Lua results are ignored.
        /// </summary>
        public void Call(UnityEngine.GameObject param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.GameObject param0) { func.Call(self, param0); }
    }

    class SymeVo_EventTriggerListener_VoidDelegate2_Event : LuaDelegate
    {
        public SymeVo_EventTriggerListener_VoidDelegate2_Event(LuaFunction func) : base(func) { }
        public SymeVo_EventTriggerListener_VoidDelegate2_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the GameObject and then the bool.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, bool param1) { func.Call(param0, param1); }
        public void CallWithSelf(UnityEngine.GameObject param0, bool param1) { func.Call(self, param0, param1); }
    }

    class SymeVo_EventTriggerListener2_VoidDelegate_Event : LuaDelegate
    {
        public SymeVo_EventTriggerListener2_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public SymeVo_EventTriggerListener2_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the GameObject, after self in the second form.
        /// </summary>
        public void Call(UnityEngine.GameObject param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.GameObject param0) { func.Call(self, param0); }
    }

    class SymeVo_EventTriggerListener2_DelegateWithParams_Event : LuaDelegate
    {
        public SymeVo_EventTriggerListener2_DelegateWithParams_Event(LuaFunction func) : base(func) { }
        public SymeVo_EventTriggerListener2_DelegateWithParams_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the GameObject and then the LuaTable, so the table goes back to Lua as given.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, LuaTable param1) { func.Call(param0, param1); }
        public void CallWithSelf(UnityEngine.GameObject param0, LuaTable param1) { func.Call(self, param0, param1); }
    }

    class SymeVo_DestroyCallBack_DestroyDelegate_Event : LuaDelegate
    {
        public SymeVo_DestroyCallBack_DestroyDelegate_Event(LuaFunction func) : base(func) { }
        public SymeVo_DestroyCallBack_DestroyDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the string first and the GameObject second.
        /// </summary>
        public void Call(string param0, UnityEngine.GameObject param1) { func.Call(param0, param1); }
        public void CallWithSelf(string param0, UnityEngine.GameObject param1) { func.Call(self, param0, param1); }
    }

    class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
    {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The char result comes through LuaResult. A Lua number is truncated to long and then made
        /// a char, so 0 gives '\0', while a negative or too large number throws OverflowException.
        /// A one-character string becomes that character, and an empty or longer string throws
        /// FormatException. A missing result gives '\0'.
        /// </summary>
        public char Call(string param0, int param1, char param2) { return LuaResult<char>(func.Call(param0, param1, param2)); }
        /// <summary>
        /// Lua receives self, then the text, the int and the char, in that order.
        /// </summary>
        public char CallWithSelf(string param0, int param1, char param2) { return LuaResult<char>(func.Call(self, param0, param1, param2)); }
    }

    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the string, the bool and the second string, in declaration order.
        /// </summary>
        public void Call(string param0, bool param1, string param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(string param0, bool param1, string param2) { func.Call(self, param0, param1, param2); }
    }

    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the two strings and then the LogType value, in that order.
        /// </summary>
        public void Call(string param0, string param1, UnityEngine.LogType param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2) { func.Call(self, param0, param1, param2); }
    }

    class SymeVo_LuaButton_VoidDelegate_Event : LuaDelegate
    {
        public SymeVo_LuaButton_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public SymeVo_LuaButton_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Calls Lua with no arguments, or with self alone.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class SymeVo_LuaToggle_VoidDelegate_Event : LuaDelegate
    {
        public SymeVo_LuaToggle_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public SymeVo_LuaToggle_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Calls Lua with no arguments, or with self alone.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the float[] as the only argument. Unlike the reference-type arrays further
        /// down, a float[] cannot stand for an object[] argument list, so it always arrives as one
        /// value.
        /// </summary>
        public void Call(float[] param0) { func.Call(param0); }
        public void CallWithSelf(float[] param0) { func.Call(self, param0); }
    }

    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the int; Lua results are ignored.
        /// </summary>
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class BlurEffect_BlurCallBack_Event : LuaDelegate
    {
        public BlurEffect_BlurCallBack_Event(LuaFunction func) : base(func) { }
        public BlurEffect_BlurCallBack_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Calls Lua with no arguments, or with self alone.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Scene and then the LoadSceneMode.
        /// </summary>
        public void Call(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1) { func.Call(param0, param1); }
        public void CallWithSelf(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1) { func.Call(self, param0, param1); }
    }

    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Scene value.
        /// </summary>
        public void Call(UnityEngine.SceneManagement.Scene param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.SceneManagement.Scene param0) { func.Call(self, param0); }
    }

    class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards both Scene values in the order the delegate receives them.
        /// </summary>
        public void Call(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1) { func.Call(param0, param1); }
        public void CallWithSelf(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1) { func.Call(self, param0, param1); }
    }

    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the RectTransform.
        /// </summary>
        public void Call(UnityEngine.RectTransform param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.RectTransform param0) { func.Call(self, param0); }
    }

    class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
    {
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Calls Lua with no arguments, or with self alone.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class GridAndLoop_OnInitializeItem_Event : LuaDelegate
    {
        public GridAndLoop_OnInitializeItem_Event(LuaFunction func) : base(func) { }
        public GridAndLoop_OnInitializeItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the GameObject followed by the two ints, in declaration order.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, int param1, int param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(UnityEngine.GameObject param0, int param1, int param2) { func.Call(self, param0, param1, param2); }
    }

    class ChatSDK_AudioLiveMsgEvent_Event : LuaDelegate
    {
        public ChatSDK_AudioLiveMsgEvent_Event(LuaFunction func) : base(func) { }
        public ChatSDK_AudioLiveMsgEvent_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the AudioLiveMsg object.
        /// </summary>
        public void Call(ChatSDK.AudioLiveMsg param0) { func.Call(param0); }
        public void CallWithSelf(ChatSDK.AudioLiveMsg param0) { func.Call(self, param0); }
    }

    class ChatSDK_MessageEvent_Event : LuaDelegate
    {
        public ChatSDK_MessageEvent_Event(LuaFunction func) : base(func) { }
        public ChatSDK_MessageEvent_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the sender and then the Message.
        /// </summary>
        public void Call(object param0, ChatSDK.Message param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, ChatSDK.Message param1) { func.Call(self, param0, param1); }
    }

    class System_EventHandler_Event : LuaDelegate
    {
        public System_EventHandler_Event(LuaFunction func) : base(func) { }
        public System_EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the sender and then the EventArgs.
        /// </summary>
        public void Call(object param0, System.EventArgs param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, System.EventArgs param1) { func.Call(self, param0, param1); }
    }

    class System_EventHandler_WebSocketSharp_CloseEventArgs_Event : LuaDelegate
    {
        public System_EventHandler_WebSocketSharp_CloseEventArgs_Event(LuaFunction func) : base(func) { }
        public System_EventHandler_WebSocketSharp_CloseEventArgs_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the sender and then the CloseEventArgs.
        /// </summary>
        public void Call(object param0, WebSocketSharp.CloseEventArgs param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, WebSocketSharp.CloseEventArgs param1) { func.Call(self, param0, param1); }
    }

    class System_EventHandler_WebSocketSharp_ErrorEventArgs_Event : LuaDelegate
    {
        public System_EventHandler_WebSocketSharp_ErrorEventArgs_Event(LuaFunction func) : base(func) { }
        public System_EventHandler_WebSocketSharp_ErrorEventArgs_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the sender and then the ErrorEventArgs.
        /// </summary>
        public void Call(object param0, WebSocketSharp.ErrorEventArgs param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, WebSocketSharp.ErrorEventArgs param1) { func.Call(self, param0, param1); }
    }

    class System_Action_bool_Event : LuaDelegate
    {
        public System_Action_bool_Event(LuaFunction func) : base(func) { }
        public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the bool.
        /// </summary>
        public void Call(bool param0) { func.Call(param0); }
        public void CallWithSelf(bool param0) { func.Call(self, param0); }
    }

    class System_Action_JSONObject_Event : LuaDelegate
    {
        public System_Action_JSONObject_Event(LuaFunction func) : base(func) { }
        public System_Action_JSONObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the JSONObject.
        /// </summary>
        public void Call(JSONObject param0) { func.Call(param0); }
        public void CallWithSelf(JSONObject param0) { func.Call(self, param0); }
    }

    class System_Action_float_Event : LuaDelegate
    {
        public System_Action_float_Event(LuaFunction func) : base(func) { }
        public System_Action_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the float.
        /// </summary>
        public void Call(float param0) { func.Call(param0); }
        public void CallWithSelf(float param0) { func.Call(self, param0); }
    }

    class PerfTuner_DelayInvokeCb_Event : LuaDelegate
    {
        public PerfTuner_DelayInvokeCb_Event(LuaFunction func) : base(func) { }
        public PerfTuner_DelayInvokeCb_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Calls Lua with no arguments, or with self alone.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class CinemaDirector_CutsceneHandler_Event : LuaDelegate
    {
        public CinemaDirector_CutsceneHandler_Event(LuaFunction func) : base(func) { }
        public CinemaDirector_CutsceneHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the sender and then the CutsceneEventArgs.
        /// </summary>
        public void Call(object param0, CinemaDirector.CutsceneEventArgs param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, CinemaDirector.CutsceneEventArgs param1) { func.Call(self, param0, param1); }
    }

    class UnityEngine_UI_RichLinkText_OnHrefClick_Event : LuaDelegate
    {
        public UnityEngine_UI_RichLinkText_OnHrefClick_Event(LuaFunction func) : base(func) { }
        public UnityEngine_UI_RichLinkText_OnHrefClick_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the string.
        /// </summary>
        public void Call(string param0) { func.Call(param0); }
        public void CallWithSelf(string param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// An int getter truncates the Lua result, so 2.7 gives 2, whereas Convert alone would
        /// round it to 3.
        /// </summary>
        public int Call() { return LuaResult<int>(func.Call()); }
        public int CallWithSelf() { return LuaResult<int>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the int; Lua results are ignored.
        /// </summary>
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A Lua result of 3.9 becomes 3u. A negative result reaches Convert.ChangeType as a
        /// negative long and throws OverflowException.
        /// </summary>
        public uint Call() { return LuaResult<uint>(func.Call()); }
        public uint CallWithSelf() { return LuaResult<uint>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the uint; Lua results are ignored.
        /// </summary>
        public void Call(uint param0) { func.Call(param0); }
        public void CallWithSelf(uint param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A Lua number arrives as a double, so a value above 2^53 has already lost precision
        /// before the truncation to long.
        /// </summary>
        public long Call() { return LuaResult<long>(func.Call()); }
        public long CallWithSelf() { return LuaResult<long>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the long; Lua results are ignored.
        /// </summary>
        public void Call(long param0) { func.Call(param0); }
        public void CallWithSelf(long param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A negative Lua result throws OverflowException when converted to ulong. Values above
        /// 2^53 come back rounded, as the double already held them that way.
        /// </summary>
        public ulong Call() { return LuaResult<ulong>(func.Call()); }
        public ulong CallWithSelf() { return LuaResult<ulong>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the ulong; Lua results are ignored.
        /// </summary>
        public void Call(ulong param0) { func.Call(param0); }
        public void CallWithSelf(ulong param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A Lua string is returned as is and a missing result gives null. A number is turned into
        /// text by Convert.ChangeType using the current culture.
        /// </summary>
        public string Call() { return LuaResult<string>(func.Call()); }
        public string CallWithSelf() { return LuaResult<string>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the string; Lua results are ignored.
        /// </summary>
        public void Call(string param0) { func.Call(param0); }
        public void CallWithSelf(string param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Returns the first Lua result as a Vector4, or the zero vector when there is none.
        /// </summary>
        public UnityEngine.Vector4 Call() { return LuaResult<UnityEngine.Vector4>(func.Call()); }
        public UnityEngine.Vector4 CallWithSelf() { return LuaResult<UnityEngine.Vector4>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Vector4 as given.
        /// </summary>
        public void Call(UnityEngine.Vector4 param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Vector4 param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// A missing Lua result gives default(Rect), a zero-sized rectangle at the origin.
        /// </summary>
        public UnityEngine.Rect Call() { return LuaResult<UnityEngine.Rect>(func.Call()); }
        public UnityEngine.Rect CallWithSelf() { return LuaResult<UnityEngine.Rect>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the Rect as given.
        /// </summary>
        public void Call(UnityEngine.Rect param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Rect param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// RectOffset is a class, so a missing Lua result gives null rather than an empty offset.
        /// </summary>
        public UnityEngine.RectOffset Call() { return LuaResult<UnityEngine.RectOffset>(func.Call()); }
        public UnityEngine.RectOffset CallWithSelf() { return LuaResult<UnityEngine.RectOffset>(func.Call(self)); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the RectOffset reference, which may be null.
        /// </summary>
        public void Call(UnityEngine.RectOffset param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.RectOffset param0) { func.Call(self, param0); }
    }

    class System_Action_UnityEngine_SocialPlatforms_IUserProfiles_Event : LuaDelegate
    {
        public System_Action_UnityEngine_SocialPlatforms_IUserProfiles_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_SocialPlatforms_IUserProfiles_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Casting to object makes the array a single argument. Through array covariance an
        /// IUserProfile[] is also an object[], so without the cast a params object[] parameter
        /// could take it as the whole argument list, and Lua would get the profiles as separate
        /// arguments.
        /// </summary>
        public void Call(UnityEngine.SocialPlatforms.IUserProfile[] param0) { func.Call((object)param0); }
        /// <summary>
        /// No cast is needed here, because the array is the second argument after self.
        /// </summary>
        public void CallWithSelf(UnityEngine.SocialPlatforms.IUserProfile[] param0) { func.Call(self, param0); }
    }

    class System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions_Event : LuaDelegate
    {
        public System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Uses the same object cast, so the descriptions array arrives in Lua as one value.
        /// </summary>
        public void Call(UnityEngine.SocialPlatforms.IAchievementDescription[] param0) { func.Call((object)param0); }
        /// <summary>
        /// Here the array follows self, so it is already a single argument.
        /// </summary>
        public void CallWithSelf(UnityEngine.SocialPlatforms.IAchievementDescription[] param0) { func.Call(self, param0); }
    }

    class System_Action_UnityEngine_SocialPlatforms_IAchievements_Event : LuaDelegate
    {
        public System_Action_UnityEngine_SocialPlatforms_IAchievements_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_SocialPlatforms_IAchievements_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Uses the same object cast, so the IAchievement[] arrives in Lua as one value.
        /// </summary>
        public void Call(UnityEngine.SocialPlatforms.IAchievement[] param0) { func.Call((object)param0); }
        public void CallWithSelf(UnityEngine.SocialPlatforms.IAchievement[] param0) { func.Call(self, param0); }
    }

    class System_Action_UnityEngine_SocialPlatforms_IScores_Event : LuaDelegate
    {
        public System_Action_UnityEngine_SocialPlatforms_IScores_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_SocialPlatforms_IScores_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Uses the same object cast, so the IScore[] arrives in Lua as one value.
        /// </summary>
        public void Call(UnityEngine.SocialPlatforms.IScore[] param0) { func.Call((object)param0); }
        public void CallWithSelf(UnityEngine.SocialPlatforms.IScore[] param0) { func.Call(self, param0); }
    }

    class System_Net_Security_RemoteCertificateValidationCallback_Event : LuaDelegate
    {
        public System_Net_Security_RemoteCertificateValidationCallback_Event(LuaFunction func) : base(func) { }
        public System_Net_Security_RemoteCertificateValidationCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The verdict is the first Lua result through LuaResult&lt;bool&gt;, and no result gives
        /// false. The sender, certificate, chain and SslPolicyErrors value reach Lua in that order.
        /// </summary>
        public bool Call(object param0, System.Security.Cryptography.X509Certificates.X509Certificate param1, System.Security.Cryptography.X509Certificates.X509Chain param2, System.Net.Security.SslPolicyErrors param3) { return LuaResult<bool>(func.Call(param0, param1, param2, param3)); }
        public bool CallWithSelf(object param0, System.Security.Cryptography.X509Certificates.X509Certificate param1, System.Security.Cryptography.X509Certificates.X509Chain param2, System.Net.Security.SslPolicyErrors param3) { return LuaResult<bool>(func.Call(self, param0, param1, param2, param3)); }
    }

    class System_EventHandler_WebSocketSharp_MessageEventArgs_Event : LuaDelegate
    {
        public System_EventHandler_WebSocketSharp_MessageEventArgs_Event(LuaFunction func) : base(func) { }
        public System_EventHandler_WebSocketSharp_MessageEventArgs_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the sender and then the MessageEventArgs.
        /// </summary>
        public void Call(object param0, WebSocketSharp.MessageEventArgs param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, WebSocketSharp.MessageEventArgs param1) { func.Call(self, param0, param1); }
    }

    class System_Action_WebSocketSharp_LogData_string_Event : LuaDelegate
    {
        public System_Action_WebSocketSharp_LogData_string_Event(LuaFunction func) : base(func) { }
        public System_Action_WebSocketSharp_LogData_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the LogData and then the string.
        /// </summary>
        public void Call(WebSocketSharp.LogData param0, string param1) { func.Call(param0, param1); }
        public void CallWithSelf(WebSocketSharp.LogData param0, string param1) { func.Call(self, param0, param1); }
    }
}
