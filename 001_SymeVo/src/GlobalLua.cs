/*
 * Bridges Unity C# code to global Lua tables and functions that live in the Lua state owned by
 * LuaScriptMgr. Each accessor fetches its table from _G, or from another cached table, on first
 * use and keeps it in a private field. It also registers the reference with LuaRefUpdater, with
 * this component as owner, so the reference is disposed when the component goes away. Awake
 * assigns the static Instance, which gives other scripts a shared entry point. ClearLuaTable
 * disposes and nulls the cached references so the next access fetches them again, and Update
 * refreshes the cached Lua state every frame.
 */
using System;
using UnityEngine;
using LuaInterface;
using UnityEngine.SceneManagement;

public class GlobalLua : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake; with several GlobalLua components, the last one awakened wins.
    /// </summary>
    public static GlobalLua Instance { set; get; }

    /// <summary>
    /// One-shot flag: when set, the next Update clears it and reads LocalPlayer from UnitManager
    /// again.
    /// </summary>
    public bool cutScene = false;
    public bool TestScene = false;

    LuaScriptMgr m_LuaScriptMgr = null;
    /// <summary>
    /// Caches LuaScriptMgr.Instance on the first non-null read; until the manager exists it keeps
    /// returning null and retries on each access.
    /// </summary>
    public LuaScriptMgr LuaScriptMgr {
        get {
            if (m_LuaScriptMgr == null) {
                m_LuaScriptMgr = LuaScriptMgr.Instance;
            }
            return m_LuaScriptMgr;
        }
    }
    LuaState m_LuaState = null;
    /// <summary>
    /// Returns null until LuaScriptMgr.Instance exists. Update also overwrites the cached value
    /// every frame, so it follows the manager's current lua state.
    /// </summary>
    public LuaState LuaState {
        get {
            if(m_LuaState == null && LuaScriptMgr.Instance != null)
            {
                m_LuaState = LuaScriptMgr.Instance.lua;
            }
            return m_LuaState;
        }
    }

    LuaTable m_UnitManagerLua = null;
    /// <summary>
    /// Looks up _G.UnitManager once. Unlike most table getters here, it returns null instead of
    /// touching a missing Lua state. A missing global also yields null, and the lookup is retried
    /// on later reads.
    /// </summary>
    public LuaTable UnitManagerLua {
        get {
            if (m_UnitManagerLua == null)
            {
                if (LuaState == null)
                {
                    return null;
                }
                LuaTable globalTable = LuaState.GetTable ("_G");
                m_UnitManagerLua = (LuaTable)globalTable["UnitManager"];
				LuaRefUpdater.AddToObj(m_UnitManagerLua, this);
            }
            return m_UnitManagerLua;
        }
    }
    /// <summary>
    /// This public field hides the inherited Component.gameObject. Code reaching it through a
    /// GlobalLua reference gets this field, which is null unless assigned.
    /// </summary>
    public UnityEngine.GameObject gameObject = null;

	LuaTable m_LocalPlayerLua = null;
    /// <summary>
    /// Depends on UnitManagerLua, so it stays null until both the Lua state and _G.UnitManager
    /// exist.
    /// </summary>
    public LuaTable LocalPlayerLua {
        get {
            if (m_LocalPlayerLua == null && UnitManagerLua != null) {
                m_LocalPlayerLua = (LuaTable)UnitManagerLua ["LocalPlayer"];
				LuaRefUpdater.AddToObj(m_LocalPlayerLua, this);
                if (m_LocalPlayerLua != null) {
                    // Lua numbers arrive as doubles, hence the cast. The Guid is copied out when
                    // the table is first found.
                    LocalPlayerGuid = (System.Double)m_LocalPlayerLua ["Guid"];
                }
            }
            return m_LocalPlayerLua;
        }
    }
    /// <summary>
    /// Stays zero until LocalPlayerLua has been read successfully.
    /// </summary>
    public double LocalPlayerGuid = 0;

    LuaTable m_UIManagerLua = null;
    /// <summary>
    /// Dereferences LuaState directly, so this getter and the similar ones below require the Lua
    /// state to exist before first access.
    /// </summary>
    public LuaTable UIManagerLua {
        get {
            if (m_UIManagerLua == null)
            {
                LuaTable globalTable = LuaState.GetTable ("_G");
                m_UIManagerLua = (LuaTable)globalTable["UIManager"];
				LuaRefUpdater.AddToObj(m_UIManagerLua, this);
            }
            return m_UIManagerLua;
        }
    }

    LuaTable m_CameraManager = null;
    public LuaTable CameraManagerLua {
        get {
            if (m_CameraManager == null)
            {
                LuaTable globalTable = LuaState.GetTable ("_G");
                m_CameraManager = (LuaTable)globalTable["CameraManager"];
				LuaRefUpdater.AddToObj(m_CameraManager, this);
            }
            return m_CameraManager;
        }
    }

    LuaTable m_H5Sdk = null;
    public LuaTable H5Sdk {
        get {
            if (m_H5Sdk == null)
            {
                LuaTable globalTable = LuaState.GetTable ("_G");
                m_H5Sdk = (LuaTable)globalTable["H5Sdk"];
				LuaRefUpdater.AddToObj(m_H5Sdk, this);
	        }
	        return m_H5Sdk;
        }
    }
	LuaFunction m_H5SdkOnPay = null;
    /// <summary>
    /// Resolves H5Sdk.OnPay on first use and forwards the product id. If H5Sdk has no OnPay, the
    /// call is skipped and the lookup is repeated on the next call.
    /// </summary>
    public void H5SdkOnPay(String productId)
    {
        if (m_H5SdkOnPay == null)
        {
            m_H5SdkOnPay = H5Sdk.GetLuaFunction("OnPay");
			LuaRefUpdater.AddToObj(m_H5SdkOnPay, this);
        }
        if (m_H5SdkOnPay != null)
        {
            m_H5SdkOnPay.Call(productId);
        }
    }
	LuaFunction m_H5SdkOnClosed = null;
    /// <summary>
    /// Same lazy lookup as H5SdkOnPay, for OnClosed called with no arguments.
    /// </summary>
    public void H5SdkOnClosed()
    {
        if (m_H5SdkOnClosed == null)
        {
            m_H5SdkOnClosed = H5Sdk.GetLuaFunction("OnClosed");
			LuaRefUpdater.AddToObj(m_H5SdkOnClosed, this);
        }
        if (m_H5SdkOnClosed != null)
        {
            m_H5SdkOnClosed.Call();
        }
    }

    float m_GlobalVolume = -1F;//全局音量，参考音量，用于微调最终输出
    LuaTable m_AudioManager = null;
    /// <summary>
    /// A negative m_GlobalVolume means it has not been read yet; it is loaded from
    /// AudioManager.GlobalVolume and then kept. A stored value of zero or below returns 0.6
    /// instead. For example, a Lua value of 0.8 returns 0.8, while 0 is cached as 0 and every later
    /// read returns 0.6.
    /// </summary>
    public float GlobalVolume
    {
        get
        {
            if (m_AudioManager == null)
            {
                LuaTable globalTable = LuaState.GetTable ("_G");
                m_AudioManager = (LuaTable)globalTable["AudioManager"];
				LuaRefUpdater.AddToObj(m_AudioManager, this);
            }
            if(m_GlobalVolume < 0 && m_AudioManager != null)
            {
                // The Lua number comes back as a boxed double, so it is unboxed as double before
                // narrowing to float.
                m_GlobalVolume = (float)((double)m_AudioManager["GlobalVolume"]);
            }
            if (m_GlobalVolume > 0)
            {
                return m_GlobalVolume;
            }
            else
            {
                return 0.6F;
            }
        }
    }

    LuaFunction m_OnCameraDistanceChange = null;
    /// <summary>
    /// Shares m_CameraManager with CameraManagerLua, so whichever runs first fills it. Unlike that
    /// getter, it checks LuaState first. When the table or OnDistanceChange is missing, it logs and
    /// returns instead of throwing, and the lookup is retried on the next call.
    /// </summary>
    public void OnCameraDistanceChange(float distance)
    {
        if (m_CameraManager == null && LuaState != null)
        {
            LuaTable globalTable = LuaState.GetTable ("_G");
            m_CameraManager = (LuaTable)globalTable["CameraManager"];
			LuaRefUpdater.AddToObj(m_CameraManager, this);
        }
        if (m_CameraManager == null)
        {
            Debugger.LogError("m_CameraManager is null");
            return;
        }

        if (m_OnCameraDistanceChange == null)
        {
            m_OnCameraDistanceChange = m_CameraManager.GetLuaFunction ("OnDistanceChange");
			LuaRefUpdater.AddToObj(m_OnCameraDistanceChange, this);
        }
        if (m_OnCameraDistanceChange == null)
        {
            Debugger.LogError("m_OnCameraDistanceChange is null");
            return;
        }
        m_OnCameraDistanceChange.Call(distance);
    }

    LuaTable m_SceneManager = null;
    public LuaTable SceneManagerLua
    {
        get
        {
            if (m_SceneManager == null)
            {
                LuaTable globalTable = LuaState.GetTable("_G");
                m_SceneManager = (LuaTable)globalTable["SceneManager"];
				LuaRefUpdater.AddToObj(m_SceneManager, this);
            }
            return m_SceneManager;
        }
    }

    /// <summary>
    /// Not cached: reads SceneManager.cur_backGound on every access. The as-cast yields null when
    /// the field is missing or holds something other than a GameObject.
    /// </summary>
    public UnityEngine.GameObject CurBackGroundSoundObj
    {
        get
        {
            LuaTable sceneManager = SceneManagerLua;
            if (sceneManager != null)
            {
                return sceneManager["cur_backGound"] as UnityEngine.GameObject;
            }
            return null;
        }
    }

    //场景加载完成回调
	LuaFunction m_OnLoadFinished = null;
    /// <summary>
    /// Matches the signature of SceneManager.sceneLoaded. Forwards the scene name and the load mode
    /// as an int (Single is 0, Additive is 1) to the Lua SceneManager.OnLoadFinished. It shares
    /// m_SceneManager with SceneManagerLua.
    /// </summary>
    public void OnLoadFinished(UnityEngine.SceneManagement.Scene p1, UnityEngine.SceneManagement.LoadSceneMode p2)
    {
        if (m_SceneManager == null)
        {
            LuaTable globalTable = LuaState.GetTable("_G");
            m_SceneManager = (LuaTable)globalTable["SceneManager"];
            LuaRefUpdater.AddToObj(m_SceneManager, this);
        }
        if (m_SceneManager == null)
        {
            Debugger.LogError("m_SceneManager is null");
            return;
        }

        if (m_OnLoadFinished == null)
        {
            m_OnLoadFinished = m_SceneManager.GetLuaFunction("OnLoadFinished");
            LuaRefUpdater.AddToObj(m_OnLoadFinished, this);
        }
        if (m_OnLoadFinished == null)
        {
            Debugger.LogError("m_OnLoadFinished is null");
            return;
        }
        m_OnLoadFinished.Call(p1.name, (int)p2);
    }

    LuaFunction m_OnSceneUnLoaded = null;
    /// <summary>
    /// Matches the signature of sceneUnloaded. A missing Lua state, _G, SceneManager or function
    /// ends the call silently rather than logging. Unloads that happen before the Lua side exists
    /// are therefore ignored.
    /// </summary>
    public void OnSceneUnLoaded(UnityEngine.SceneManagement.Scene scene)
    {
        if (LuaState == null)
        {
            return;
        }

        if (m_SceneManager == null)
        {
            LuaTable globalTable = LuaState.GetTable("_G");
            if(globalTable == null)
            {
                return;
            }
            m_SceneManager = (LuaTable)globalTable["SceneManager"];
			LuaRefUpdater.AddToObj(m_SceneManager, this);
        }

        if (m_OnSceneUnLoaded == null)
        {
            if (m_SceneManager == null)
            {
                return;
            }
            m_OnSceneUnLoaded = m_SceneManager.GetLuaFunction("OnSceneUnLoaded");
			LuaRefUpdater.AddToObj(m_OnSceneUnLoaded, this);
        }
        if (m_OnSceneUnLoaded == null)
        {
            return;
        }
        m_OnSceneUnLoaded.Call(scene.name);
    }


    LuaTable m_CutsceneManager = null;
    public LuaTable CutsceneManagerLua {
        get {
            if (m_CutsceneManager == null)
            {
                LuaTable globalTable = LuaState.GetTable ("_G");
                m_CutsceneManager = (LuaTable)globalTable["CutsceneManager"];
				LuaRefUpdater.AddToObj(m_CutsceneManager, this);
            }
            return m_CutsceneManager;
        }
    }
    
	LuaTable m_LodManagerLua = null;
	public LuaTable LodManagerLua {
		get {
			if (m_LodManagerLua == null)
			{
				LuaTable globalTable = LuaState.GetTable ("_G");
				m_LodManagerLua = (LuaTable)globalTable["LodManager"];
				LuaRefUpdater.AddToObj(m_LodManagerLua, this);
			}
			return m_LodManagerLua;
		}
	}
	LuaFunction m_GetLodParam = null;
	/// <summary>
	/// Calls LodManager.GetLodParam with the table as its first, method-style self argument and the
	/// enum's integer value. It then converts the first return value; a Lua result of 3 arrives as
	/// the double 3.0 and becomes 3. LodManager and its GetLodParam must exist when this is called.
	/// </summary>
	public Int32 GetLodParam(LodType type)
	{
		if (m_GetLodParam == null)
		{
			m_GetLodParam = LodManagerLua.GetLuaFunction ("GetLodParam");
			LuaRefUpdater.AddToObj(m_GetLodParam, this);
		}
		return Convert.ToInt32(m_GetLodParam.Call(new object[]{LodManagerLua, (int)type})[0]);
	}

    /// <summary>
    /// Static, so every instance shares it; Awake resets it to true.
    /// </summary>
    public static bool IsPlaySound = true;

	// Use this for initialization
	void Awake () 
	{
		Instance = this;
        IsPlaySound = true;
	}
	
	// Use this for initialization
	void Start () 
	{
	}

    /// <summary>
    /// Reads lua from the script manager every frame so that m_LuaState tracks it if the manager
    /// replaces its state. The cached tables themselves are not refreshed here.
    /// </summary>
    void Update()
    {        
        if (this.LuaScriptMgr != null)
        {
            m_LuaState = this.LuaScriptMgr.lua;
        }
        
        if (cutScene)
        {
            cutScene = false;
            // Needs UnitManagerLua to be non-null at the time cutScene is raised.
            m_LocalPlayerLua = (LuaTable)UnitManagerLua ["LocalPlayer"];
        }
    }
        
    /// <summary>
    /// Disposes each cached Lua reference and nulls its field, so the lazy getters fetch fresh ones
    /// next time. m_LuaState, m_GlobalVolume and LocalPlayerGuid keep their values, so a volume
    /// that was already read is not read from Lua again.
    /// </summary>
    public void ClearLuaTable()
    {
		if(m_LocalPlayerLua != null){
            m_LocalPlayerLua.Dispose();
            m_LocalPlayerLua = null;
        }
		if (m_UnitManagerLua != null)
        {
            m_UnitManagerLua.Dispose();
            m_UnitManagerLua = null;
        }
        if (m_UIManagerLua != null)
        {
            m_UIManagerLua.Dispose();
            m_UIManagerLua = null;
        }
        if (m_SceneManager != null)
        {
            m_SceneManager.Dispose();
            m_SceneManager = null;
        }
        if (m_AudioManager != null)
        {
            m_AudioManager.Dispose();
            m_AudioManager = null;
        }
        if (m_H5Sdk != null)
        {
            m_H5Sdk.Dispose();
            m_H5Sdk = null;
        }
        if (m_H5SdkOnPay != null)
        {
            m_H5SdkOnPay.Dispose();
            m_H5SdkOnPay = null;
        }
        if (m_H5SdkOnClosed != null)
        {
            m_H5SdkOnClosed.Dispose();
            m_H5SdkOnClosed = null;
        }
		if (m_LodManagerLua != null)
		{
			m_LodManagerLua.Dispose();
			m_LodManagerLua = null;
		}
		if (m_GetLodParam != null)
		{
			m_GetLodParam.Dispose();
			m_GetLodParam = null;
		}
        if (m_CutsceneManager != null)
        {
            m_CutsceneManager.Dispose();
            m_CutsceneManager = null;
        }
        if (m_CameraManager != null)
        {
            m_CameraManager.Dispose();
            m_CameraManager = null;
        }
        if (m_OnCameraDistanceChange != null)
        {
            m_OnCameraDistanceChange.Dispose();
            m_OnCameraDistanceChange = null;
        }
        if (m_SetTextForLocalize != null)
        {
            m_SetTextForLocalize.Dispose();
            m_SetTextForLocalize = null;
        }
        if (m_OnLoadFinished != null)
        {
            m_OnLoadFinished.Dispose();
            m_OnLoadFinished = null;
        }
        if (m_OnSceneUnLoaded != null)
        {
            m_OnSceneUnLoaded.Dispose();
            m_OnSceneUnLoaded = null;
        }
		if (m_OnClickGround != null)
		{
			m_OnClickGround.Dispose();
			m_OnClickGround = null;
		}
		if (m_SetBottomGroupHide != null)
		{
			m_SetBottomGroupHide.Dispose();
			m_SetBottomGroupHide = null;
		}	
    }

    /// <summary>
    /// Disposes the cached references first, then asks LuaRefUpdater to drop and dispose whatever
    /// it still tracks for this owner.
    /// </summary>
    public void OnDestory()
    {
        ClearLuaTable();
        LuaRefUpdater.OnObjDestroy(this);
    }
    //==========================================================================================
    #region 与UnitMgr连接

    LuaFunction m_SetTextForLocalize = null;
    /// <summary>
    /// Read as a field of UnitManager rather than through GetLuaFunction. The cast throws if that
    /// field holds something other than a function.
    /// </summary>
    public LuaFunction SetTextForLocalize {
        get {
            if (m_SetTextForLocalize == null && UnitManagerLua != null)
            {
                m_SetTextForLocalize = (LuaFunction)UnitManagerLua ["SetTextForLocalize"];
				LuaRefUpdater.AddToObj(m_SetTextForLocalize, this);
            }
            return m_SetTextForLocalize;
        }
    }

	LuaFunction m_OnClickGround = null;
	public LuaFunction OnClickGround {
		get {
			if (m_OnClickGround == null && UnitManagerLua != null)
			{
				m_OnClickGround = (LuaFunction)UnitManagerLua ["OnClickGround"];
				LuaRefUpdater.AddToObj(m_OnClickGround, this);
			}
			return m_OnClickGround;
		}
	}

	LuaFunction m_SetBottomGroupHide = null;
	/// <summary>
	/// Reads _G.UIPnlFight.SetBottomGroupHide, so the Lua state and the UIPnlFight table must exist
	/// on first access. Only the function is registered with LuaRefUpdater, not the intermediate
	/// table.
	/// </summary>
	public LuaFunction SetBottomGroupHide {
		get {
			if (m_SetBottomGroupHide == null)
			{
				LuaTable globalTable = LuaState.GetTable ("_G");
				LuaTable uipnlFight = (LuaTable)globalTable["UIPnlFight"];
				m_SetBottomGroupHide = (LuaFunction)uipnlFight ["SetBottomGroupHide"];
				LuaRefUpdater.AddToObj(m_SetBottomGroupHide, this);
			}
			return m_SetBottomGroupHide;
		}
	}
    #endregion
}
