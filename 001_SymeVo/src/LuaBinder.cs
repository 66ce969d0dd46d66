using LuaInterface;

/// <summary>
/// Registers every wrapped C# type with a Lua state, each under the module of its namespace.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		AudioCodecWrap.Register(L);
		AudioConfigWrap.Register(L);
		GameEventWrap.Register(L);
		LuaBehaviourWrap.Register(L);
		QuestionnaireSDKManagerWrap.Register(L);
		ScrollViewWrap.Register(L);
		StartUpProcessWrap.Register(L);
		TimeSliceManagerWrap.Register(L);
		TimeSliceWrap.Register(L);
		L.BeginModule("QuestionnaireSDKManager");
		QuestionnaireSDKManager_QuestionnaireInfoWrap.Register(L);
		L.EndModule();
		L.BeginModule("PelnoLor");
		PelnoLor_ChildRollWrap.Register(L);
		L.EndModule();
		L.BeginModule("SymeVo");
		SymeVo_CoroutineManagerWrap.Register(L);
		SymeVo_CustomTimerWrap.Register(L);
		L.EndModule();
		L.BeginModule("System");
		System_EventArgsWrap.Register(L);
		L.EndModule();
		L.BeginModule("UnityEngine");
		UnityEngine_DeviceOrientationWrap.Register(L);
		UnityEngine_RenderTextureFormatWrap.Register(L);
		L.EndModule();
		L.EndModule();
	}
}
