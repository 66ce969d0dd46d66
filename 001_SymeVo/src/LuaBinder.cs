using LuaInterface;

/// <summary>
/// Registers every wrapped C# type with a Lua state, each under the module of its namespace.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		AssetNodeWrap.Register(L);
		AudioCodecWrap.Register(L);
		AudioConfigWrap.Register(L);
		CacheUnitWrap.Register(L);
		FadeInOutWrap.Register(L);
		GameEventWrap.Register(L);
		GameObjectInstanceLoaderWrap.Register(L);
		LogUIWrap.Register(L);
		LuaBehaviourWrap.Register(L);
		ModelGroupWrap.Register(L);
		QuestionnaireSDKManagerWrap.Register(L);
		ResPackageInfoWrap.Register(L);
		ResPackageMgrWrap.Register(L);
		ScrollViewWrap.Register(L);
		StartUpProcessWrap.Register(L);
		SuperSDKDataWrap.Register(L);
		TimeSliceManagerWrap.Register(L);
		TimeSliceWrap.Register(L);
		XModelRTTMgrWrap.Register(L);
		L.BeginModule("QuestionnaireSDKManager");
		QuestionnaireSDKManager_QuestionnaireInfoWrap.Register(L);
		L.EndModule();
		L.BeginModule("ChatSDK");
		ChatSDK_MessageWrap.Register(L);
		L.EndModule();
		L.BeginModule("PelnoLor");
		PelnoLor_ChildRollWrap.Register(L);
		PelnoLor_CombineMeshWrap.Register(L);
		PelnoLor_GameManagerWrap.Register(L);
		PelnoLor_TimerWrap.Register(L);
		L.EndModule();
		L.BeginModule("SymeVo");
		SymeVo_ActionListenerWrap.Register(L);
		SymeVo_CameraShakeWrap.Register(L);
		SymeVo_CameraZoomWrap.Register(L);
		SymeVo_CoroutineManagerWrap.Register(L);
		SymeVo_CustomTimerWrap.Register(L);
		SymeVo_DestroyCallBackWrap.Register(L);
		SymeVo_LuaButtonWrap.Register(L);
		SymeVo_LuaSliderWrap.Register(L);
		SymeVo_LuaToggleWrap.Register(L);
		SymeVo_ModelRotationWrap.Register(L);
		SymeVo_OnHitEffectWrap.Register(L);
		SymeVo_ResourcesManagerWrap.Register(L);
		SymeVo_Singleton_ResPackageMgrWrap.Register(L);
		L.EndModule();
		L.BeginModule("System");
		System_EventArgsWrap.Register(L);
		L.EndModule();
		L.BeginModule("UGAME");
		UGAME_LODManagerWrap.Register(L);
		L.EndModule();
		L.BeginModule("UnityEngine");
		UnityEngine_DeviceOrientationWrap.Register(L);
		UnityEngine_RenderTextureFormatWrap.Register(L);
		L.EndModule();
		L.BeginModule("WebSocketSharp");
		WebSocketSharp_LoggerWrap.Register(L);
		L.EndModule();
		L.EndModule();
	}
}
