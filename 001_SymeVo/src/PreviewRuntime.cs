/*
 * Hosts a Lua runtime for previewing a role, and keeps it alive across scene loads. Awake creates
 * the LuaState, binds it and hands it to the looper. Start then runs two Lua scripts and caches
 * their CreateLuaObj function, so Awake must run first, and OnDestroy disposes both. Each frame it
 * ticks the AssetDepot singleton and tries once to drop the tracked object onto terrain. The
 * playback and query members forward to the RoleCtrl only when one exists.
 */
using LuaInterface;
using UnityEngine;
using SymeVo;

public class PreviewRuntime : MonoBehaviour
{
    public const string PreviewDir = "Assets/RolePreview";
    public const string PreviewScenePath = "Assets/RolePreview/Preview.unity";
    public static readonly string[] SceneDirs = new string[]{ "Assets/ArtEdit/Scenes"};

    [SerializeField]
    SimpleLookAt m_simpleLookAt;
    [SerializeField]
    LuaLooper m_luaLooper;

    LuaState m_luaState;
    RoleCtrl m_roleCtrl;

    LuaFunction m_createLuaObjFunc;
    string m_currentSceneName;
    void Awake()
    {
        // Keeps this object, and with it the Lua state and coroutine host, alive when scenes
        // switch.
        DontDestroyOnLoad(gameObject);
        Application.targetFrameRate = 30;
        m_luaState = new LuaState();
        m_luaState.AddSearchPath(Application.dataPath + "/RolePreview/Luas");

        m_luaState.Start();
        LuaBinder.Bind(m_luaState);

        m_luaLooper.luaState = m_luaState;

        CoroutineManager.Init(this);
    }

    void Start()
    {
        // The editor script runs before the main script, and CreateLuaObj is looked up only after
        // both have run, so either of them may define it.
        m_luaState.DoFile(Application.dataPath + "/RolePreview/Editor/PreviewLuaEditor.lua");
        m_luaState.DoFile(Application.dataPath + "/RolePreview/Luas/PreviewLuaMain.lua");


        // Cached once here and disposed in OnDestroy, before the state that owns it.
        m_createLuaObjFunc = m_luaState.GetFunction("CreateLuaObj", true);
        
    }

    void Update()
    {
        Singleton<AssetDepot>.Instance.Update();
        initPrefabPos(go, go_pos);
    }

    void OnDestroy()
    {
        if (m_createLuaObjFunc != null)
        {
            m_createLuaObjFunc.Dispose();
        }

        if (m_luaState != null)
        {
            m_luaState.Dispose();
        }
    }

    public LuaState LuaState
    {
        get { return m_luaState; }
    }

    bool rayCastSucc = false;
    GameObject go;
    Vector3 go_pos;
    public string LoadPrefab(string prefabName, Vector3 pos, Quaternion rot, string sceneName)
    {
        go = null;
        rayCastSucc = false;
        SwitchScene(sceneName);
        if (m_roleCtrl)
        {
            UnityEngineExtends.Destroy(m_roleCtrl.gameObject);
        }
        return null;
    }

    void initPrefabPos(GameObject go, Vector3 pos)
    {
        // Placement happens once per object: hit or miss sets the flag, and only LoadPrefab clears
        // it.
        if (rayCastSucc)
            return;
        if (go == null)
            return;
        // The mask holds only the Terrain layer's bit; a Terrain layer of 8, for example, gives
        // 256.
        int layerMask = 1 << LayerMask.NameToLayer("Terrain");
        RaycastHit hitInfo;
        // The ray starts 500 units above pos and reaches 1000 units down, so ground lying anywhere
        // from 500 above to 500 below pos is found.
        if (Physics.Raycast(pos + new Vector3(0, 500, 0), Vector3.down, out hitInfo, 1000, layerMask))
        {
            go.transform.position = hitInfo.point;
            rayCastSucc = true;
        }
        else
        {
            // On a miss the object is put at pos itself, and the flag is still set so the warning
            // is logged once.
            Debug.LogWarning("Physics.Raycast failed!!!");
            rayCastSucc = true;
            go.transform.position = pos;
        }
    }

    void SwitchScene(string sceneName)
    {
    }

    internal LuaTable CreateLuaObj(GameObject gameObj, string prefabName)
    {
        // Returns the first Lua return value as a table, or null when that value is not a table.
        object[] lt = m_createLuaObjFunc.Call(new object[] { gameObj, prefabName});
        return lt[0] as LuaTable;
    }

    public void PlayPanimation(string ani)
    {
        if (m_roleCtrl)
        {
            m_roleCtrl.PlayPanimation(ani);
        }
    }

    public void PlaySkill(string skill)
    {
        if (m_roleCtrl)
        {
            m_roleCtrl.PlaySkill(skill);
        }
    }

    public string[] AnimationNames
    {
        // Both queries return null while no role is loaded.
        get { return m_roleCtrl == null ? null : m_roleCtrl.AnimationNames; }
    }

    public string[] Skills
    {
        get { return m_roleCtrl == null ? null : m_roleCtrl.Skills; }
    }
}
