/*
 * Maps each delegate type that Lua code may need to a factory that builds a delegate of that type
 * around a Lua function. Register fills the shared dict and must run before either CreateDelegate
 * overload, since both throw for any type not in it. CreateDelegate asks the function's LuaState
 * for a cached LuaDelegate first and only calls the factory on a miss, registering the new target
 * so later calls with the same function reuse it. RemoveDelegate undoes one such subscription by
 * finding the entry whose LuaDelegate wraps the given function.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using UnityEngine.Events;

public static partial class DelegateFactory {
    /// <summary>
    /// NoToLua keeps this setup method out of what Lua scripts can call; host code runs it once
    /// before any Lua-side delegate conversion.
    /// </summary>
    [NoToLua]
    public static void Register() {
        // Clearing first lets Register run again without Add throwing for the same keys. Within
        // one run each type must still appear only once, because a repeated key makes Add throw
        // ArgumentException.
        dict.Clear();
        // Each key is the exact closed delegate type, so lookup is by exact Type. For example,
        // Action<int> and Action<float> need separate entries, and a type missing here makes
        // CreateDelegate throw.
        dict.Add(typeof(System.Action), System_Action);
        dict.Add(typeof(UnityEngine.Events.UnityAction), UnityEngine_Events_UnityAction);
        dict.Add(typeof(System.Predicate<int>), System_Predicate_int);
        dict.Add(typeof(System.Action<int>), System_Action_int);
        dict.Add(typeof(System.Comparison<int>), System_Comparison_int);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), DG_Tweening_Core_DOGetter_UnityEngine_Color);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), DG_Tweening_Core_DOSetter_UnityEngine_Color);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), DG_Tweening_Core_DOGetter_float);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), DG_Tweening_Core_DOSetter_float);
        dict.Add(typeof(System.Predicate<DG.Tweening.Tween>), System_Predicate_DG_Tweening_Tween);
        dict.Add(typeof(System.Action<DG.Tweening.Tween>), System_Action_DG_Tweening_Tween);
        dict.Add(typeof(System.Comparison<DG.Tweening.Tween>), System_Comparison_DG_Tweening_Tween);
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), UnityEngine_Camera_CameraCallback);
        // Game-defined callback types follow the same pattern as the framework ones: the key is
        // the nested delegate type, and the value is a factory with a matching name.
        dict.Add(typeof(SymeVo.LuaSlider.VoidDelegate), SymeVo_LuaSlider_VoidDelegate);
        dict.Add(typeof(System.Action<SymeVo.AsyncAssetloader, System.Object[]>), System_Action_SymeVo_AsyncAssetloader_objects);
        dict.Add(typeof(System.Action<SymeVo.AsyncAssetloader>), System_Action_SymeVo_AsyncAssetloader);
        dict.Add(typeof(ResPackageMgr.ErrorCallFunc), ResPackageMgr_ErrorCallFunc);
        dict.Add(typeof(System.Action<ResPackageInfo>), System_Action_ResPackageInfo);
        dict.Add(typeof(System.Action<UnityEngine.GameObject>), System_Action_UnityEngine_GameObject);
        dict.Add(typeof(System.Action<SymeVo.Net.NetworkPacket>), System_Action_SymeVo_Net_NetworkPacket);
        dict.Add(typeof(System.Action<System.UInt32, LuaStringBuffer>), System_Action_uint_LuaStringBuffer);
        dict.Add(typeof(SymeVo.EventTriggerListener.VoidDelegate), SymeVo_EventTriggerListener_VoidDelegate);
        dict.Add(typeof(SymeVo.EventTriggerListener.VoidDelegate2), SymeVo_EventTriggerListener_VoidDelegate2);
        dict.Add(typeof(SymeVo.EventTriggerListener2.VoidDelegate), SymeVo_EventTriggerListener2_VoidDelegate);
        dict.Add(typeof(SymeVo.EventTriggerListener2.DelegateWithParams), SymeVo_EventTriggerListener2_DelegateWithParams);
        dict.Add(typeof(SymeVo.DestroyCallBack.DestroyDelegate), SymeVo_DestroyCallBack_DestroyDelegate);
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), UnityEngine_UI_InputField_OnValidateInput);
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), UnityEngine_Application_AdvertisingIdentifierCallback);
        dict.Add(typeof(UnityEngine.Application.LogCallback), UnityEngine_Application_LogCallback);
        dict.Add(typeof(SymeVo.LuaButton.VoidDelegate), SymeVo_LuaButton_VoidDelegate);
        dict.Add(typeof(SymeVo.LuaToggle.VoidDelegate), SymeVo_LuaToggle_VoidDelegate);
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), UnityEngine_AudioClip_PCMReaderCallback);
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), UnityEngine_AudioClip_PCMSetPositionCallback);
        dict.Add(typeof(BlurEffect.BlurCallBack), BlurEffect_BlurCallBack);
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode);
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene);
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>), UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene);
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), UnityEngine_RectTransform_ReapplyDrivenProperties);
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), UnityEngine_Canvas_WillRenderCanvases);
        dict.Add(typeof(GridAndLoop.OnInitializeItem), GridAndLoop_OnInitializeItem);
        dict.Add(typeof(ChatSDK.AudioLiveMsgEvent), ChatSDK_AudioLiveMsgEvent);
        dict.Add(typeof(ChatSDK.MessageEvent), ChatSDK_MessageEvent);
        dict.Add(typeof(System.EventHandler), System_EventHandler);
        dict.Add(typeof(System.EventHandler<WebSocketSharp.CloseEventArgs>), System_EventHandler_WebSocketSharp_CloseEventArgs);
        dict.Add(typeof(System.EventHandler<WebSocketSharp.ErrorEventArgs>), System_EventHandler_WebSocketSharp_ErrorEventArgs);
        dict.Add(typeof(System.Action<System.Boolean>), System_Action_bool);
        dict.Add(typeof(System.Action<JSONObject>), System_Action_JSONObject);
        dict.Add(typeof(System.Action<System.Single>), System_Action_float);
        dict.Add(typeof(PerfTuner.DelayInvokeCb), PerfTuner_DelayInvokeCb);
        dict.Add(typeof(CinemaDirector.CutsceneHandler), CinemaDirector_CutsceneHandler);
        dict.Add(typeof(UnityEngine.UI.RichLinkText.OnHrefClick), UnityEngine_UI_RichLinkText_OnHrefClick);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), DG_Tweening_Core_DOGetter_int);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), DG_Tweening_Core_DOSetter_int);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), DG_Tweening_Core_DOGetter_uint);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), DG_Tweening_Core_DOSetter_uint);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), DG_Tweening_Core_DOGetter_long);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), DG_Tweening_Core_DOSetter_long);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), DG_Tweening_Core_DOGetter_ulong);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), DG_Tweening_Core_DOSetter_ulong);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), DG_Tweening_Core_DOGetter_string);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), DG_Tweening_Core_DOSetter_string);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        dict.Add(typeof(System.Action<UnityEngine.SocialPlatforms.IUserProfile[]>), System_Action_UnityEngine_SocialPlatforms_IUserProfiles);
        dict.Add(typeof(System.Action<UnityEngine.SocialPlatforms.IAchievementDescription[]>), System_Action_UnityEngine_SocialPlatforms_IAchievementDescriptions);
        dict.Add(typeof(System.Action<UnityEngine.SocialPlatforms.IAchievement[]>), System_Action_UnityEngine_SocialPlatforms_IAchievements);
        dict.Add(typeof(System.Action<UnityEngine.SocialPlatforms.IScore[]>), System_Action_UnityEngine_SocialPlatforms_IScores);
        dict.Add(typeof(System.Net.Security.RemoteCertificateValidationCallback), System_Net_Security_RemoteCertificateValidationCallback);
        dict.Add(typeof(System.EventHandler<WebSocketSharp.MessageEventArgs>), System_EventHandler_WebSocketSharp_MessageEventArgs);
        // The list ends here, so a new delegate type needs both a factory and an entry in this
        // method.
        dict.Add(typeof(System.Action<WebSocketSharp.LogData, System.String>), System_Action_WebSocketSharp_LogData_string);
    }

    /// <summary>
    /// Builds a delegate of type t for a plain Lua function with no self table; the false flag
    /// passed to the factory marks that case.
    /// </summary>
    [NoToLua]
    public static System.Delegate CreateDelegate(System.Type t, LuaFunction func = null)
    {
        DelegateValue dv = null;

        // An unregistered type is an error rather than a null result, so callers never get back a
        // delegate of the wrong type.
        if (!dict.TryGetValue(t, out dv))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        // A null function skips the cache entirely and is handed straight to the factory at the
        // last return.
        if (func != null)
        {
            LuaState state = func.GetLuaState();
            // The lookup is keyed on func alone, so two requests for the same Lua function share
            // one LuaDelegate target.
            LuaDelegate target = state.GetLuaDelegate(func);

            if (target != null)
            {
                // On a cache hit, a new delegate of type t is bound to the same target and method.
                // For example, converting function f to System.Action twice gives two Action
                // instances whose Target is the same LuaDelegate, which RemoveDelegate can then
                // match by its func.
                return Delegate.CreateDelegate(t, target, target.method);
            }

            // On a cache miss, the factory builds the delegate. Its Target is taken as the
            // LuaDelegate and recorded in the state so the next request for func hits the branch
            // above.
            Delegate ret = dv(func, null, false);
            target = ret.Target as LuaDelegate;
            state.AddLuaDelegate(target, func);
            return ret;
        }

        return dv(func, null, false);
    }

    /// <summary>
    /// Same flow as the overload above, but it carries a Lua table as self and passes true to the
    /// factory.
    /// </summary>
    [NoToLua]
    public static System.Delegate CreateDelegate(System.Type t, LuaFunction func, LuaTable self)
    {
        DelegateValue dv;

        if (!dict.TryGetValue(t, out dv))
        {
            throw new LuaException(string.Format("Delegate {0} not register", LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaState state = func.GetLuaState();
            // The cache key here includes self, so the same function paired with different tables
            // gives different targets.
            LuaDelegate target = state.GetLuaDelegate(func, self);

            if (target != null)
            {
                return Delegate.CreateDelegate(t, target, target.method);
            }

            Delegate ret = dv(func, self, true);
            target = ret.Target as LuaDelegate;
            // The target is recorded with both func and self, which matches the two-part lookup
            // above.
            state.AddLuaDelegate(target, func, self);
            return ret;
        }

        // As in the first overload, a null function goes straight to the factory with self still
        // passed on.
        return dv(func, self, true);
    }

    /// <summary>
    /// obj and func must both be non-null, since the method calls obj.GetInvocationList and
    /// func.GetLuaState before any check. It returns the updated delegate chain, which the caller
    /// must store back.
    /// </summary>
    [NoToLua]
    public static System.Delegate RemoveDelegate(System.Delegate obj, LuaFunction func)
    {
        LuaState state = func.GetLuaState();
        // The invocation list splits a multicast delegate into its single entries so each entry's
        // Target can be inspected.
        Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaDelegate ld = ds[i].Target as LuaDelegate;

            // Entries whose Target is not a LuaDelegate, such as C# handlers, are skipped. The
            // match compares the wrapped function reference itself.
            if (ld != null && ld.func == func)
            {
                // Delegate.Remove returns a new chain, and it returns null if this was the only
                // entry.
                obj = Delegate.Remove(obj, ds[i]);
                // The matched function is passed to the state's DelayDispose rather than being
                // kept by this method.
                state.DelayDispose(ld.func);
                // Only the first match is removed, so a function subscribed twice needs two calls
                // to remove both entries.
                break;
            }
        }

        // If nothing matched, obj comes back unchanged.
        return obj;
    }
}
