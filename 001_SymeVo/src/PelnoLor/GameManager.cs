using System.Collections;
using System.IO;
using LuaInterface;
using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// The game's start: the build's version type (the package's VersionType.txt) and package name,
    /// the hot update once the SDK is ready, and the Lua side, started when it is first used.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        public static GameManager Instance { get; private set; }

        public string CurVersionType = "internal_1";
        public string CurPackageName = string.Empty;
        public GameObject mCheckObj;
        public LuaScriptMgr m_ScriptMgr;

        void Awake()
        {
            Instance = this;
            CurPackageName = Application.bundleIdentifier;
            string versionTypePath = Define.AppContentPath + "VersionType.txt";
            if (File.Exists(versionTypePath))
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
    }
}
