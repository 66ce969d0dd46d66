// The player's host: it points the engine stand-in at the data folder, builds the objects of the game's first
// scene as Unity loads them from the scene file, registers scene "Start" and the prefab that the game loads by
// name (the art itself is not here: blank objects carry the components and the links that the code reads), and
// plays the platform, which starts the SDK once scene "Start" is up. Program and the tests run it.
using System;
using System.IO;
using LuaInterface;
using PelnoLor;
using SuperSDKForUnity3D;
using SymeVo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public const float FrameSeconds = 1f / 30f;

    static bool s_Registered;
    static bool s_SdkPending;

    /// <summary>
    /// The data folder holds StreamingAssets (the package), Persistent (the game's own files, made if missing),
    /// Cache and Lua (the game's scripts).
    /// </summary>
    public static void Start(string dataFolder)
    {
        Application.dataPath = dataFolder;
        Application.persistentDataPath = Path.Combine(dataFolder, "Persistent");
        Application.temporaryCachePath = Path.Combine(dataFolder, "Cache");
        Directory.CreateDirectory(Application.persistentDataPath);
        LuaFileUtils.Instance.AddSearchPath(Path.Combine(dataFolder, "Lua"));
        s_SdkPending = false;
        if (!s_Registered)
        {
            s_Registered = true;
            SceneManager.RegisterScene("Start", BuildStart);
            SceneManager.sceneLoaded += (scene, mode) => s_SdkPending |= scene.name == "Start";
        }
        Resources.Register("PanelLogo", BuildPanelLogo());
        Resources.Register("Hero", BuildHero());
        Resources.Register("SymeVo.UIModule", BuildUIModuleWindow());
        Resources.Register("DlgTips", BuildDlgTips());
        BuildAwake();
    }

    /// <summary>
    /// One frame; after the first frame of scene "Start" the platform starts the SDK with the game's callback.
    /// </summary>
    public static void Step()
    {
        PlayerLoop.RunFrames(1, FrameSeconds);
        if (s_SdkPending)
        {
            s_SdkPending = false;
            SuperSDKOpenApi.getInstance().Init(new PlatformInterface2());
        }
    }

    /// <summary>
    /// A UI object (RectTransform) under parent with those components, as the scenes and prefabs hold them.
    /// </summary>
    public static GameObject UI(string name, Transform parent, params Type[] components)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        foreach (Type c in components)
            go.AddComponent(c);
        return go;
    }

    static T UI<T>(string name, Transform parent) where T : Component
    {
        return UI(name, parent, typeof(T)).GetComponent<T>();
    }

    // The first scene: the logos with the camera's listener, and the log corner with its viewer.
    static void BuildAwake()
    {
        GameObject awake = UI("AwakeScene", null);
        Transform[] logos = new Transform[3];
        for (int i = 0; i < logos.Length; i++)
        {
            logos[i] = UI("Logo" + (i + 1), awake.transform, typeof(CanvasGroup)).transform;
            logos[i].gameObject.SetActive(false);
        }
        GameObject loading = UI("Loading", awake.transform);
        loading.SetActive(false);
        UI("Camera", awake.transform, typeof(AudioListener));
        AwakeScene awakeScene = awake.AddComponent<AwakeScene>();
        awakeScene.logos = logos;
        awakeScene.loading = loading;

        GameObject logNode = UI("LogNode", null, typeof(DontDestroyOnLoad));
        LogUI logUI = BuildLogUI(logNode.transform);
        logUI.mUniOutLog = logNode.AddComponent<UniOutLog>();
    }

    // The log viewer, hidden: its tabs, filters, buttons and a scroll view of 22 recycled rows.
    static LogUI BuildLogUI(Transform parent)
    {
        GameObject go = UI("LogUI", parent);
        go.SetActive(false);
        LogUI logUI = go.AddComponent<LogUI>();
        logUI.mConentText = UI<Text>("Content", go.transform);
        logUI.mPageText = UI<Text>("Page", go.transform);
        ToggleGroup tabs = UI<ToggleGroup>("Tabs", go.transform);
        logUI.mBtnMuLog = Tab("MuLog", tabs);
        logUI.mBtnLog = Tab("Log", tabs);
        logUI.mBtnWarn = Tab("Warn", tabs);
        logUI.mBtnError = Tab("Error", tabs);
        logUI.mBtnUserLog = Tab("UserLog", tabs);
        logUI.mLogTypeObject = UI("LogTypes", go.transform);
        logUI.mToggle1 = UI<Toggle>("ShowLog", logUI.mLogTypeObject.transform);
        logUI.mToggle2 = UI<Toggle>("ShowWarn", logUI.mLogTypeObject.transform);
        logUI.mToggle3 = UI<Toggle>("ShowError", logUI.mLogTypeObject.transform);
        logUI.mToggle1.isOn = logUI.mToggle2.isOn = logUI.mToggle3.isOn = true;
        logUI.mBtnClose = UI<Button>("Close", go.transform);
        logUI.mFont1 = UI<Button>("FontAdd", go.transform);
        logUI.mFont2 = UI<Button>("FontDec", go.transform);
        logUI.mSlider = UI<Slider>("Slider", go.transform);
        logUI.mScrollRect = UI<ScrollRect>("Scroll", go.transform);
        logUI.mLoopScrollRect = UI<ScrollRect>("LoopScroll", go.transform);
        logUI.mGridAndLoop = UI<GridAndLoop>("Grid", logUI.mLoopScrollRect.transform);
        logUI.mLoopScrollRect.content = (RectTransform)logUI.mGridAndLoop.transform;
        for (int i = 1; i <= 22; i++)
            UI("EmptyGO" + i, logUI.mGridAndLoop.transform);
        logUI.m_TemplateItem = UI("Item", go.transform);
        UI<Text>("Text", logUI.m_TemplateItem.transform);
        logUI.m_TemplateItem.SetActive(false);
        return logUI;
    }

    static Toggle Tab(string name, ToggleGroup group)
    {
        Toggle tab = UI<Toggle>(name, group.transform);
        tab.group = group;
        return tab;
    }

    // Scene "Start": the object of the game's managers, and the main camera.
    static void BuildStart()
    {
        GameObject go = new GameObject("GameManager");
        go.AddComponent<TimeSliceManager>();
        go.AddComponent<TimerManager>();
        go.AddComponent<LuaRefUpdater>();
        go.AddComponent<GlobalLua>();
        go.AddComponent<UGAME.LODManager>();
        go.AddComponent<ShowUpdate>();
        go.AddComponent<UpdateManager>();
        go.AddComponent<ResourcesManager>();
        go.AddComponent<HeartTickCheck>();
        go.AddComponent<PelnoLor.Net.NetworkManager>();
        go.AddComponent<GameManager>();
        go.AddComponent<ServerList>();
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<MainCamera>();
    }

    // The character of the "characters" bundle: what its clips' animation events reach (the listener, its sound
    // source and animator, the right hand's weapon point that effects attach to).
    static GameObject BuildHero()
    {
        GameObject go = new GameObject("Hero");
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        go.AddComponent<ActionListener>();
        new GameObject("RWeaponPoint").transform.SetParent(go.transform, false);
        return go;
    }

    // The window of a UIModule opened by its own class's name (SymeVo.UIModule): a LuaButton and a GridView list
    // whose hidden template item is a text.
    static GameObject BuildUIModuleWindow()
    {
        GameObject go = UI("SymeVo.UIModule", null);
        go.SetActive(false);
        UI<LuaButton>("Button", go.transform);
        GridView list = UI<GridView>("List", go.transform);
        list.prefabItem = UI<Text>("Item", list.transform).gameObject;
        go.SetActive(true);
        return go;
    }

    // The update-check panel that GameManager loads: the progress bar and its texts.
    static GameObject BuildPanelLogo()
    {
        GameObject go = UI("PanelLogo", null);
        go.SetActive(false);
        LogoExtract logo = go.AddComponent<LogoExtract>();
        logo.imgProcess = UI<Slider>("LoadBar", go.transform);
        logo.txtVer = UI<Text>("Version", go.transform);
        logo.txtProc = UI<Text>("Process", go.transform);
        logo.numProc = UI<Text>("ProTxt", go.transform);
        go.SetActive(true);
        return go;
    }

    // The error dialog that DlgTipsCSharp loads ("DlgTips"): its texts and the OK, Cancel and single OK buttons.
    static GameObject BuildDlgTips()
    {
        GameObject go = UI("DlgTips", null);
        go.SetActive(false);
        DlgTips dlg = go.AddComponent<DlgTips>();
        dlg.m_Title = UI<Text>("Title", go.transform);
        dlg.mDesc = UI<Text>("Desc", go.transform);
        dlg.m_Desc_Content2 = UI<Text>("Desc2", go.transform);
        dlg.mOK = DlgButton("OK", go.transform);
        dlg.mCancel = DlgButton("Cancel", go.transform);
        dlg.mOK_Single = DlgButton("OKSingle", go.transform);
        go.SetActive(true);
        return go;
    }

    static LuaButton DlgButton(string name, Transform parent)
    {
        LuaButton button = UI<LuaButton>(name, parent);
        UI<Text>("Text", button.transform);
        return button;
    }
}
