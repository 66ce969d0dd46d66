/*
 * Turns a Lua function, optionally paired with a Lua table used as its self, into a typed .NET
 * delegate for WebSocket events, plain actions, several callback types and DOTween getter and
 * setter pairs. Every factory method follows the same three-way path. A null function yields a
 * do-nothing delegate. A false flag wraps the function alone and binds to the wrapper's Call. A
 * true flag wraps the function with the table and binds to CallWithSelf. The bound delegate's
 * MethodInfo is then written back into the wrapper's method field, and the result is returned as
 * the base Delegate type, so callers must cast it to the concrete delegate type they asked for.
 */
using System;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using WebSocketSharp;
using DG.Tweening.Core;
using UnityEngine;
using DG.Tweening.Plugins.Core;
using UnityEngine.SocialPlatforms;
using LuaInterface;

public static partial class DelegateFactory
{
    /// <summary>
    /// Builds a WebSocket close-event handler from a Lua function. The result is typed only as
    /// Delegate, so it must be cast to EventHandler&lt;CloseEventArgs&gt; before it can be attached
    /// to an event.
    /// </summary>
    public static Delegate System_EventHandler_WebSocketSharp_CloseEventArgs(LuaFunction func, LuaTable self, bool flag)
    {
        // With no Lua function there is nothing to call. The caller still gets a valid handler
        // that ignores both sender and event arguments, so it can subscribe without a null check.
        if (func == null)
            return new System.EventHandler<WebSocketSharp.CloseEventArgs>((param0, param1) =>{});
        // Only the flag picks the wrapper shape. When flag is false, self is never read. When flag
        // is true, self is passed on as given and is not checked for null here.
        if (!flag)
        {
            // The single-argument constructor gives the wrapper the function only, matching the
            // Call binding on the next line.
            DelegateFactory.System_EventHandler_WebSocketSharp_CloseEventArgs_Event targetFunc0 = new DelegateFactory.System_EventHandler_WebSocketSharp_CloseEventArgs_Event(func);
            // The method group conversion binds the delegate to this particular wrapper instance,
            // so the delegate's Target is the wrapper and its Method is Call.
            System.EventHandler<WebSocketSharp.CloseEventArgs> def0 = targetFunc0.Call;
            // Delegate.Method returns the MethodInfo of the bound method, here the wrapper's Call.
            // It can only be read once the delegate exists, which is why this assignment follows
            // the binding.
            targetFunc0.method = def0.Method;
            return def0;
        }
        // A new wrapper is created on every call. Two delegates built from the same function and
        // table therefore have different targets and are not equal under delegate equality. To
        // remove a handler from an event, keep and pass the exact instance that was added.
        DelegateFactory.System_EventHandler_WebSocketSharp_CloseEventArgs_Event targetFunc1 = new DelegateFactory.System_EventHandler_WebSocketSharp_CloseEventArgs_Event(func, self);
        System.EventHandler<WebSocketSharp.CloseEventArgs> def1 = targetFunc1.CallWithSelf;
        // On this path the stored MethodInfo is that of CallWithSelf, not Call. Code reading the
        // method field can tell the two shapes apart this way.
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Same path as the close-event factory, for EventHandler&lt;ErrorEventArgs&gt;. The null
    /// fallback again takes two parameters, matching the sender-plus-arguments shape of
    /// EventHandler.
    /// </summary>
    public static Delegate System_EventHandler_WebSocketSharp_ErrorEventArgs(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new System.EventHandler<WebSocketSharp.ErrorEventArgs>((param0, param1) =>{});
        if (!flag)
        {
            DelegateFactory.System_EventHandler_WebSocketSharp_ErrorEventArgs_Event targetFunc0 = new DelegateFactory.System_EventHandler_WebSocketSharp_ErrorEventArgs_Event(func);
            System.EventHandler<WebSocketSharp.ErrorEventArgs> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.System_EventHandler_WebSocketSharp_ErrorEventArgs_Event targetFunc1 = new DelegateFactory.System_EventHandler_WebSocketSharp_ErrorEventArgs_Event(func, self);
        // As with the close handler, the delegate is bound to CallWithSelf of a wrapper holding
        // both the function and the table.
        System.EventHandler<WebSocketSharp.ErrorEventArgs> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Wraps a Lua function as an Action&lt;bool&gt;. With a null function, the result accepts true
    /// or false and does nothing.
    /// </summary>
    public static Delegate System_Action_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new System.Action<bool>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.System_Action_bool_Event targetFunc0 = new DelegateFactory.System_Action_bool_Event(func);
            System.Action<bool> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.System_Action_bool_Event targetFunc1 = new DelegateFactory.System_Action_bool_Event(func, self);
        System.Action<bool> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Action&lt;JSONObject&gt; factory. The no-op fallback never reads its parameter, so a null
    /// JSONObject passed to it has no effect.
    /// </summary>
    public static Delegate System_Action_JSONObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new System.Action<JSONObject>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.System_Action_JSONObject_Event targetFunc0 = new DelegateFactory.System_Action_JSONObject_Event(func);
            System.Action<JSONObject> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.System_Action_JSONObject_Event targetFunc1 = new DelegateFactory.System_Action_JSONObject_Event(func, self);
        System.Action<JSONObject> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Action&lt;float&gt; factory. With no Lua function, the returned action ignores every float,
    /// including NaN or infinity.
    /// </summary>
    public static Delegate System_Action_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new System.Action<float>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.System_Action_float_Event targetFunc0 = new DelegateFactory.System_Action_float_Event(func);
            System.Action<float> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.System_Action_float_Event targetFunc1 = new DelegateFactory.System_Action_float_Event(func, self);
        System.Action<float> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Produces a PerfTuner.DelayInvokeCb. The fallback lambda takes no parameters and returns
    /// nothing, matching that delegate's parameterless void shape.
    /// </summary>
    public static Delegate PerfTuner_DelayInvokeCb(LuaFunction func, LuaTable self, bool flag)
    {
        // Even with a null function, a scheduler that invokes this callback gets a callable
        // delegate that simply returns.
        if (func == null)
            return new PerfTuner.DelayInvokeCb(() =>{});
        if (!flag)
        {
            DelegateFactory.PerfTuner_DelayInvokeCb_Event targetFunc0 = new DelegateFactory.PerfTuner_DelayInvokeCb_Event(func);
            PerfTuner.DelayInvokeCb def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.PerfTuner_DelayInvokeCb_Event targetFunc1 = new DelegateFactory.PerfTuner_DelayInvokeCb_Event(func, self);
        PerfTuner.DelayInvokeCb def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Produces a CinemaDirector.CutsceneHandler. The fallback takes two parameters and ignores
    /// both, so a cutscene raising the handler without Lua code attached does nothing.
    /// </summary>
    public static Delegate CinemaDirector_CutsceneHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new CinemaDirector.CutsceneHandler((param0, param1) =>{});
        if (!flag)
        {
            DelegateFactory.CinemaDirector_CutsceneHandler_Event targetFunc0 = new DelegateFactory.CinemaDirector_CutsceneHandler_Event(func);
            CinemaDirector.CutsceneHandler def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.CinemaDirector_CutsceneHandler_Event targetFunc1 = new DelegateFactory.CinemaDirector_CutsceneHandler_Event(func, self);
        CinemaDirector.CutsceneHandler def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Produces a RichLinkText.OnHrefClick with one parameter. With no Lua function, clicks routed
    /// through it are silently dropped.
    /// </summary>
    public static Delegate UnityEngine_UI_RichLinkText_OnHrefClick(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new RichLinkText.OnHrefClick((param0) =>{});
        if (!flag)
        {
            DelegateFactory.UnityEngine_UI_RichLinkText_OnHrefClick_Event targetFunc0 = new DelegateFactory.UnityEngine_UI_RichLinkText_OnHrefClick_Event(func);
            RichLinkText.OnHrefClick def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.UnityEngine_UI_RichLinkText_OnHrefClick_Event targetFunc1 = new DelegateFactory.UnityEngine_UI_RichLinkText_OnHrefClick_Event(func, self);
        RichLinkText.OnHrefClick def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Getter for a DOTween int value. Unlike the action factories, the null fallback here must
    /// return something, so it reports 0 on every read.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        // A tween reading its current value through this fallback would see 0 each time,
        // regardless of what the setter was last given.
        if (func == null)
            return new DOGetter<int>(() => 0);
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOGetter_int_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOGetter_int_Event(func);
            DOGetter<int> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOGetter_int_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOGetter_int_Event(func, self);
        DOGetter<int> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Setter counterpart of the int getter. With no Lua function, values written to it are
    /// discarded. The getter and setter come from separate calls, so each gets its own wrapper even
    /// when both use one Lua table.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOSetter<int>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOSetter_int_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOSetter_int_Event(func);
            DOSetter<int> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOSetter_int_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOSetter_int_Event(func, self);
        DOSetter<int> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Getter for a uint value. The fallback's literal 0 is a constant int that converts implicitly
    /// to uint, so the no-op getter returns 0u.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOGetter<uint>(() => 0);
        // As in every factory here, a false flag produces a wrapper without the table and a
        // delegate bound to Call.
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event(func);
            DOGetter<uint> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event(func, self);
        DOGetter<uint> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Setter for a uint value. With a null function, each write is ignored.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOSetter<uint>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event(func);
            DOSetter<uint> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event(func, self);
        DOSetter<uint> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Getter for a long value. The int literal 0 widens implicitly, so the fallback returns 0L.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOGetter<long>(() => 0);
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOGetter_long_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOGetter_long_Event(func);
            DOGetter<long> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOGetter_long_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOGetter_long_Event(func, self);
        DOGetter<long> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Setter for a long value, following the same null, plain and with-self branches as the other
    /// setters.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOSetter<long>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOSetter_long_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOSetter_long_Event(func);
            DOSetter<long> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOSetter_long_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOSetter_long_Event(func, self);
        DOSetter<long> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Getter for a ulong value. The constant 0 converts to ulong, so the fallback yields 0UL
    /// rather than failing the conversion.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOGetter<ulong>(() => 0);
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event(func);
            DOGetter<ulong> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event(func, self);
        DOGetter<ulong> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Setter for a ulong value. The fallback ignores its argument, so any value from 0 to
    /// ulong.MaxValue is accepted and dropped.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOSetter<ulong>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event(func);
            DOSetter<ulong> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event(func, self);
        DOSetter<ulong> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Reference-typed getter. With no Lua function it returns null, not an empty string, so
    /// anything consuming the value must handle null.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOGetter<string>(() => null);
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOGetter_string_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOGetter_string_Event(func);
            DOGetter<string> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOGetter_string_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOGetter_string_Event(func, self);
        DOGetter<string> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Setter for a string value. The no-op fallback accepts null or any text without effect.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOSetter<string>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOSetter_string_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOSetter_string_Event(func);
            DOSetter<string> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOSetter_string_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOSetter_string_Event(func, self);
        DOSetter<string> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Getter for a Vector4. default(Vector4) is the all-zero vector (0, 0, 0, 0), which is what
    /// every read returns when no Lua function is supplied.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOGetter<UnityEngine.Vector4>(() => default(UnityEngine.Vector4));
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
            DOGetter<UnityEngine.Vector4> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
        DOGetter<UnityEngine.Vector4> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Setter for a Vector4. Values pushed to the no-op fallback are discarded component by
    /// component along with the struct.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOSetter<UnityEngine.Vector4>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
            DOSetter<UnityEngine.Vector4> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
        DOSetter<UnityEngine.Vector4> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Getter for a Rect. default(Rect) has x, y, width and height all equal to 0, so the fallback
    /// reports an empty rectangle at the origin.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOGetter<UnityEngine.Rect>(() => default(UnityEngine.Rect));
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            DOGetter<UnityEngine.Rect> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
        DOGetter<UnityEngine.Rect> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Setter for a Rect. The fallback ignores its argument.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOSetter<UnityEngine.Rect>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DOSetter<UnityEngine.Rect> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
        DOSetter<UnityEngine.Rect> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// RectOffset is a class, not a struct. The fallback therefore returns null rather than a zero
    /// offset, and a tween reading it must tolerate a null start value.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOGetter<UnityEngine.RectOffset>(() => null);
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DOGetter<UnityEngine.RectOffset> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
        DOGetter<UnityEngine.RectOffset> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Setter for a RectOffset. A null reference passed to the fallback is simply ignored.
    /// </summary>
    public static Delegate DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new DOSetter<UnityEngine.RectOffset>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event targetFunc0 = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DOSetter<UnityEngine.RectOffset> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event targetFunc1 = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
        DOSetter<UnityEngine.RectOffset> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }

    /// <summary>
    /// Builds an Action over an array of UnityEngine.SocialPlatforms.IUserProfile. The fallback
    /// never touches the array, so null, empty or populated arrays all pass through with no effect.
    /// </summary>
    public static Delegate System_Action_UnityEngine_SocialPlatforms_IUserProfiles(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
            return new System.Action<UnityEngine.SocialPlatforms.IUserProfile[]>((param0) =>{});
        if (!flag)
        {
            DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IUserProfiles_Event targetFunc0 = new DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IUserProfiles_Event(func);
            System.Action<UnityEngine.SocialPlatforms.IUserProfile[]> def0 = targetFunc0.Call;
            targetFunc0.method = def0.Method;
            return def0;
        }
        // The last factory follows the same with-self branch: a wrapper holding function and
        // table, bound to CallWithSelf, with its MethodInfo recorded before return.
        DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IUserProfiles_Event targetFunc1 = new DelegateFactory.System_Action_UnityEngine_SocialPlatforms_IUserProfiles_Event(func, self);
        System.Action<UnityEngine.SocialPlatforms.IUserProfile[]> def1 = targetFunc1.CallWithSelf;
        targetFunc1.method = def1.Method;
        return def1;
    }
}
