using System.Collections;
using System.IO;
using System.Text;
using LuaInterface;
using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// The game's start: the build's version type (the package's VersionType.txt) and package name,
    /// the update-check panel, the hot update once the SDK is ready, and the Lua side, started when it
    /// is first used. UpdateManager on the same object reaches it by SendMessage.
    /// </summary>
    public class GameManager : BaseLua
    {
        public static GameManager Instance { get; private set; }

        public static float BackgroundTimeLimit = 300f;
        public static float curBrightnessValue = 1f;
        public static float localBrightnessValue = 1f;

        public EPlatform Platform;
        public string platform;
        public bool LogCombat;
        public bool LogBuff;
        public bool RecordForBot;
        public bool RecordPackage;
        public bool CheckUpdate = true;
        public bool ShowTestServer;
        public LuaScriptMgr m_ScriptMgr;
        public string Version = string.Empty;
        public string DeviceInfo = string.Empty;
        public string OPInfo = string.Empty;
        public string UniqueInfo = string.Empty;
        public GameObject mLogoObj;
        public GameObject mCheckObj;
        public bool isEditor;
        public float StartBackgroundTime;
        public string DeafaultVersionType = "internal_1";
        public string CurVersionType;
        public string CurPackageName = string.Empty;
        public bool IsEnableGC = true;
        public bool LuaFuncProfilerEnabled;

        bool m_LoadCheckUISign;

        void Awake()
        {
            Instance = this;
            CurVersionType = DeafaultVersionType;
            CurPackageName = Application.bundleIdentifier;
            RuntimePlatform rp = Application.platform;
            Platform = rp == RuntimePlatform.Android ? EPlatform.Android : rp == RuntimePlatform.IPhonePlayer ? EPlatform.IOS : EPlatform.PC;
            platform = Platform.ToString();
            isEditor = rp == RuntimePlatform.WindowsEditor || rp == RuntimePlatform.OSXEditor || rp == RuntimePlatform.LinuxEditor;
            if (mLogoObj == null)
            {
                // The first scene's logo object stays across the load of this one.
                AwakeScene[] awakeScenes = FindObjectsOfType<AwakeScene>();
                if (awakeScenes.Length > 0)
                {
                    mLogoObj = awakeScenes[0].gameObject;
                }
            }
            StartCoroutine(GetPackageVersionType());
        }

        void Start()
        {
            LoadCheckUI();
        }

        void Update()
        {
            if (m_LoadCheckUISign)
            {
                m_LoadCheckUISign = false;
                LoadCheckUI();
            }
        }

        /// <summary>
        /// Reads the build type from the package's VersionType.txt, as it is; the default type stays
        /// when there is none.
        /// </summary>
        public IEnumerator GetPackageVersionType()
        {
            string versionTypePath = Define.AppContentPath + "VersionType.txt";
            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(versionTypePath);
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    CurVersionType = Encoding.Default.GetString(www.bytes);
                }
                www.Dispose();
            }
            else if (File.Exists(versionTypePath))
            {
                CurVersionType = File.ReadAllText(versionTypePath);
            }
        }

        /// <summary>
        /// Starts Lua with the game's loader and requires UGameManager, once; throws when that fails.
        /// </summary>
        public void UseUGameManager()
        {
            if (m_ScriptMgr != null)
            {
                return;
            }
            if (!(LuaFileUtils.Instance is LuaLoader))
            {
                LuaFileUtils.Instance = new LuaLoader(LuaFileUtils.Instance);
            }
            LuaScriptMgr scriptMgr = LuaScriptMgr.Instance ?? new LuaScriptMgr();
            scriptMgr.lua.Require("UGameManager");
            m_ScriptMgr = scriptMgr;
        }

        /// <summary>
        /// A message for the game from outside C# (the platform, Lua): Lua's UGameManager.CallBack(msg).
        /// </summary>
        public void CallBack(string msg)
        {
            UGUtil.CallMethod("UGameManager", "CallBack", msg);
        }

        /// <summary>
        /// The package version, the strings of the current language, then the update check (with the
        /// first-run extraction).
        /// </summary>
        public void StartUpdateGame()
        {
            StartCoroutine(UpdateGame());
        }

        IEnumerator UpdateGame()
        {
            UpdateManager updateManager = UpdateManager.Instance;
            updateManager.Init();
            yield return StartCoroutine(updateManager.GetPackageVer());
            yield return StartCoroutine(KVconfig.LoadCSharpStringConf(updateManager.GetCurLanguage()));
            yield return StartCoroutine(updateManager.CheckNewPackage());
        }

        /// <summary>
        /// Asks for the update-check panel from any thread; it is loaded in the next Update.
        /// </summary>
        public void SetLoadCheckUISign()
        {
            m_LoadCheckUISign = true;
        }

        /// <summary>
        /// Shows the update-check panel (the package's "PanelLogo"), once.
        /// </summary>
        public void LoadCheckUI()
        {
            if (mCheckObj != null)
            {
                return;
            }
            GameObject prefab = Resources.Load<GameObject>("PanelLogo");
            mCheckObj = Instantiate(prefab);
            mCheckObj.name = prefab.name;
        }

        void DeleteCheckUI()
        {
            if (mCheckObj != null)
            {
                Destroy(mCheckObj);
                mCheckObj = null;
            }
        }

        void HideLogo()
        {
            if (mLogoObj != null)
            {
                mLogoObj.SetActive(false);
            }
        }

        void ShowLogo()
        {
            if (mLogoObj != null)
            {
                mLogoObj.SetActive(true);
            }
        }

        /// <summary>
        /// The update check is over (nothing to update, or the update and the new manifest are in):
        /// the game goes on in Lua's UGameManager.UpdateFinish.
        /// </summary>
        void UpdateFinish()
        {
            Debugger.Log("UpdateFinish");
            UseUGameManager();
            UGUtil.CallMethod("UGameManager", "UpdateFinish");
        }
    }
}
