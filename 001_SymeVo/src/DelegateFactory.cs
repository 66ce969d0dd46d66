/*
 * Holds a lookup table for delegate types: a public static dictionary keyed by System.Type with
 * DelegateFactory.DelegateValue values, plus one DelegateValue field and one typed delegate field
 * with the _Empty suffix for each signature listed. The signatures include .NET delegates (Action,
 * Predicate, Comparison, EventHandler), Unity callbacks, DOTween getters and setters,
 * WebSocketSharp events and the program's own delegate types. The static constructor calls
 * Register once, before any outside code can read the dictionary or the fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;

public static partial class DelegateFactory
{
    /// <summary>
    /// It is public and static, so any code in the program can read or change it. Because it is
    /// keyed by the delegate's Type, it holds at most one DelegateValue per delegate type. Its
    /// initializer runs before the static constructor body, so the dictionary already exists,
    /// empty, when Register is entered.
    /// </summary>
    static public Dictionary<System.Type, DelegateValue> dict = new Dictionary<System.Type, DelegateValue>();

    /// <summary>
    /// There is one DelegateValue slot per signature, named after the delegate type with its
    /// parameter types appended. For example, Action_uint_LuaStringBuffer pairs with the
    /// System.Action&lt;uint, LuaStringBuffer&gt; field Action_uint_LuaStringBuffer_Empty below.
    /// None of these fields has an initializer, so each is null until something in the class
    /// assigns it.
    /// </summary>
    static DelegateFactory.DelegateValue Action;
	static DelegateFactory.DelegateValue UnityAction;
	static DelegateFactory.DelegateValue Predicate_int;
	static DelegateFactory.DelegateValue Action_int;
	static DelegateFactory.DelegateValue Comparison_int;
	/// <summary>
	/// These are DOTween getter and setter pairs. DOGetter&lt;T&gt; returns the current value and
	/// DOSetter&lt;T&gt; receives the new one, and a tween reads and writes a value of type T
	/// through that pair.
	/// </summary>
	static DelegateFactory.DelegateValue DOGetter_Quaternion;
	static DelegateFactory.DelegateValue DOSetter_Quaternion;
	static DelegateFactory.DelegateValue DOGetter_Vector2;
	static DelegateFactory.DelegateValue DOSetter_Vector2;
	static DelegateFactory.DelegateValue DOGetter_Vector3;
	static DelegateFactory.DelegateValue DOSetter_Vector3;
	static DelegateFactory.DelegateValue DOGetter_Color;
	static DelegateFactory.DelegateValue DOSetter_Color;
	static DelegateFactory.DelegateValue DOGetter_float;
	static DelegateFactory.DelegateValue DOSetter_float;
	static DelegateFactory.DelegateValue Predicate_Tween;
	static DelegateFactory.DelegateValue Action_Tween;
	static DelegateFactory.DelegateValue Comparison_Tween;
	static DelegateFactory.DelegateValue CameraCallback;
	static DelegateFactory.DelegateValue VoidDelegate;
	static DelegateFactory.DelegateValue Action_AsyncAssetloader_ObjectArray;
	static DelegateFactory.DelegateValue Action_AsyncAssetloader;
	static DelegateFactory.DelegateValue ErrorCallFunc;
	static DelegateFactory.DelegateValue Action_ResPackageInfo;
	static DelegateFactory.DelegateValue Action_GameObject_o;
	static DelegateFactory.DelegateValue Action_NetworkPacket;
	static DelegateFactory.DelegateValue Action_uint_LuaStringBuffer;
	static DelegateFactory.DelegateValue VoidDelegate_o;
	static DelegateFactory.DelegateValue VoidDelegate_o_PointerEventData;
	static DelegateFactory.DelegateValue VoidDelegate_EmptyEvent;
	static DelegateFactory.DelegateValue DelegateWithParams;
	static DelegateFactory.DelegateValue DestroyDelegate;
	static DelegateFactory.DelegateValue OnValidateInput;
	static DelegateFactory.DelegateValue AdvertisingIdentifierCallback;
	static DelegateFactory.DelegateValue LogCallback;
	static DelegateFactory.DelegateValue VoidDelegate_Button;
	static DelegateFactory.DelegateValue VoidDelegate_bool;
	static DelegateFactory.DelegateValue PCMReaderCallback;
	static DelegateFactory.DelegateValue PCMSetPositionCallback;
	static DelegateFactory.DelegateValue BlurCallBack;
	static DelegateFactory.DelegateValue UnityAction_Scene_LoadSceneMode;
	static DelegateFactory.DelegateValue UnityAction_Scene;
	static DelegateFactory.DelegateValue UnityAction_Scene_Scene;
	static DelegateFactory.DelegateValue ReapplyDrivenProperties;
	static DelegateFactory.DelegateValue WillRenderCanvases;
	static DelegateFactory.DelegateValue OnInitializeItem;
	static DelegateFactory.DelegateValue AudioLiveMsgEvent;
	static DelegateFactory.DelegateValue MessageEvent;
	/// <summary>
	/// A name with _o_ followed by an EventArgs type matches System.EventHandler, or
	/// EventHandler&lt;T&gt; with that argument type, as the typed fields further down show.
	/// </summary>
	static DelegateFactory.DelegateValue EventHandler_o_EventArgs;
	static DelegateFactory.DelegateValue EventHandler_o_CloseEventArgs;
	static DelegateFactory.DelegateValue EventHandler_o_ErrorEventArgs;
	static DelegateFactory.DelegateValue Action_bool;
	static DelegateFactory.DelegateValue Action_JSONObject;
	static DelegateFactory.DelegateValue Action_float;
	static DelegateFactory.DelegateValue DelayInvokeCb;
	static DelegateFactory.DelegateValue CutsceneHandler;
	static DelegateFactory.DelegateValue OnHrefClick;
	static DelegateFactory.DelegateValue DOGetter_int;
	static DelegateFactory.DelegateValue DOSetter_int;
	static DelegateFactory.DelegateValue DOGetter_UInt32;
	static DelegateFactory.DelegateValue DOSetter_UInt32;
	static DelegateFactory.DelegateValue DOGetter_Int64;
	static DelegateFactory.DelegateValue DOSetter_Int64;
	static DelegateFactory.DelegateValue DOGetter_UInt64;
	static DelegateFactory.DelegateValue DOSetter_UInt64;
	static DelegateFactory.DelegateValue DOGetter_String;
	static DelegateFactory.DelegateValue DOSetter_String;
	static DelegateFactory.DelegateValue DOGetter_Vector4;
	static DelegateFactory.DelegateValue DOSetter_Vector4;
	static DelegateFactory.DelegateValue DOGetter_Rect;
	static DelegateFactory.DelegateValue DOSetter_Rect;
	static DelegateFactory.DelegateValue DOGetter_RectOffset;
	static DelegateFactory.DelegateValue DOSetter_RectOffset;
	static DelegateFactory.DelegateValue Action_IUserProfileArray;
	static DelegateFactory.DelegateValue Action_IAchievementDescriptionArray;
	static DelegateFactory.DelegateValue Action_IAchievementArray;
	static DelegateFactory.DelegateValue Action_IScoreArray;
	static DelegateFactory.DelegateValue RemoteCertificateValidationCallback;
	static DelegateFactory.DelegateValue EventHandler_o_MessageEventArgs;
	static DelegateFactory.DelegateValue Action_LogData_String;

	/// <summary>
	/// Each typed delegate field below is named after the DelegateValue field above plus _Empty,
	/// and is declared with the concrete delegate type that name encodes. These fields are
	/// delegate-typed and have no initializers, so each one starts as null.
	/// </summary>
	static System.Action Action_Empty;
	static UnityEngine.Events.UnityAction UnityAction_Empty;
	static System.Predicate<int> Predicate_int_Empty;
	static System.Action<int> Action_int_Empty;
	static System.Comparison<int> Comparison_int_Empty;
	static DOGetter<UnityEngine.Quaternion> DOGetter_Quaternion_Empty;
	static DOSetter<UnityEngine.Quaternion> DOSetter_Quaternion_Empty;
	static DOGetter<UnityEngine.Vector2> DOGetter_Vector2_Empty;
	static DOSetter<UnityEngine.Vector2> DOSetter_Vector2_Empty;
	static DOGetter<UnityEngine.Vector3> DOGetter_Vector3_Empty;
	static DOSetter<UnityEngine.Vector3> DOSetter_Vector3_Empty;
	static DOGetter<UnityEngine.Color> DOGetter_Color_Empty;
	static DOSetter<UnityEngine.Color> DOSetter_Color_Empty;
	static DOGetter<float> DOGetter_float_Empty;
	static DOSetter<float> DOSetter_float_Empty;
	static System.Predicate<DG.Tweening.Tween> Predicate_Tween_Empty;
	static System.Action<DG.Tweening.Tween> Action_Tween_Empty;
	static System.Comparison<DG.Tweening.Tween> Comparison_Tween_Empty;
	static UnityEngine.Camera.CameraCallback CameraCallback_Empty;
	static SymeVo.LuaSlider.VoidDelegate VoidDelegate_Empty;
	/// <summary>
	/// This signature differs from Action_AsyncAssetloader_Empty on the next line only by the extra
	/// object[] parameter. The _ObjectArray suffix is what keeps the two names apart.
	/// </summary>
	static System.Action<SymeVo.AsyncAssetloader, object[]> Action_AsyncAssetloader_ObjectArray_Empty;
	static System.Action<SymeVo.AsyncAssetloader> Action_AsyncAssetloader_Empty;
	static ResPackageMgr.ErrorCallFunc ErrorCallFunc_Empty;
	static System.Action<ResPackageInfo> Action_ResPackageInfo_Empty;
	static System.Action<UnityEngine.GameObject> Action_GameObject_o_Empty;
	static System.Action<SymeVo.Net.NetworkPacket> Action_NetworkPacket_Empty;
	static System.Action<uint, LuaStringBuffer> Action_uint_LuaStringBuffer_Empty;
	static SymeVo.EventTriggerListener.VoidDelegate VoidDelegate_o_Empty;
	static SymeVo.EventTriggerListener.VoidDelegate2 VoidDelegate_o_PointerEventData_Empty;
	static SymeVo.EventTriggerListener2.VoidDelegate VoidDelegate_EmptyEvent_Empty;
	static SymeVo.EventTriggerListener2.DelegateWithParams DelegateWithParams_Empty;
	static SymeVo.DestroyCallBack.DestroyDelegate DestroyDelegate_Empty;
	static UnityEngine.UI.InputField.OnValidateInput OnValidateInput_Empty;
	static UnityEngine.Application.AdvertisingIdentifierCallback AdvertisingIdentifierCallback_Empty;
	static UnityEngine.Application.LogCallback LogCallback_Empty;
	static SymeVo.LuaButton.VoidDelegate VoidDelegate_Button_Empty;
	static SymeVo.LuaToggle.VoidDelegate VoidDelegate_bool_Empty;
	static UnityEngine.AudioClip.PCMReaderCallback PCMReaderCallback_Empty;
	static UnityEngine.AudioClip.PCMSetPositionCallback PCMSetPositionCallback_Empty;
	static BlurEffect.BlurCallBack BlurCallBack_Empty;
	static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> UnityAction_Scene_LoadSceneMode_Empty;
	static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> UnityAction_Scene_Empty;
	static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> UnityAction_Scene_Scene_Empty;
	static UnityEngine.RectTransform.ReapplyDrivenProperties ReapplyDrivenProperties_Empty;
	static UnityEngine.Canvas.WillRenderCanvases WillRenderCanvases_Empty;
	static GridAndLoop.OnInitializeItem OnInitializeItem_Empty;
	static ChatSDK.AudioLiveMsgEvent AudioLiveMsgEvent_Empty;
	static ChatSDK.MessageEvent MessageEvent_Empty;
	/// <summary>
	/// This is the non-generic System.EventHandler, taking (object, EventArgs), which is what the
	/// _o_EventArgs name stands for. The next two fields use EventHandler&lt;T&gt; with
	/// WebSocketSharp argument types.
	/// </summary>
	static System.EventHandler EventHandler_o_EventArgs_Empty;
	static System.EventHandler<WebSocketSharp.CloseEventArgs> EventHandler_o_CloseEventArgs_Empty;
	static System.EventHandler<WebSocketSharp.ErrorEventArgs> EventHandler_o_ErrorEventArgs_Empty;
	static System.Action<bool> Action_bool_Empty;
	static System.Action<JSONObject> Action_JSONObject_Empty;
	static System.Action<float> Action_float_Empty;
	static PerfTuner.DelayInvokeCb DelayInvokeCb_Empty;
	static CinemaDirector.CutsceneHandler CutsceneHandler_Empty;
	static UnityEngine.UI.RichLinkText.OnHrefClick OnHrefClick_Empty;
	/// <summary>
	/// The DOTween pairs continue here for int, uint, long, ulong, string, Vector4, Rect and
	/// RectOffset. Where the DelegateValue name says UInt32, Int64 or UInt64, the type here is the
	/// matching C# keyword type.
	/// </summary>
	static DOGetter<int> DOGetter_int_Empty;
	static DOSetter<int> DOSetter_int_Empty;
	static DOGetter<uint> DOGetter_UInt32_Empty;
	static DOSetter<uint> DOSetter_UInt32_Empty;
	static DOGetter<long> DOGetter_Int64_Empty;
	static DOSetter<long> DOSetter_Int64_Empty;
	static DOGetter<ulong> DOGetter_UInt64_Empty;
	static DOSetter<ulong> DOSetter_UInt64_Empty;
	static DOGetter<string> DOGetter_String_Empty;
	static DOSetter<string> DOSetter_String_Empty;
	static DOGetter<UnityEngine.Vector4> DOGetter_Vector4_Empty;
	static DOSetter<UnityEngine.Vector4> DOSetter_Vector4_Empty;
	static DOGetter<UnityEngine.Rect> DOGetter_Rect_Empty;
	static DOSetter<UnityEngine.Rect> DOSetter_Rect_Empty;
	static DOGetter<UnityEngine.RectOffset> DOGetter_RectOffset_Empty;
	static DOSetter<UnityEngine.RectOffset> DOSetter_RectOffset_Empty;
	/// <summary>
	/// Each of these four Unity SocialPlatforms callbacks takes an array of results. The Array
	/// suffix in the name marks that array parameter.
	/// </summary>
	static System.Action<UnityEngine.SocialPlatforms.IUserProfile[]> Action_IUserProfileArray_Empty;
	static System.Action<UnityEngine.SocialPlatforms.IAchievementDescription[]> Action_IAchievementDescriptionArray_Empty;
	static System.Action<UnityEngine.SocialPlatforms.IAchievement[]> Action_IAchievementArray_Empty;
	static System.Action<UnityEngine.SocialPlatforms.IScore[]> Action_IScoreArray_Empty;
	/// <summary>
	/// This is the System.Net.Security callback that returns bool to accept or reject a remote
	/// certificate during TLS. It is the only signature here that returns bool.
	/// </summary>
	static System.Net.Security.RemoteCertificateValidationCallback RemoteCertificateValidationCallback_Empty;
	static System.EventHandler<WebSocketSharp.MessageEventArgs> EventHandler_o_MessageEventArgs_Empty;
	static System.Action<WebSocketSharp.LogData, string> Action_LogData_String_Empty;

    /// <summary>
    /// Because this is an explicit static constructor, the runtime runs it exactly once, before the
    /// first access to any static member of DelegateFactory. As a result, Register has finished
    /// before any outside read of dict or of the fields above.
    /// </summary>
    static DelegateFactory()
    {
		// If Register throws, the exception surfaces wrapped in TypeInitializationException. Every
		// later use of DelegateFactory in the same application domain then fails too, because the
		// runtime does not retry a failed static constructor.
		Register();
	}
}
