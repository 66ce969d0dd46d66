/*
 * Runs the startup hot-update of a Unity game. It reads server address lists from a config,
 * fetches a server update description and compares versions. From that it chooses between no
 * update, an incremental resource download, or sending the player to a new installation package,
 * and on first launch it copies packaged Lua, manifest and icon files into the writable data path.
 * State lives in singleton fields that Lua and UI code poll: the chosen server address, the parsed
 * ServerUpdateData and Md5Data, m_RequestWebStatus and mEUpdateState. The call order matters:
 * InitUpdateConfig before RequestVersion, RequestVersion before CheckServerUpdate (which reads
 * m_wwwUpdateFile), and CheckMd5list before BeginDownload. The nested UpdateFileMgr holds the
 * download queues; request callbacks report into locked queues that UpdateProcess drains from
 * BeginDownload's loop.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using SymeVo;
using QuickLZSharp;
using LuaInterface;
using LitJson_2;
using Assets.Scripts.Tool;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Debug = UnityEngine.Debug;

namespace PelnoLor
{
    /// <summary>
    /// Singleton component: Awake stores the instance, so Instance is null until Awake has run, and
    /// the last Awake to run wins. It needs a ShowUpdate component on the same GameObject and sends
    /// messages such as UpdateFinish and HideLogo to sibling components.
    /// </summary>
    public class UpdateManager : MonoBehaviour
    {
        /// <summary>
        /// Stage of the update flow. GetUpdateState exposes it as an int and GetLoadProcess
        /// switches on it, so the numeric values follow declaration order and reordering members
        /// changes what callers receive. UpdateDownloadProcess keeps running only while the stage
        /// is EUpdateState_DownLoadUpdateFile.
        /// </summary>
        public enum EUpdateState
        {
            EUpdateState_GetUpdateListFile,// 获取更新文件列表,
            EUpdateState_GetVersionUpdateFile,
            EUpdateState_DownLoadUpdateFile,
            EUpdateState_ExtractResource,
            EUpdateState_ExtractFile,
            EUpdateState_InitShared,
            EUpdateState_ExtractFirstEnter,
            EUpdateState_ExtractFirstOver,
            EUpdateState_FinishAll,

        };

        /// <summary>
        /// Outcome of the last server check, stored in m_RequestWebStatus and dispatched by
        /// DealRequestWebStatus. TIMEOUT is pinned to 0 and the rest count up from it;
        /// GetUpdateResponse hands the int value to callers.
        /// </summary>
        public enum WebResponseState
        {
            TIMEOUT = 0,
            NO_UPDATE,
            HAS_UPDATE,
            HAS_NEWPAKCAGE,
            CANT_FIND_URL,
            NO_ENOUGTH_SPACE,
            ReversionException
        }

        private static UpdateManager msInstance;
        /// <summary>
        /// Parsed ServerUpdate.txt: CDN addresses, current and new-package versions, and the
        /// md5-list marker. RequestVersion replaces it on every successful fetch; CheckServerUpdate
        /// parses only when it is still null.
        /// </summary>
        private ServerUpdateData _serverUpdateData;
        /// <summary>
        /// Parsed controller.json, whose https and http address arrays give the primary and
        /// fallback bases for the notice request in ReqNoticData.
        /// </summary>
        public ControllerData _serverControllerData;
        /// <summary>
        /// Per-file version table built from the md5 list, keyed by file name; CheckMd5list fills
        /// it and DownloadFile looks names up in it.
        /// </summary>
        private Md5Data _md5Data;
        /// <summary>
        /// Md5 list request. PreLoadMd5 may start it early and CheckMd5list then reuses it instead
        /// of starting another; after a successful parse it is disposed and set to null, so the
        /// next check starts a fresh request.
        /// </summary>
        private WWW md5www;
        /// <summary>
        /// Set by IsFirstLoadGame when the installed package version changed before an update
        /// finished. It makes CaculateAllUpdateInfo report an update even when versions match, and
        /// makes OnExtractResource recalculate all MD5s; UpdateOver clears it.
        /// </summary>
        private bool isForceUpdate = false;

        private ServerUpdateDataIP _serverUpdateIPData;

        /// <summary>
        /// Counts restarts of StartDownloadNewPackage after its request fails to finish within 5
        /// seconds; restarts stop once it reaches 3.
        /// </summary>
        private int nRetryTimes = 0;
        private string[] m_appServerURLArray;
        /// <summary>
        /// Candidate server base addresses, one per line of the config entry that matches the
        /// current resource version type.
        /// </summary>
        private string[] m_appServerIPArray;
        private string m_appServerURL;
        /// <summary>
        /// Base address for ServerUpdate.txt, the md5 list, controller.json and the new-package
        /// files; RequestVersion, PreLoadMd5 and RequestControllerAddress pick it from
        /// m_appServerIPArray.
        /// </summary>
        private string m_appServerIP;
        /// <summary>
        /// Primary (https array) and fallback (http array) bases for the notice POST, chosen with
        /// the same shuffled index as the server address.
        /// </summary>
        private string m_ControllerServerURL;
        private string m_ControllerServerIP;
        /// <summary>
        /// Request for ServerUpdate.txt. CheckServerUpdate reads its result, so RequestVersion must
        /// have assigned it first; ProgressTxt reports its progress and Init resets it to null.
        /// </summary>
        private WWW m_wwwUpdateFile;
        /// <summary>
        /// Request for controller.json. ReqNoticData reads it, so RequestControllerAddress must run
        /// before it.
        /// </summary>
        private WWW m_wwwControllerFile;
        private ShowUpdate mSU;

        /// <summary>
        /// -1 means no server has been preselected. PreLoadMd5 stores the chosen index here and
        /// RequestVersion consumes it once, resetting it to -1, so the early md5 request and the
        /// version request go to the same server.
        /// </summary>
        private int m_preLoadMd5Index = -1;
        /// <summary>
        /// Shuffled order of positions in m_appServerIPArray; each request picks
        /// m_IndexURLArray[m_curIndexURL % Count].
        /// </summary>
        private List<int> m_IndexURLArray = new List<int>();
        /// <summary>
        /// Current position in the shuffled order. It starts at 1, LuaRequestVersion advances it
        /// and wraps it to 0, and DealRequestWebStatus retries on its own while it is not 0. With
        /// three servers, failures move it 1, 2, 0, and only the third failure shows a dialog.
        /// </summary>
        private int m_curIndexURL = 1;
        public int nKeepGoingOn = 0;

        /// <summary>
        /// Server file names; the request methods append them to "{server}/{platform in lower
        /// case}/".
        /// </summary>
        public static readonly string sSeverUpdateFile = "ServerUpdate.txt";
        public static readonly string sControllerFile = "controller.json";

        private bool m_bUseDefaultLanguage = false;

        private static readonly string sServerUpdateConf = "UpdateConfig.txt";
        /// <summary>
        /// Both fields hold the same file name: the first copy is read from streaming assets, the
        /// second from the downloaded AllResources/Luas/Protocol/Pbc folder, which overrides the
        /// address list when present.
        /// </summary>
        private static readonly string sServerUpdateIPConf = "UpdateConfigIP.json";
        private static readonly string sServerUpdateIPConfUser = "UpdateConfigIP.json";
        /// <summary>
        /// New-package lookup files: FullPackage.txt under a per-SDK folder for non-formal version
        /// types, packageURL.json (a JSON list) for formal ones.
        /// </summary>
        private static readonly string sFullPackageFile = "FullPackage.txt";
        private static readonly string sFullPackageFileFormal = "packageURL.json";
        /// <summary>
        /// Md5 list file name; CheckMd5list also saves the fetched text under this name in
        /// Define.DataPath.
        /// </summary>
        public static readonly string sMd5ListFile = "md5list_compressed.txt";
        /// <summary>
        /// Packaged Lua archives; the lua32 one is used on Android or on 32-bit builds, the other
        /// on 64-bit ones.
        /// </summary>
        public static readonly string sSeverLuaFile = "lua";
        public static readonly string sSeverLua32File = "lua32";
        /// <summary>
        /// Fallback package version when the packaged version.txt cannot be read.
        /// </summary>
        private static readonly string DefaultVersion = "1.0.0.0";
        /// <summary>
        /// SDK operator id for the new-package lookup. DownloadNewPackage sets it from
        /// SuperSDKData, and StartDownloadNewPackage falls back to "Default" once when the per-SDK
        /// file yields no URL.
        /// </summary>
        private static string m_sdkId = "Default";

        private EUpdateState mEUpdateState = EUpdateState.EUpdateState_GetUpdateListFile;
        /// <summary>
        /// Treated by GetLoadProcess as a 0 to 100 percentage while the stage is ExtractFirstEnter.
        /// </summary>
        private float extractFirst = 0f;

        public LuaFunction mCheckVersionCB = null;

        private WebResponseState m_RequestWebStatus;
        /// <summary>
        /// Set by UpdateOver and cleared by UpdateCurLanguage. While it is true, IsFirstLoadGame no
        /// longer turns on isForceUpdate.
        /// </summary>
        private bool isUpdateOver = false;

        /// <summary>
        /// Sum, in bytes, of the files queued by CheckMd5list; CheckServerUpdate checks it against
        /// free space.
        /// </summary>
        private int needAvailableSpace;
        // 解压的文件索引
        private int zipExtractIndex = 0;
        private bool mIsExtractSuc = true;
        /// <summary>
        /// Version text read from the packaged version.txt by GetPackageVer. It must be loaded
        /// before GetCurVersion, IsFirstLoadGame or SetFirstLoadGame use it, or they see an empty
        /// string.
        /// </summary>
        private string m_packageVer = string.Empty;
        private string m_OldVersion = string.Empty;
        /// <summary>
        /// Cache of the persistent version.txt; GetCurVersion fills it and UpdateCurVersion
        /// overwrites it.
        /// </summary>
        private string m_CurVersion = string.Empty;
        /// <summary>
        /// Package version recorded in game.txt when the package was last extracted. HasNewPackage,
        /// stand-alone detection and NeedDownload compare against it; it stays empty until
        /// IsFirstLoadGame or SetFirstLoadGame runs.
        /// </summary>
        private string m_FullPackageVer = string.Empty;

        private string m_CurLanguage = "en";
        private string m_OldLanguage = "en";
        /// <summary>
        /// Static cache of Language.txt shared by all language methods; an empty value makes
        /// GetCurLanguage read the file again.
        /// </summary>
        private static string curLanType = string.Empty;
        /// <summary>
        /// Set when Language.txt did not exist; CheckServerUpdate consumes it once and replaces the
        /// written default with one derived from the system language.
        /// </summary>
        private static bool bResetCurLanguage = false;
        /// <summary>
        /// Set when the server marks the full package version as stand-alone, in which case the
        /// update check ends with NO_UPDATE.
        /// </summary>
        public bool mIsVerifServer = false;

        /// <summary>
        /// Cache of ResVersionType.txt; it picks which server list InitUpdateConfig uses.
        /// </summary>
        private string m_CurResVerType = string.Empty;

        private UpdateFileMgr m_UpFileMgr = new UpdateFileMgr();
        /// <summary>
        /// Bytes per second, recomputed about once a second by UpdateDownloadProcess.
        /// </summary>
        public float mDownLoadSpeed = 0;
        /// <summary>
        /// Running byte count across all downloads, raised by OnDownloadProcess and lowered when a
        /// failed file is requeued.
        /// </summary>
        public int mDownloadBytes = 0;
        /// <summary>
        /// Total size of the queued files. On mobile data, DownloadPackage asks for confirmation
        /// above 1048576 bytes.
        /// </summary>
        public int mTotleBytes = 0;

        private int mDownloadingSize = 0;

        private static int MIN_DOWNLOAD_COUNT = 5;
        private static int MAX_DOWNLOAD_COUNT = 20;
        private static int DEFAULT_MAX_DOWNLOAD_SIZE = 71680;

        /// <summary>
        /// Every request started by StartDownloadFile. UpdateDownloadProcess polls them for
        /// progress, DispposeRequestState aborts and disposes them, and ClearData replaces the
        /// list.
        /// </summary>
        private List<RequestState> mReqStateList = new List<RequestState>();

        /// <summary>
        /// Keeps the loaded update panel referenced from ShowUpdateUI until CloseUpdateUI releases
        /// it.
        /// </summary>
        private RefSet m_updatePnlRefSet = new RefSet();

        public static UpdateManager Instance
        {
            get { return msInstance; }
        }

        /// <summary>
        /// Network state seen on the previous CheckNetEnvironment call, so the mobile-data prompt
        /// appears only when the state changes to mobile data.
        /// </summary>
        NetworkReachability m_lastNetStatus;
        /// <summary>
        /// False while a network dialog is waiting for the user; CheckNetEnvironment returns false
        /// until the user picks retry or continue.
        /// </summary>
        bool m_bAllowDownload = true;
        /// <summary>
        /// Whether the last UpdateOver call followed a real file download.
        /// </summary>
        public bool curHasUpdate = false;

        void Awake()
        {
            msInstance = this;
            mSU = GetComponent<ShowUpdate>();
            if (mSU == null)
            {
                Debugger.LogError("not find ShowUpdate");
            }
        }
        /// <summary>
        /// Starts the md5 list request early so CheckMd5list can reuse it. It loads the address
        /// config, picks the server at the current shuffled position, for example m_IndexURLArray =
        /// [2,0,3,1] with m_curIndexURL 1 gives index 0, then waits up to 48 seconds of real time.
        /// Exceptions, such as empty arrays after a failed config load, are swallowed, leaving
        /// md5www null so the wait ends at once.
        /// </summary>
        public IEnumerator PreLoadMd5()
        {
            // Runs only while no preselected index is pending; RequestVersion resets it to -1
            // after use.
            if (m_preLoadMd5Index == -1)
            {
                yield return InitUpdateConfig();
                try
                {
                    m_preLoadMd5Index = m_IndexURLArray[m_curIndexURL % m_IndexURLArray.Count];
                    // The second parse in InitUpdateConfig can replace m_appServerIPArray without
                    // reshuffling, so an index past the end falls back to the last address.
                    if (m_preLoadMd5Index < m_appServerIPArray.Length)
                    {
                        m_appServerIP = m_appServerIPArray[m_preLoadMd5Index];
                    }
                    else
                    {
                        m_appServerIP = m_appServerIPArray[m_appServerIPArray.Length - 1];
                    }

                    if (md5www == null)
                    {
                        // URL shape is "{server}/android/md5list_compressed.txt?p{timestamp}"; the
                        // timestamp makes each request URL distinct.
                        string fileListUrl = string.Format("{0}/{1}/{2}?p{3}", new object[] { m_appServerIP, GetPlatformCode().ToLower(), sMd5ListFile, HttpRequest.GetTimeStamp() });
                        md5www = new WWW(fileListUrl);
                    }
                }
                catch (Exception)
                {

                }
                float time = Time.realtimeSinceStartup;
                // Uses realtimeSinceStartup, so the timeout is not affected by Time.timeScale.
                while (md5www != null && !md5www.isDone && Time.realtimeSinceStartup - time < 48f)
                {
                    yield return null;
                }
            }
        }

        /// <summary>
        /// Builds the server address list. It reads UpdateConfigIP.json from streaming assets
        /// through WWW, which also works inside an Android package, then picks the entry for the
        /// current resource version type, splits it into lines and shuffles the index order. If a
        /// downloaded copy exists under the data path, it is parsed too and its entry replaces the
        /// address list, without a new shuffle. Failures are logged and reported through GameEvent
        /// and leave earlier values in place.
        /// </summary>
        public IEnumerator InitUpdateConfig()
        {
            string confPathIP = Define.StreamingPathForWWW + sServerUpdateIPConf;
            WWW wwwIP = new WWW(confPathIP);
            yield return wwwIP;
            // On a read error the arrays stay unset, so later index lookups throw inside the
            // callers' try blocks.
            if (!string.IsNullOrEmpty(wwwIP.error))
            {
                Debugger.LogError(wwwIP.error);
                yield break;
            }
            string sip = wwwIP.text;
            wwwIP.Dispose();

            try
            {
                _serverUpdateIPData = ServerUpdateDataIP.Create(sip);
            }
            catch (Exception ex)
            {
                Debugger.LogError(ex.Message);
                GameEvent.Instance.SendGameEvent(ex.Message, (int)GameEvent.eStep.server);
            }

            Debugger.Log("confPathIP " + confPathIP);
            Debugger.Log("confPathIP ReadAllText " + sip);

            if (_serverUpdateIPData == null)
            {
                Debugger.LogError("解析IP文件失败" + confPathIP);
                yield break;
            }

            // Version type from ResVersionType.txt, or from GameManager when that file is absent.
            string version = GetCurResVersionType();
            try
            {
                // Exact names select a fixed entry; the "sn" and "s0" prefixes are matched without
                // regard to case, so for example "SN12" selects the SN entry.
                if (version.Equals("internal_1"))
                {
                    sip = _serverUpdateIPData.Internal1;
                }
                else if (version.Equals("internal_2"))
                {
                    sip = _serverUpdateIPData.Internal2;
                }
                else if (version.Equals("internal_3"))
                {
                    sip = _serverUpdateIPData.Internal3;
                }
                else if (version.Equals("internal_4"))
                {
                    sip = _serverUpdateIPData.Internal4;
                }
                else if (version.Equals("internal_5"))
                {
                    sip = _serverUpdateIPData.Internal5;
                }
                else if (version.Equals("online"))
                {
                    sip = _serverUpdateIPData.Online;
                }
                else if (version.Equals("release"))
                {
                    sip = _serverUpdateIPData.Release;
                }
                else if (version.Equals("st"))
                {
                    sip = _serverUpdateIPData.ST;
                }
                else if (version.StartsWithIgnoreCase("sn"))
                {
                    sip = _serverUpdateIPData.SN;
                }
                else if (version.StartsWithIgnoreCase("s0"))
                {
                    sip = _serverUpdateIPData.S0;
                }
                Debugger.Log(sip);
                // Carriage returns are removed so CRLF files do not leave '\r' at the end of
                // addresses; a trailing newline still yields an empty last entry.
                sip = sip.Replace("\r", string.Empty);
                m_appServerIPArray = sip.Split('\n');
                // The shuffled index order is built only here, from the streaming-assets list
                // length.
                m_IndexURLArray = ServerList.ShufflePro(m_appServerIPArray.Length);
                Debugger.Log("m_appServerIPArray  length is" + m_appServerIPArray.Length);
            }
            catch (Exception ex)
            {
                Debugger.LogError(ex.Message);
                GameEvent.Instance.SendGameEvent(ex.Message, (int)GameEvent.eStep.server);
            }

            // A downloaded override of the address config; when it is absent the packaged list is
            // kept and the method ends.
            string confPathIPUser = Define.DataPath + "AllResources/Luas/Protocol/Pbc/" + sServerUpdateIPConfUser;
            if (File.Exists(confPathIPUser) == false)
            {
                Debugger.Log("confPathIPUser user not exist");
                yield break;
            }
            string sipuser = File.ReadAllText(confPathIPUser);
            try
            {
                _serverUpdateIPData = ServerUpdateDataIP.Create(sipuser);
            }
            catch (Exception ex)
            {
                Debugger.LogError(ex.Message);
                GameEvent.Instance.SendGameEvent(ex.Message, (int)GameEvent.eStep.server);
            }
            Debugger.Log("confPathIPUser " + confPathIPUser);
            Debugger.Log("confPathIPUser ReadAllText " + sipuser);
            if (_serverUpdateIPData == null)
            {
                Debugger.LogError("解析IP文件失败 user " + confPathIPUser);
                yield break;
            }
            try
            {
                if (version.Equals("internal_1"))
                {
                    sip = _serverUpdateIPData.Internal1;
                }
                else if (version.Equals("internal_2"))
                {
                    sip = _serverUpdateIPData.Internal2;
                }
                else if (version.Equals("internal_3"))
                {
                    sip = _serverUpdateIPData.Internal3;
                }
                else if (version.Equals("online"))
                {
                    sip = _serverUpdateIPData.Online;
                }
                else if (version.Equals("release"))
                {
                    sip = _serverUpdateIPData.Release;
                }
                else if (version.Equals("st"))
                {
                    sip = _serverUpdateIPData.ST;
                }
                else if (version.StartsWithIgnoreCase("sn"))
                {
                    sip = _serverUpdateIPData.SN;
                }
                else if (version.StartsWithIgnoreCase("s0"))
                {
                    sip=  _serverUpdateIPData.S0;
                }

                Debugger.Log(sip);
                sip = sip.Replace("\r", string.Empty);
                // Only the address list is replaced; m_IndexURLArray keeps the order built for the
                // packaged list, which is why callers clamp indexes.
                m_appServerIPArray = sip.Split('\n');
            }
            catch (Exception ex)
            {
                Debugger.LogError(ex.Message);
                GameEvent.Instance.SendGameEvent(ex.Message, (int)GameEvent.eStep.server);
            }
        }

        /// <summary>
        /// Primary CDN URL for a patch file; requires _serverUpdateData, so it is valid only after
        /// RequestVersion has parsed ServerUpdate.txt.
        /// </summary>
        public string BuildPatchURL(string inPatchFileName)
        {
            string fileListUrl = string.Format("{0}/{1}/{2}?p{3}", new object[] { _serverUpdateData.CDNAddress, GetPlatformCode().ToLower(), inPatchFileName, HttpRequest.GetTimeStamp() });
            return fileListUrl;
        }

        /// <summary>
        /// Same as BuildPatchURL but with the backup CDN address.
        /// </summary>
        public string BuildPatchURLBack(string inPatchFileName)
        {
            string fileListUrl = string.Format("{0}/{1}/{2}?p{3}", new object[] { _serverUpdateData.CDNAddressBack, GetPlatformCode().ToLower(), inPatchFileName, HttpRequest.GetTimeStamp() });
            return fileListUrl;
        }

        public static string GetPatchFilePath(string inFileName)
        {
            string path = Define.DataPath + inFileName;
            return path;
        }

        /// <summary>
        /// True only when the file exists and its length equals inFileSize exactly; Convert.ToInt32
        /// throws OverflowException for files larger than int.MaxValue bytes.
        /// </summary>
        public static bool CheckPatchFileExistence(string inFileName, int inFileSize)
        {
            string path = GetPatchFilePath(inFileName);
            if (File.Exists(path))
            {
                FileInfo fi = new FileInfo(path);
                int size = System.Convert.ToInt32(fi.Length);
                if (size == inFileSize)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Always returns MIN_DOWNLOAD_COUNT, so at most 5 downloads run at once.
        /// </summary>
        int CurrentDownloadCountLimit()
        {
            return MIN_DOWNLOAD_COUNT;
        }

        /// <summary>
        /// Gate checked before each batch of downloads starts. When offline it shows a retry or
        /// quit dialog; on retry it calls CloseAllLoadingState and allows downloads again. On a
        /// change to mobile data it shows a continue or quit dialog once. Any state it treats as
        /// reachable returns true and re-enables downloads.
        /// </summary>
        public bool CheckNetEnvironment()
        {
            // While a dialog is pending this returns false at once, so the download loop keeps
            // polling without starting files and without opening another dialog.
            if (!m_bAllowDownload)
            {
                return false;
            }

            bool isEnv = true;
            NetworkReachability current = Application.internetReachability;
            switch (current)
            {
                case NetworkReachability.NotReachable:
                    m_bAllowDownload = false;
                    isEnv = false;
                    DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel,
                        KVconfig.GetStrById(10039), KVconfig.GetStrById(10006), KVconfig.GetStrById(10026), KVconfig.GetStrById(10025), (cbType) =>
                        {
                            if (cbType == DlgTipsCSharp.DlgCallBackType.NO)
                            {
                                Application.Quit();
                            }
                            else
                            {
                                Debugger.Log("---NetworkReachability.NotReachable----");
                                // Marks every request as timed out and zeroes the in-flight count,
                                // so the loop can start new requests after the connection returns.
                                CloseAllLoadingState();
                                m_bAllowDownload = true;
                            }
                        });
                    break;

                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    // The prompt appears only on the transition; because m_lastNetStatus is stored
                    // below even when false is returned, the next call after the user confirms
                    // sees no change and passes.
                    if (m_lastNetStatus != current)
                    {
                        m_bAllowDownload = false;
                        isEnv = false;
                        DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel,
                        KVconfig.GetStrById(10040), KVconfig.GetStrById(10001), KVconfig.GetStrById(10027), KVconfig.GetStrById(10025), (cbType) =>
                            {
                                if (cbType == DlgTipsCSharp.DlgCallBackType.NO)
                                {
                                    Application.Quit();
                                }
                                else
                                {
                                    m_bAllowDownload = true;
                                }
                            });
                    }
                    else
                    {
                        isEnv = true;
                    }
                    break;
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                    break;
            }
            if (isEnv)
            {
                m_bAllowDownload = true;
            }
            m_lastNetStatus = current;
            return isEnv;
        }
        // 开始进行资源下载
        public IEnumerator BeginDownload()
        {
            m_lastNetStatus = Application.internetReachability;
            
            // Becomes true as soon as one file has been taken from the queue, even if its info
            // lookup failed; UpdateOver receives it as bHasUpdate.
            bool patchApplied = false;

            string tmpPath = Define.DataPath + "Tmp";
            if (Directory.Exists(tmpPath))
            {
                Directory.Delete(tmpPath, true);
            }
            if (_serverUpdateData != null)
            {
                // With nothing queued the loop is skipped, but the target version and md5-list
                // marker are still saved below.
                if (m_UpFileMgr.GetWaitCount() > 0)
                {
                    GameEvent.Instance.SendGameEvent("80", (int)GameEvent.eStep.wait);
                    mEUpdateState = EUpdateState.EUpdateState_DownLoadUpdateFile;
                    StartCoroutine(UpdateDownloadProcess());

                    // Raises the process-wide per-host connection limit used by System.Net from
                    // its default.
                    ServicePointManager.DefaultConnectionLimit = 200;
                    while (!m_UpFileMgr.IsFinish())
                    {
                        if (CheckNetEnvironment())
                        {
                            int count = CurrentDownloadCountLimit();
                            // Example: limit 5, 2 in flight and 10 waiting starts 3 more, one per
                            // frame, before the outer loop yields.
                            while (m_UpFileMgr.GetCurDownloadingCount() < count && m_UpFileMgr.GetWaitCount() > 0)
                            {
                                Md5Data.FileVerInfo fvi = m_UpFileMgr.GetNextFileInfo();
                                if (null != fvi)
                                {
                                    StartDownloadFile(fvi);
                                }
                                patchApplied = true;
                                yield return null;
                            }
                        }

                        yield return null;
                        // Runs after the yield so that completions reported during the frame are
                        // moved to the finish list and failures requeued.
                        m_UpFileMgr.UpdateProcess();
                    }

                    GameEvent.Instance.SendGameEvent("115", (int)GameEvent.eStep.wait);
                }
                // Saved only after every file has finished, so an interrupted download leaves the
                // old version and marker and the next check queues the files again.
                UpdateCurVersion(m_UpFileMgr.m_tgtVersion);
                AutoSaveDict.SetString("Md5List", m_UpFileMgr.m_md5List);
            }

            DispposeRequestState();
            if (patchApplied)
            {
                GlobalLua.Instance.OnDestory();
            }

            if (Directory.Exists(tmpPath))
            {
                Directory.Delete(tmpPath, true);
            }

            UpdateOver(patchApplied);
            
        }

        /// <summary>
        /// Runs alongside BeginDownload. Each frame it copies every request's recent read count
        /// into UpdateFileMgr; about once a second it sets mDownLoadSpeed from the change in
        /// mDownloadBytes. The divisor is fixed at diffTime = 1 rather than the measured interval,
        /// so 300000 more bytes after 1.02 s gives 300000. It ends once UpdateOver moves the stage
        /// away from DownLoadUpdateFile.
        /// </summary>
        private IEnumerator UpdateDownloadProcess()
        {
            float lastDownTime = Time.realtimeSinceStartup;
            float diffTime = 1;
            int lastBytes = mDownloadBytes;
            while (mEUpdateState == EUpdateState.EUpdateState_DownLoadUpdateFile)
            {
                var iter = (IEnumerator)mReqStateList.GetEnumerator();
                while (iter.MoveNext())
                {
                    RequestState reqState = iter.Current as RequestState;
                    if (reqState != null)
                    {

                        int size = reqState.GetRecentRead();
                        string name = reqState.GetUserData();

                        m_UpFileMgr.UpdateDownloadBytes(name, size);
                    }
                }
                yield return null;
                if (Time.realtimeSinceStartup - lastDownTime > diffTime)
                {
                    mDownLoadSpeed = (mDownloadBytes - lastBytes) / diffTime;
                    lastBytes = mDownloadBytes;
                    lastDownTime = Time.realtimeSinceStartup;
                }
            }
        }

        /// <summary>
        /// Starts one asynchronous file request. A stale temp file is removed, its folder created,
        /// and the whole byte range 0..size requested with nTimeOut 5000. Progress goes to the
        /// static OnDownloadProcess and completion to UpdateFileMgr.OnDownloadFinishCallBack.
        /// Requests stay in mReqStateList after finishing, and UpdateDownloadProcess keeps polling
        /// them.
        /// </summary>
        void StartDownloadFile(Md5Data.FileVerInfo fvi)
        {
            Debugger.Log("Start DownLoad :" + fvi.curUseFileUrl);
            if (File.Exists(fvi.fileTmpPath))
            {
                File.Delete(fvi.fileTmpPath);
            }
            string dir = Path.GetDirectoryName(fvi.fileTmpPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            RequestState req = new RequestState(fvi.fileTmpPath, fvi.curUseFileUrl, 0, fvi.size, fvi.name);
            req.nTimeOut = 5000;
            req.BeginRequest(OnDownloadProcess, m_UpFileMgr.OnDownloadFinishCallBack);
            mReqStateList.Add(req);
        }

        /// <summary>
        /// Ends the update check or download. It sets the InitShared stage, NO_UPDATE status and
        /// the finished flags. When files were downloaded it reloads the manifest from the data
        /// path, notifies the platform and moves to FinishAll at once; otherwise a coroutine waits
        /// one frame before FinishAll and the UpdateFinish message.
        /// </summary>
        public void UpdateOver(bool bHasUpdate = true)
        {
            GC.Collect();
            mEUpdateState = EUpdateState.EUpdateState_InitShared;

            m_RequestWebStatus = WebResponseState.NO_UPDATE;
            StartUpProcess.Instance.SetCurTextProc(KVconfig.GetStrById(10031));
            Debugger.Log("下载更新完成!!!:" + Time.realtimeSinceStartup);
            Debugger.Log("bHasUpdate  " + bHasUpdate);

            curHasUpdate = bHasUpdate;
            isForceUpdate = false;
            isUpdateOver = true;

            if (bHasUpdate)
            {
                string path = "file:///" + Define.DataPath + "AllResources/";
                string dataPath = Define.DataPath + "AllResources/";

                ResourcesManager.Instance.LoadMainfest(path, dataPath);

                PlatformInterface2.OnGameCheckVersionEnd(true);

                mEUpdateState = EUpdateState.EUpdateState_FinishAll;
            }
            else
            {
                StartCoroutine(_DelaySendUpdateFinish());
            }
            GameEvent.Instance.SendGameEvent("120", (int)GameEvent.eStep.wait);
        }

        private IEnumerator _DelaySendUpdateFinish()
        {
            // Yielding a plain value makes Unity resume on the next frame.
            yield return 1;
            Debugger.Log("_DelaySendUpdateFinish  " + Time.realtimeSinceStartup);
            mEUpdateState = EUpdateState.EUpdateState_FinishAll;
            SendMessage("UpdateFinish");
        }

        /// <summary>
        /// Counterpart of ShowUpdateUI: closes the panel and releases the reference taken when it
        /// was loaded.
        /// </summary>
        public void CloseUpdateUI()
        {
            mSU.CloseUI();
            m_updatePnlRefSet.ReleaseRef();
        }

        /// <summary>
        /// Progress callback given to each RequestState; proc is the number of new bytes, added to
        /// the shared total through Instance.
        /// </summary>
        static public void OnDownloadProcess(int proc)
        {
            Instance.mDownloadBytes += proc;
        }

        /// <summary>
        /// Aborts and disposes every request ever started; the list itself is kept until ClearData.
        /// </summary>
        public void DispposeRequestState()
        {
            if (mReqStateList.Count > 0)
            {
                foreach (var item in mReqStateList)
                {
                    RequestState.AbortThread(item);
                    RequestState.DisposeSelf(item);
                }
            }
        }
        /// <summary>
        /// Forces every request into its timeout callback and zeroes the in-flight count, so the
        /// download loop treats the slots as free.
        /// </summary>
        public void CloseAllLoadingState()
        {
            if (mReqStateList.Count > 0)
            {
                foreach (var item in mReqStateList)
                {
                    RequestState.RequestTimeoutCallback(item, true);
                }
            }
            m_UpFileMgr.SetDownloadCnt(0);
            
            GC.Collect();
        }
        // 检查初次加载游戏
        public void CheckFirstEnterGame()
        {
            if (IsFirstLoadGame())
            {
                string localFullPath = Define.DataPath + "AllResources/";
                Debugger.Log("CheckFirstEnterGame " + localFullPath);
                if (!Directory.Exists(localFullPath))
                {
                    Directory.CreateDirectory(localFullPath);
                }
            }
        }

        public void UpdateCurLanguage(string newLanguage)
        {
            m_OldLanguage = GetCurLanguage();
            Debugger.Log("UpdateCurLanguage m_OldLanguage: " + m_OldLanguage);

            curLanType = newLanguage;
            string updateFileName = Application.persistentDataPath + "/Language.txt";
            File.WriteAllText(updateFileName, newLanguage);

            StartCoroutine(KVconfig.LoadCSharpStringConf(GetCurLanguage()));

            if (string.IsNullOrEmpty(m_OldVersion))
            {
                m_OldVersion = "0.0.0.001";
            }
            Debugger.Log("m_OldVersion: " + m_OldVersion);
            UpdateCurVersion(m_OldVersion);
            Debugger.Log("新语言写入 " + updateFileName + "   " + newLanguage);

            isUpdateOver = false;
            UGUtil.TurnToUpdate();
        }

        /// <summary>
        /// First-launch extraction. It copies the Lua archive, copies the AllResources manifest
        /// bundle if it is missing, optionally recalculates MD5s, copies the icon, records the
        /// first-load markers and package version, clears the cached language conf, reloads strings
        /// and the manifest, then runs ShowUpdateUI(true). Progress for ExtractAllRes is pushed
        /// cumulatively as 0.2, 0.4, 0.6, 0.7 and 0.8. m_packageVer must already be loaded by
        /// GetPackageVer.
        /// </summary>
        public IEnumerator OnExtractResource()
        {
            mEUpdateState = EUpdateState.EUpdateState_ExtractFirstEnter;

            float process = 0;
            StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, process);

            Debugger.Log("开始更新资源!!!");

            string dataPath = Define.DataPath + "AllResources/";
            Debugger.Log("数据目录 " + dataPath);
            string resPath = Define.AppContentPath;
            Debugger.Log("游戏包资源目录 " + resPath);

            StartUpProcess.Instance.SetCurTextProc(KVconfig.GetStrById(10012));

            Debugger.Log("开始拷贝Lua压缩包");
            float curTime = Time.realtimeSinceStartup;
            string infileLua = resPath + sSeverLuaFile;
            string outfileLua = dataPath + sSeverLuaFile;

            //文件太大，放到单独的lua压缩到一起
            //android全部放到lua32
            if (GetPlatformCode().Equals("Android") || Util.Is64Bit() == false)
            {
                infileLua = resPath + sSeverLua32File;
                outfileLua = dataPath + sSeverLua32File;
                Debugger.Log("拷贝Lua32压缩包");
            }
            else
            {
                Debugger.Log("拷贝Lua64压缩包");
            }
            if (File.Exists(outfileLua))
            {
                File.Delete(outfileLua);
            }
            string luaDir = Path.GetDirectoryName(outfileLua);
            if (!Directory.Exists(luaDir))
            {
                Directory.CreateDirectory(luaDir);
            }
            // On Android the source is passed by asset name, since packaged files there are not
            // reachable as plain paths.
            if (Application.platform == RuntimePlatform.Android)
            {
                UGUtil.CopyAssetsFile(sSeverLua32File, outfileLua, 5242880);
            }
            else
            {
                UGUtil.CopyAssetsFile(infileLua, outfileLua, 5242880);
            }
            float endTime = Time.realtimeSinceStartup;
            Debugger.Log("拷贝Lua压缩包 cost " + (endTime - curTime));
            GameEvent.Instance.SendGameEvent("25", (int)GameEvent.eStep.wait);

            process += 0.2f;
            StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, process);

            // Waits for the frame to finish so the progress and text already pushed can be drawn
            // before the next copy.
            yield return new WaitForEndOfFrame();

            StartUpProcess.Instance.SetCurTextProc(KVconfig.GetStrById(10013));

            Debugger.Log("开始解压Lua文件");
            endTime = Time.realtimeSinceStartup;
            Debugger.Log("解压Lua文件 cost " + (endTime - curTime));

            //拷贝文件的方法略不一样
            {
                string strFilePath = "AllResources";
                // Source path is AppContentPath + "Android/AllResources/AllResources"; the copy is
                // named AllResources directly under the data folder.
                string tempPath = string.Format("{0}/{1}", UpdateManager.Instance.GetPlatformCode(), "AllResources/");
                string infile = resPath + tempPath + strFilePath;
                string outfile = dataPath + strFilePath;

                string dir = Path.GetDirectoryName(outfile);
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

                // An existing copy is kept, so a manifest downloaded by an earlier update is not
                // overwritten.
                if (!File.Exists(outfile))
                {
                    Debugger.Log("整包第一次进入拷贝目录 " + infile);
                    Debugger.Log("开始拷贝AllResource文件");
                    if (Application.platform == RuntimePlatform.Android)
                    {
                        // Android needs WWW to read packaged streaming assets, which File cannot
                        // open there.
                        WWW www = new WWW(infile);
                        yield return www;
                        if (www.isDone)
                        {
                            File.WriteAllBytes(outfile, www.bytes);
                        }
                        www.Dispose();
                        yield return 0;
                    }
                    else
                    {
                        if (File.Exists(infile))
                        {
                            File.Copy(infile, outfile, true);
                        }
                        else
                        {
                            Debugger.Log("not find file " + infile);
                        }
                    }
                }
            }
            #region 如果是强制按照顺序更新，清空ResVersionType.txt，查找所有的文件md5码重新计算。
            if (isForceUpdate)
            {
                // Deleting the file makes the next uncached read of the version type fall back to
                // GameManager's value and write it again.
                string resTypePath = Application.persistentDataPath + "/ResVersionType.txt";
                if (File.Exists(resTypePath)) File.Delete(resTypePath);
                Debugger.Log("start RecalculateAllMd5 ");
                // The packaged asset-bundle MD5 table is loaded before AutoSaveDict recalculates
                // its stored digests.
                yield return StartCoroutine(Md5ABData.LoadABMd5Conf());
                AutoSaveDict.RecalculateAllMd5();
            }
            #endregion
            process += 0.2f;
            StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, process);



            Debugger.Log("开始拷贝GameIcon文件");
            string iconFilePath = "GameIcon.png";

            string inIconfile = resPath + iconFilePath;
            Debugger.Log("拷贝目录 " + inIconfile);
            // The icon goes to persistentDataPath, not under AllResources.
            string outIconfile = Application.persistentDataPath + "/" + iconFilePath;

            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(inIconfile);
                yield return www;
                if (www.isDone)
                {
                    File.WriteAllBytes(outIconfile, www.bytes);
                }
                www.Dispose();
                yield return 0;
            }
            else
            {
                if (File.Exists(outIconfile))
                {
                    File.Delete(outIconfile);
                }
                if (File.Exists(inIconfile))
                {
                    File.Copy(inIconfile, outIconfile, true);
                }
                else
                {
                    Debugger.Log("not find file " + inIconfile);
                }
            }

            process += 0.2f;
            StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, process);

            GameEvent.Instance.SendGameEvent("30", (int)GameEvent.eStep.wait);

            yield return new WaitForEndOfFrame();

            endTime = Time.realtimeSinceStartup;
            Debugger.Log("拷贝版本文件 cost " + (endTime - curTime));

            Debugger.Log("结束更新资源!!!");

            yield return null;
            try
            {
                // Writes game.txt and VersionType.txt so IsFirstLoadGame returns false next
                // launch, then resets the current version to the packaged one.
                SetFirstLoadGame();
                process += 0.1f;
                StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, process);
                UpdateCurVersion(m_packageVer);
                process += 0.1f;
                StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, process);
            }
            catch (Exception ex)
            {
                Debugger.LogError(ex.Message);
                GameEvent.Instance.SendGameEvent(ex.Message, (int)GameEvent.eStep.server);
            }

            mEUpdateState = EUpdateState.EUpdateState_ExtractFirstOver;
            StartUpProcess.Instance.SetCurTextProc(KVconfig.GetStrById(10016));
            string languageType = GetCurLanguage();
            // Removes the cached string conf for the current language so LoadCSharpStringConf
            // reads it fresh.
            if (File.Exists(Application.persistentDataPath + "/local_" + languageType + ".conf"))
            {
                File.Delete(Application.persistentDataPath + "/local_" + languageType + ".conf");
                Debugger.Log("清除旧的local_" + languageType + ".conf文件");
            }
            GC.Collect();
            yield return 0;
            yield return StartCoroutine(KVconfig.LoadCSharpStringConf(GetCurLanguage()));

            // Uses the packaged manifest unless a downloaded AllResources exists under
            // AssetBundleFileManager.FileAddress.
            string path = Define.StreamingPathForWWW + Define.PlatformCode + "/AllResources/AllResources";
            if (File.Exists(AssetBundleFileManager.FileAddress + "AllResources"))
            {
                path = "file:///" + AssetBundleFileManager.FileAddress + "AllResources";
            }

            yield return StartCoroutine(ResourcesManager.Instance.LoadABMainfest(path, string.Empty));

            yield return StartCoroutine(ShowUpdateUI(true));
        }

        public IEnumerator GetPackageVer()
        {
            string infileVer = Define.AppContentPath + GetPlatformCode() + "/version.txt";
            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(infileVer);
                yield return www;
                if (www.isDone)
                {
                    m_packageVer = System.Text.Encoding.Default.GetString(www.bytes);
                }
                else
                {
                    Debugger.LogError("not find file " + infileVer);
                    m_packageVer = DefaultVersion;
                }
                www.Dispose();
                yield return 0;
            }
            else
            {
                if (File.Exists(infileVer))
                {
                    m_packageVer = File.ReadAllText(infileVer);
                }
                else
                {
                    Debugger.LogError("not find file " + infileVer);
                    m_packageVer = DefaultVersion;
                }
            }
        }

        /// <summary>
        /// Entry point after startup. On a first launch it extracts resources if UGUtil reports
        /// enough space for the extraction, or shows a quit-only dialog; otherwise it marks
        /// extraction done and goes straight to the update check.
        /// </summary>
        public IEnumerator CheckNewPackage()
        {
            if (IsFirstLoadGame())
            {
                bool enoughTips = UGUtil.IsEnoughSpace(UGUtil.ExtractFirstSpace);
                if (enoughTips)
                {
                    GameEvent.Instance.SendGameEvent("20", (int)GameEvent.eStep.wait);
                    yield return StartCoroutine(OnExtractResource());
                }
                else
                {
                    GameEvent.Instance.SendGameEvent("21", (int)GameEvent.eStep.wait);
                    DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK,
                            KVconfig.GetStrById(10041), KVconfig.GetStrById(10000), KVconfig.GetStrById(10003), string.Empty, (cbType) =>
                            {
                                Application.Quit();
                            });
                }
            }
            else
            {
                StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.ExtractAllRes, 1f);
                yield return StartCoroutine(ShowUpdateUI(false));
            }
        }

        /// <summary>
        /// Repairs a missing Lua archive by copying the packaged one again, choosing lua32 or lua
        /// by the same rule as OnExtractResource. An existing file named lua is only logged.
        /// Nothing is copied when the chosen archive already exists.
        /// </summary>
        public IEnumerator CheckLuaFileExist()
        {
            Debugger.Log("开始检查lua文件是否存在");

            string dataPath = Define.DataPath + "AllResources/";
            Debugger.Log("数据目录 " + dataPath);
            string resPath = Define.AppContentPath;
            Debugger.Log("游戏包资源目录 " + resPath);

            Debugger.Log("开始拷贝Lua压缩包");
            float curTime = Time.realtimeSinceStartup;
            string infileLua = resPath + sSeverLuaFile;
            string outfileLua = dataPath + sSeverLuaFile;
            if (File.Exists(outfileLua))
            {
                Debugger.LogError("Lua File IsExists");
            }
            //文件太大，放到单独的lua压缩到一起
            //android全部放到lua32
            if (GetPlatformCode().Equals("Android") || Util.Is64Bit() == false)
            {
                infileLua = resPath + sSeverLua32File;
                outfileLua = dataPath + sSeverLua32File;
                Debugger.Log("拷贝Lua32压缩包");
            }
            else
            {
                Debugger.Log("拷贝Lua64压缩包");
            }
            if (!File.Exists(outfileLua))
            {
                Debugger.LogError("Not Find Lua File!!!!!!!!!!!!!!!!");

                string luaDir = Path.GetDirectoryName(outfileLua);
                if (!Directory.Exists(luaDir))
                {
                    Directory.CreateDirectory(luaDir);
                }
                if (Application.platform == RuntimePlatform.Android)
                {
                    UGUtil.CopyAssetsFile(sSeverLua32File, outfileLua, 5242880);
                }
                else
                {
                    UGUtil.CopyAssetsFile(infileLua, outfileLua, 5242880);
                }
                float endTime = Time.realtimeSinceStartup;
                Debugger.Log("拷贝Lua压缩包 cost " + (endTime - curTime));
            }
            yield break;
        }

        /// <summary>
        /// Passed as the completion callback of ReqNoticData, so the new-package notice opens only
        /// after the notice list has been filled.
        /// </summary>
        public void NoticeCallBack()
        {
            if( m_RequestWebStatus == WebResponseState.HAS_NEWPAKCAGE )
                OpenNewPackageNotice();
        }

        /// <summary>
        /// Runs the whole update check. When offline it shows a dialog whose retry starts this
        /// method again. It then makes sure the Lua archive exists and ShowUpdate is configured,
        /// fetches the version file, decides the outcome, fetches controller.json, starts the
        /// notice request in the background and dispatches the status. For HAS_UPDATE it then loads
        /// and shows the update panel.
        /// </summary>
        public IEnumerator ShowUpdateUI(bool bIsFirst = false)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel,
                            KVconfig.GetStrById(10039), KVconfig.GetStrById(10002), KVconfig.GetStrById(10026), KVconfig.GetStrById(10025), (cbType) =>
                            {
                                if (cbType == DlgTipsCSharp.DlgCallBackType.NO)
                                {
                                    Application.Quit();
                                }
                                else
                                {
                                    StartCoroutine(ShowUpdateUI(false));
                                }
                            });
                yield break;
            }
            // The Lua archive must be present before ShowUpdate.InitConfig runs; if that fails,
            // the error text is shown and the app quits.
            yield return CheckLuaFileExist();
            mSU.InitConfig();

            if (!mSU.IsInit)
            {
                string exceptionError = mSU.exceptionError;

                DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK,
                    KVconfig.GetStrById(10043), exceptionError, KVconfig.GetStrById(10003), string.Empty, (cbType) =>
                    {
                        Application.Quit();
                    });
                yield break;
            }

            GameEvent.Instance.SendGameEvent("35", (int)GameEvent.eStep.wait);

            StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 0.2f);
            yield return RequestVersion();
            GameEvent.Instance.SendGameEvent("55", (int)GameEvent.eStep.wait);
            GameEvent.Instance.SendGameEvent("60", (int)GameEvent.eStep.wait);
            StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 0.4f);
            yield return CheckServerUpdate(bIsFirst, true);
            yield return RequestControllerAddress();
            // Started without waiting, so DealRequestWebStatus below may act before notice data
            // arrive.
            StartCoroutine(ReqNoticData(() => { this.NoticeCallBack(); } ));
            StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 1f);
            GameEvent.Instance.SendGameEvent("70", (int)GameEvent.eStep.wait);

            // For HAS_UPDATE this may already have started BeginDownload, or opened a confirmation
            // dialog, before the panel finishes loading.
            DealRequestWebStatus(m_RequestWebStatus);
            Debugger.Log("m_RequestWebStatus  " + m_RequestWebStatus);
            if (m_RequestWebStatus == WebResponseState.HAS_UPDATE)
            {
                bool isDone = false;
                // The loaded panel is kept alive by m_updatePnlRefSet; the loop only waits for the
                // callback.
                ResourcesManager.Instance.StartLoadResource("UIPnlUpdateLoading", m_updatePnlRefSet, (loader, args) =>
                {
                    isDone = true;
                }, null, AsyncAssetType.Others);
                while (!isDone)
                {
                    yield return null;
                }
                mSU.ShowUI();
            }

        }

        /// <summary>
        /// Decides m_RequestWebStatus from the last RequestVersion result, in this order. Missing
        /// or unparseable data gives TIMEOUT; a stand-alone package gives NO_UPDATE; a newer
        /// package on the server gives HAS_NEWPAKCAGE; a server version below the local one gives
        /// ReversionException. No version or marker change gives NO_UPDATE after ResPackageMgr is
        /// set up; otherwise HAS_UPDATE, which fetches the md5 list and then checks free space.
        /// </summary>
        IEnumerator CheckServerUpdate(bool bUpdateOver = false, bool bSendEvent = false)
        {
            // m_wwwUpdateFile must be non-null; if RequestVersion gave up after 5 seconds it is
            // not done, and the result is TIMEOUT.
            if (m_wwwUpdateFile.isDone && string.IsNullOrEmpty(m_wwwUpdateFile.error))
            {
                if (_serverUpdateData == null)
                {
                    _serverUpdateData = ServerUpdateData.Create(m_wwwUpdateFile.text.Trim());
                }

                if (_serverUpdateData == null)
                {
                    Debugger.LogError("获取更新服务器失败!!!" + m_wwwUpdateFile.error + " url:" + m_wwwUpdateFile.url);
                    m_RequestWebStatus = WebResponseState.TIMEOUT;
                    GameEvent.Instance.SendGameEvent("61", (int)GameEvent.eStep.wait);
                    yield break;
                }

                //第一次进入游戏修改语言
                string curVersion = GetCurVersion();
                string fullPackageVersion = GetFullPackageVer();
                Debugger.Log("curVersion  " + curVersion);
                Debugger.Log("fullPackageVersion  " + fullPackageVersion);

                // The first-run language is settled before file selection, because CheckMd5list
                // filters language files by the current language.
                if (bResetCurLanguage)
                {
                    Debugger.Log("----------First Load Game Reset Language");
                    ResetLanguage();
                    Debugger.Log("Reset Language: " + GetCurLanguage());
                    bResetCurLanguage = false;
                }
                if (_serverUpdateData.IsStandAloneVer(fullPackageVersion))
                {
                    mIsVerifServer = true;
                    m_RequestWebStatus = WebResponseState.NO_UPDATE;
                    if (bSendEvent)
                    {
                        GameEvent.Instance.SendGameEvent("100", (int)GameEvent.eStep.wait);
                    }
                    yield break;
                }

                if (!HasNewPackage())
                {
                    bool VersionCorrect = CheckVersionCorrect();

                    Debugger.Log("VersionCorrect: " + VersionCorrect);
                    if (!VersionCorrect)
                    {
                        Debugger.LogError("VersionCorrect: " + VersionCorrect + "curVersion: " + curVersion + " _serverUpdateData.CurVersion : " + _serverUpdateData.CurVersion);
                        m_RequestWebStatus = WebResponseState.ReversionException;
                        GameEvent.Instance.SendGameEvent("62", (int)GameEvent.eStep.wait);
                        yield break;
                    }

                    bool isUpdateInfo = CaculateAllUpdateInfo();
                    Debugger.Log("isUpdateInfo  " + isUpdateInfo);

                    if (!isUpdateInfo)
                    {
                        ResPackageMgr.Instance.Initialize(_serverUpdateData);
                        m_RequestWebStatus = WebResponseState.NO_UPDATE;
                        if (bSendEvent)
                        {
                            GameEvent.Instance.SendGameEvent("100", (int)GameEvent.eStep.wait);
                        }
                        yield break;
                    }
                    else
                    {
                        m_RequestWebStatus = WebResponseState.HAS_UPDATE;
                        // CheckMd5list can change the status to TIMEOUT, in which case the space
                        // check below is skipped.
                        yield return CheckMd5list();
                    }

                    GameEvent.Instance.SendGameEvent("64", (int)GameEvent.eStep.wait);

                    // needAvailableSpace was just summed from the queued files; when there is not
                    // enough space the status becomes NO_ENOUGTH_SPACE and DealRequestWebStatus
                    // shows a quit-only dialog.
                    if (m_RequestWebStatus == WebResponseState.HAS_UPDATE && !UGUtil.IsEnoughSpace(needAvailableSpace))
                    {
                        m_RequestWebStatus = WebResponseState.NO_ENOUGTH_SPACE;
                        GameEvent.Instance.SendGameEvent("65", (int)GameEvent.eStep.wait);

                        yield break;
                    }
                }
                else
                {
                    m_RequestWebStatus = WebResponseState.HAS_NEWPAKCAGE;
                }
            }
            else
            {
                Debugger.LogError("下载更新失败!!!" + m_wwwUpdateFile.error + " url:" + m_wwwUpdateFile.url);
                m_RequestWebStatus = WebResponseState.TIMEOUT;
                if (bSendEvent)
                {
                    GameEvent.Instance.SendGameEvent("110", (int)GameEvent.eStep.wait);
                }
            }
        }


        /// <summary>
        /// Builds the download queue. It reuses or starts the md5 list request, waits up to 24
        /// seconds while pushing progress from 0.4 to 0.7, parses the list against the primary and
        /// backup CDN bases and saves the raw text. It then fetches res_pkg_config and the
        /// AllResources manifest bundle directly and reads the BundleManifest. Each entry is queued
        /// if NeedDownload passes, it is a script, in the force-download set or the set is null,
        /// and the language filter accepts it.
        /// </summary>
        IEnumerator CheckMd5list()
        {
            StartUpProcess.Instance.SetCurTextProc(KVconfig.GetStrById(10016));
            GC.Collect();

            var m_sw = Stopwatch.StartNew();
            long ms = m_sw.ElapsedMilliseconds;

            // m_appServerIP was set by RequestVersion; a preloaded md5www was already aimed at the
            // same server and is used instead of this URL.
            string fileListUrl = string.Format("{0}/{1}/{2}?p{3}", new object[] { m_appServerIP, GetPlatformCode().ToLower(), sMd5ListFile, HttpRequest.GetTimeStamp() });
            Debugger.Log("FILE URL IS " + fileListUrl);
            if (md5www == null)
            {
                md5www = new WWW(fileListUrl);
            }

            float time = Time.realtimeSinceStartup;
            while (!md5www.isDone && Time.realtimeSinceStartup - time < 24f)
            {
                StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 0.4f + md5www.progress * 0.3f);
                yield return null;
            }

            if (md5www.isDone && string.IsNullOrEmpty(md5www.error))
            {

                string text = md5www.text;
                Debugger.LogWarning(fileListUrl + " cost:" + (m_sw.ElapsedMilliseconds - ms));
                m_sw.Stop();
                _md5Data = Md5Data.Create(text,
                    string.Format("{0}/{1}", _serverUpdateData.CDNAddress, GetPlatformCode().ToLower()),
                    string.Format("{0}/{1}", _serverUpdateData.CDNAddressBack, GetPlatformCode().ToLower())
                );
                // The raw text is saved before the parse result is checked.
                File.WriteAllText(string.Format("{0}{1}", Define.DataPath, sMd5ListFile), text);
                if (_md5Data == null)
                {
                    GameEvent.Instance.SendGameEvent("63", (int)GameEvent.eStep.wait);
                    Debugger.LogError("获取更新服务器失败!!!" + md5www.error + " url:" + md5www.url);

                    yield break;
                }

                Debugger.Log("md5list个数 = " + _md5Data.mDic.Count);

                StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 0.7f);
            }
            else
            {
                GameEvent.Instance.SendGameEvent("63", (int)GameEvent.eStep.wait);
                Debugger.LogError("获取更新服务器失败!!!" + md5www.error + " url:" + md5www.url);
                m_RequestWebStatus = WebResponseState.TIMEOUT;
                yield break;
            }
            // Disposed and cleared so the next check starts a new request rather than reusing this
            // finished one.
            md5www.Dispose();
            md5www = null;
            needAvailableSpace = 0;
            // Empties the per-file dictionary before this pass fills it again.
            m_UpFileMgr.Clear();


            int index = 0;
            time = Time.realtimeSinceStartup;

            yield return StartCoroutine(Md5ABData.LoadABMd5Conf());
            // Both files are downloaded in place before the queue is built, because the
            // AllResources bundle is opened as the manifest right below.
            yield return StartCoroutine(DownloadFile("res_pkg_config"));
            yield return StartCoroutine(DownloadFile("AllResources"));

            {
                AssetBundleCreateRequest mab = AssetBundleFileManager.LoadAssetBundleAsync("AllResources");
                yield return mab;
                BundleManifest manifest = mab.assetBundle.LoadAsset<BundleManifest>("BundleManifest");
                // Unload(false) frees the bundle but keeps the loaded manifest object usable.
                mab.assetBundle.Unload(false);

                ResPackageMgr.Instance.Initialize(_md5Data);
                // A null set means no restriction: every changed file is eligible.
                var downloadSet = ResPackageMgr.Instance.GetNeedForceDownloadABs(manifest);
                string[] notNeedVariants = ResourcesManager.GetNotNeedVariants();
                Debugger.Log("AddUpFile begin");
                foreach (var item in _md5Data.mDic)
                {
                    var k = item.Key;
                    bool needDownload = NeedDownload(item.Value, m_FullPackageVer, notNeedVariants);
                    if(needDownload)
                    {
                        // Scripts are always eligible, whatever the force-download set contains.
                        if (item.Value.bScript || downloadSet == null || downloadSet.Contains(k))
                        {
                            if (CheckPushUpFileInUpFileMgr(item.Value.name))
                            {
                                needAvailableSpace += item.Value.size;
                                m_UpFileMgr.AddUpFile(item.Key, item.Value);
                            }
                        }
                    }
                    index++;
                    // Yields about every 0.3 seconds to keep frames running. Example: 500 of 2000
                    // entries gives progress 0.7 + 0.25 * 0.3 = 0.775.
                    if (Time.realtimeSinceStartup - time > 0.3f)
                    {
                        StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.CheckUpdate, 0.7f + (float)index / (float)_md5Data.mDic.Count * 0.3f);
                        yield return null;
                        time = Time.realtimeSinceStartup;
                    }
                }
            }

            Debugger.Log("AddUpFile end, waitcount:" + m_UpFileMgr.GetWaitCount());
            // Uses the dictionary, so each file counts once even if it was queued twice.
            mTotleBytes = m_UpFileMgr.CaculateTotleBytes();
            GC.Collect();
            yield return null;
        }
        /// <summary>
        /// Language filter: paths without "language_extract_" always pass. Others pass only if they
        /// contain "language_extract_" plus the current language, or "." plus the language. With
        /// "fr", "language_extract_fr/a" and "language_extract_x.fr" pass, while
        /// "language_extract_de/a" does not.
        /// </summary>
        private bool CheckPushUpFileInUpFileMgr(string path)
        {
            string curLan = GetCurLanguage();
            if (path.Contains("language_extract_"))
            {
                string curLanPath = "language_extract_" + curLan;
                if (path.Contains(curLanPath))
                {
                    Debugger.Log("v.Value.name = " + path);
                    return true;
                }
                else
                {
                    string curLanExt = "." + curLan;
                    if (path.Contains(curLanExt))
                    {
                        Debugger.Log("v.Value.name = " + path);
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Decides whether one file must be downloaded. The server's short digest is compared with
        /// the cached one, then with the file on disk, rehashed and shortened to its first and last
        /// four hex characters. If the file is missing, the packaged asset-bundle table decides.
        /// Files whose saveName ends with a listed unneeded variant are never downloaded.
        /// </summary>
        public static bool NeedDownload(Md5Data.FileVerInfo info, string fullPackageVer, string[] variants)
        {
            bool need_download = false;
            // 服务器上数据的md5值与本地找到的数据链表比较 
            string local_resource_md5 = AutoSaveDict.GetString(info.saveName, string.Empty);
            if (local_resource_md5 != info.md5)
            {
                string localFullPath = Define.DownLoadPath + info.saveName;
                bool isFileExist = File.Exists(localFullPath);
                if (isFileExist)
                {
                    string tempFileMd5 = UGUtil.GetMD5HashFromFile(localFullPath).ToLower();
                    // Short digest form: a lowercase hash starting "3f2a" and ending "9c01"
                    // becomes "3f2a9c01", the same eight-character form the server list uses.
                    local_resource_md5 = tempFileMd5.Substring(0, 4) + tempFileMd5.Substring(tempFileMd5.Length - 4);
                    if (local_resource_md5 != info.md5)
                    {
                        need_download = true;
                    }
                    else
                    {
                        // A matching file on disk is cached, so the next check skips the rehash.
                        AutoSaveDict.SetString(info.saveName, local_resource_md5);
                    }
                }
                else
                {
                    var tempmd5 = Md5ABData.GetMd5ById(info.name);
                    // "No File" means the package does not contain the asset, so it must come from
                    // the server.
                    if (tempmd5 == "No File")
                    {
                        need_download = true;
                    }
                    else
                    {
                        string src_version_string = info.ver;
                        if (tempmd5 != info.md5)
                        {
                            int t_ret = VersionUtil.Compare(src_version_string, fullPackageVer);
                            if (t_ret > 0)
                            {
                                need_download = true;
                            }
                            else
                            {
                                Debugger.Log("targetVer = " + src_version_string + "  m_FullPackageVer " + fullPackageVer);
                            }
                        }
                        else
                        {
                            AutoSaveDict.SetString(info.saveName, tempmd5);
                        }
                    }
                }

            }
            if (need_download)
            {
                bool ignoreNoAssetFile = false;
                for (int i = 0; i < variants.Length; i++)
                {
                    if (info.saveName.EndsWithIgnoreCase(variants[i]))
                    {
                        ignoreNoAssetFile = true;
                        break;
                    }
                }
                need_download = need_download && !ignoreNoAssetFile;
            }
            return need_download;
        }

        /// <summary>
        /// Downloads one named file through WWW when NeedDownload says so, writing it straight to
        /// its final path and caching its digest without a separate check. Each error is logged and
        /// the request repeated; the coroutine only ends on success, or at once when the name is
        /// not in the md5 data or no download is needed.
        /// </summary>
        IEnumerator DownloadFile(string fileName)
        {
            Md5Data.FileVerInfo info;
            if (_md5Data.mDic.TryGetValue(fileName, out info))
            {
                string[] notNeedVariants = ResourcesManager.GetNotNeedVariants();
                bool needDownload = NeedDownload(info, m_FullPackageVer, notNeedVariants);
                if (needDownload)
                {
                    info.InitDownloadConf();
                    bool completed = false;
                    while (!completed)
                    {
                        string url = info.curUseFileUrl;
                        WWW www = new WWW(url);
                        yield return www;

                        if (string.IsNullOrEmpty(www.error))
                        {                        
                            File.WriteAllBytes(info.filePath, www.bytes);
                            AutoSaveDict.SetString(info.saveName, info.md5);
                            completed = true;
                        }
                        else
                        {
                            Debugger.LogError("Download error '{0}':{1}", url, www.error);
                        }
                        www.Dispose();
                    }
                }
            }
            else
            {
                Debugger.LogWarning("Cannot find {0} in md5Data", fileName);
            }
        }

        /// <summary>
        /// Reports an update when the local version or md5-list marker differs from the server's,
        /// storing the server values as targets that BeginDownload saves at the end. When both
        /// match, it reports an update only if isForceUpdate is set. It also clears the file
        /// dictionary and the space counter.
        /// </summary>
        bool CaculateAllUpdateInfo()
        {
            m_UpFileMgr.Clear();
            needAvailableSpace = 0;

            string publishVersion = _serverUpdateData.CurVersion;
            string publishMd5List = _serverUpdateData.Md5List;
            string curVersion = GetCurVersion();
            string curMd5List = GetCurMd5List();
            Debugger.Log("publishVersion = " + publishVersion + " ;curVersion = " + curVersion);
            Debugger.Log("publishMd5List = " + publishMd5List + " ;curMd5List = " + curMd5List);

            if (curVersion != publishVersion)
            {
                m_UpFileMgr.m_tgtVersion = publishVersion;
                m_UpFileMgr.m_md5List = publishMd5List;
                return true;
            }
            else if (curMd5List != publishMd5List)
            {
                m_UpFileMgr.m_tgtVersion = publishVersion;
                m_UpFileMgr.m_md5List = publishMd5List;
                return true;
            }

            Debugger.Log("CaculateAllUpdateInfo isForceUpdate = " + isForceUpdate);

            if (isForceUpdate)
            {
                return true;
            }
            else
            {
                return false;

            }
        }
        public string GetRecentVer()
        {
            if (_serverUpdateData != null)
            {
                return _serverUpdateData.CurVersion;
            }
            return string.Empty;
        }

        /// <summary>
        /// These send messages to sibling components on the same GameObject, which handle the logo
        /// and check UI.
        /// </summary>
        public void HideAwakeLogo()
        {
            SendMessage("HideLogo");
        }
        public void CloseLogoUI()
        {
            SendMessage("HideLogo");
            SendMessage("DeleteCheckUI");
        }
        public void ShowLogoUI()
        {
            SendMessage("ShowLogo");
        }



        /// <summary>
        /// Fetches ServerUpdate.txt. It loads the address config if PreLoadMd5 has not done so,
        /// picks the server (consuming a preloaded index once), waits up to 5 seconds and parses
        /// the result. If the server's NewAddress differs from the saved one, it saves it and runs
        /// again; the rerun sees the saved value and stops, so there is one extra round trip at
        /// most.
        /// </summary>
        public IEnumerator RequestVersion()
        {
            mEUpdateState = EUpdateState.EUpdateState_GetVersionUpdateFile;

            if (m_preLoadMd5Index == -1)
            {
                yield return StartCoroutine(InitUpdateConfig());
            }
            try
            {
                int index = -1;
                if (m_preLoadMd5Index == -1)
                {
                    // Same formula as PreLoadMd5, so without a preload the same server is still
                    // chosen for the same m_curIndexURL.
                    index = m_IndexURLArray[m_curIndexURL % m_IndexURLArray.Count];
                }
                else
                {
                    index = m_preLoadMd5Index;
                    m_preLoadMd5Index = -1;
                }
                Debugger.Log("RequestVersion index  " + index);
                Debugger.Log("RequestVersion m_appServerIPArray.Length  " + m_appServerIPArray.Length);
                if (index < m_appServerIPArray.Length)
                {
                    m_appServerIP = m_appServerIPArray[index];
                }
                else
                {
                    m_appServerIP = m_appServerIPArray[m_appServerIPArray.Length - 1];
                }
            }
            catch (Exception ex)
            {
                Debugger.LogError(ex.Message);
                GameEvent.Instance.SendGameEvent(ex.Message, (int)GameEvent.eStep.server);
            }


            GameEvent.Instance.SendGameEvent("40", (int)GameEvent.eStep.wait);
            Debugger.Log("READY TO REQUEST ServerUpdate.txt");
            Debugger.Log("CURRT VERSION IS {0}", GetCurVersion());

            string fileListUrl = string.Format("{0}/{1}/{2}?p{3}", new object[] { m_appServerIP, GetPlatformCode().ToLower(), sSeverUpdateFile, HttpRequest.GetTimeStamp() });
            Debugger.Log("IP FILE URL IS " + fileListUrl);

            m_wwwUpdateFile = new WWW(fileListUrl);
            float time = Time.realtimeSinceStartup;
            // On timeout the request is left unfinished; CheckServerUpdate then sees isDone false
            // and sets TIMEOUT.
            while (!m_wwwUpdateFile.isDone && Time.realtimeSinceStartup - time < 5)
            {
                yield return null;
            }


            if (m_wwwUpdateFile.isDone && string.IsNullOrEmpty(m_wwwUpdateFile.error))
            {
                _serverUpdateData = ServerUpdateData.Create(m_wwwUpdateFile.text.Trim());
                if (_serverUpdateData == null)
                {
                    Debugger.LogError("获取更新服务器失败!!!" + m_wwwUpdateFile.error + " url:" + m_wwwUpdateFile.url);

                    yield break;
                }
                // Without a NewAddress the parsed data is kept and nothing is compared.
                if (string.IsNullOrEmpty(_serverUpdateData.NewAddress))
                {
                    yield break;
                }

                if (_serverUpdateData.NewAddress != AutoSaveDict.GetString("NewAddress", string.Empty) && _serverUpdateData.NewAddress != string.Empty)
                {
                    AutoSaveDict.SetString("NewAddress", _serverUpdateData.NewAddress);
                    yield return RequestVersion();
                }
            }
        }

        /// <summary>
        /// Retry on the next server: advances the shuffled position, wraps to 0 at the end, then
        /// repeats the version request, the decision and the dispatch. Called through
        /// RequestUpdateInfo by the retry paths.
        /// </summary>
        public IEnumerator LuaRequestVersion()
        {
            m_curIndexURL++;
            if (m_curIndexURL >= m_IndexURLArray.Count)
            {
                m_curIndexURL = 0;
            }

            yield return RequestVersion();
            yield return CheckServerUpdate();
            DealRequestWebStatus(m_RequestWebStatus);
        }
        /// <summary>
        /// Acts on the check result. NO_UPDATE finishes through UpdateOver; HAS_UPDATE starts
        /// DownloadPackage; HAS_NEWPAKCAGE opens the notice. TIMEOUT and CANT_FIND_URL retry the
        /// next server on their own until the position wraps to 0, then ask retry or quit. Space
        /// and reversion errors offer only quit.
        /// </summary>
        void DealRequestWebStatus(WebResponseState status)
        {
            if (status == WebResponseState.NO_UPDATE)
            {
                UpdateOver(false);
            }
            else
            {
                switch (status)
                {
                    case UpdateManager.WebResponseState.HAS_UPDATE:
                        // Both branches call DownloadPackage, which handles the mobile-data prompt
                        // itself.
                        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                        {
                            DownloadPackage();
                        }
                        else
                        {
                            DownloadPackage();
                        }                   
                        break;
                    case WebResponseState.HAS_NEWPAKCAGE:
                        OpenNewPackageNotice();
                        break;
                    case WebResponseState.TIMEOUT:
                        if (m_curIndexURL != 0)
                        {
                            RequestUpdateInfo();
                        }
                        else
                        {
                            DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel,
                            KVconfig.GetStrById(10039), KVconfig.GetStrById(10018), KVconfig.GetStrById(10026), KVconfig.GetStrById(10004),
                            (cbType) =>
                            {
                                if (cbType == DlgTipsCSharp.DlgCallBackType.OK)
                                {
                                    RequestUpdateInfo();
                                }
                                else
                                {
                                    Application.Quit();
                                }
                            });
                        }
                        break;

                    case WebResponseState.CANT_FIND_URL:
                        if (m_curIndexURL != 0)
                        {
                            RequestUpdateInfo();
                        }
                        else
                        {
                            DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel,
                            KVconfig.GetStrById(10039), KVconfig.GetStrById(10021), KVconfig.GetStrById(10003), KVconfig.GetStrById(10004),
                            (cbType) =>
                            {
                                if (cbType == DlgTipsCSharp.DlgCallBackType.OK)
                                {
                                    RequestUpdateInfo();
                                }
                                else
                                {
                                    Application.Quit();
                                }
                            });
                        }
                        break;
                    case WebResponseState.NO_ENOUGTH_SPACE:
                        DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK,
                            KVconfig.GetStrById(10041), KVconfig.GetStrById(10000), KVconfig.GetStrById(10003), string.Empty, (cbType) =>
                            {
                                Application.Quit();
                            });
                        break;
                    case WebResponseState.ReversionException:
                        DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK,
                            KVconfig.GetStrById(10043), KVconfig.GetStrById(10017), KVconfig.GetStrById(10003), string.Empty, (cbType) =>
                            {
                                Application.Quit();
                            });
                        break;
                    default:
                        // Any other status shows its numeric value, and either button quits.
                        DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel,
                            KVconfig.GetStrById(10039), "Error WebStatus : " + (int)status,
                            KVconfig.GetStrById(10003), KVconfig.GetStrById(10004), (cbType) =>
                            {
                                Application.Quit();
                            }
                        );
                        break;
                }
            }
        }
        //提示有新的安装包
        public void OpenNewPackageNotice()
        {
            GameManager.Instance.UseUGameManager();
            UGUtil.CallMethod("UGameManager", "RequireUpdateLuaFile");
            List<NoticeDataCtrl> noticeArray = new List<NoticeDataCtrl>();
            noticeArray = HttpHelper.instance.GetNoticeList(GameManager.Instance.CurVersionType.ToLower(), 3);
            
            if(noticeArray != null)
            {
                if(noticeArray.Count > 0)
                {
                    for (int i = 0; i < noticeArray.Count; i++)
                    {
                        UGUtil.CallMethod("UIPnlLoginNotice_NewPackage", "FillData", noticeArray[i]);
                    }
                }else
                {
                    Debugger.LogError(" 1 not find notice optype == 3  server is " + GameManager.Instance.CurVersionType.ToLower());
                }
            }else
            {
                Debugger.LogError(" 2 not find notice optype == 3  server is " + GameManager.Instance.CurVersionType.ToLower());
            }
            UGUtil.CallMethod("UIPnlLoginNotice_NewPackage", "ShowUIPnlLoginNotice_NewPackage");
        }
        //主动发起请求 检查更新
        public void RequestUpdateInfo()
        {
            StartCoroutine(LuaRequestVersion());
        }
        /// <summary>
        /// Starts BeginDownload after network checks. On mobile data, a total over 1048576 bytes
        /// first asks the user, showing the size from GetFormatStr, for example 2500000 bytes as
        /// "2.38M". When offline it shows a dialog whose confirm calls this method again. Any other
        /// state starts at once.
        /// </summary>
        public void DownloadPackage()
        {
            GC.Collect();

            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                if (mTotleBytes > 1048576)
                {
                    string showStr = KVconfig.GetStrById(10019, new string[] { GetFormatStr(mTotleBytes) });
                    DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel,
                    KVconfig.GetStrById(10040), showStr, KVconfig.GetStrById(10003), KVconfig.GetStrById(10004),
                    (cbType) =>
                    {
                        if (cbType == DlgTipsCSharp.DlgCallBackType.OK)
                        {
                            PlatformInterface2.OnGameCheckVersionBegin();
                            StartCoroutine(BeginDownload());
                        }
                        else
                        {
                            GameEvent.Instance.SendGameEvent("95", (int)GameEvent.eStep.wait);
                            Application.Quit();
                        }
                    });
                }
                else
                {
                    PlatformInterface2.OnGameCheckVersionBegin();
                    StartCoroutine(BeginDownload());
                }
            }
            else if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK,
                            KVconfig.GetStrById(10039), KVconfig.GetStrById(10002), KVconfig.GetStrById(10003), string.Empty, (cbType) =>
                            {
                                if (cbType == DlgTipsCSharp.DlgCallBackType.NO)
                                {
                                    GameEvent.Instance.SendGameEvent("94", (int)GameEvent.eStep.wait);
                                    Application.Quit();
                                }
                                else
                                {
                                    DownloadPackage();
                                }
                            });
            }
            else
            {
                PlatformInterface2.OnGameCheckVersionBegin();
                StartCoroutine(BeginDownload());
            }
        }

        /// <summary>
        /// Progress of the ServerUpdate.txt request, 0 before RequestVersion has created it.
        /// </summary>
        public float ProgressTxt
        {
            get
            {
                if (m_wwwUpdateFile == null)
                {
                    return 0;
                }
                else
                {
                    return m_wwwUpdateFile.progress;
                }
            }
        }

        /// <summary>
        /// Always returns "Android", so every server path uses "android" and every packaged path
        /// uses "Android/".
        /// </summary>
        public string GetPlatformCode()
        {
            // 暂时写成Android
            return "Android";
        }

        /// <summary>
        /// Clears the version request and caches the current language.
        /// </summary>
        public void Init()
        {
            m_wwwUpdateFile = null;
            m_CurLanguage = GetCurLanguage();
            Debugger.LogError("m_CurLanguage: " + m_CurLanguage);
        }

        public string GetCurMd5List()
        {
            string localMd5List = AutoSaveDict.GetString("Md5List", string.Empty);
            return localMd5List;
        }

        /// <summary>
        /// Cached local version. The first call reads the persistent version.txt; when it is
        /// absent, the packaged version is written there and used. m_packageVer must be loaded
        /// first, or an empty string is written and cached.
        /// </summary>
        public string GetCurVersion()
        {
            if (string.IsNullOrEmpty(m_CurVersion))
            {
                string curVersionPath = Application.persistentDataPath + "/version.txt";
                string curVersion = m_packageVer;
                if (File.Exists(curVersionPath))
                {
                    curVersion = File.ReadAllText(curVersionPath);
                }
                else
                {
                    File.WriteAllText(curVersionPath, m_packageVer);
                }
                m_CurVersion = curVersion;
            }
            return m_CurVersion;
        }

        //第一次进入游戏，多语言的处理变更
        public string GetDefaultLanguage()
        {
            string defaultLanguage = string.Empty;
            if (!string.IsNullOrEmpty(m_OldLanguage))
            {
                Debugger.Log("GetDefaultLanguage m_OldLanguage: " + m_OldLanguage);
                defaultLanguage = m_OldLanguage;
            }
            else
            {
                defaultLanguage = GetCurLanguage();
            }

            return defaultLanguage;
        }

        /// <summary>
        /// First-run language choice. Unless the package is stand-alone, the system language is
        /// mapped to a code, for example Portuguese to "pt" and Vietnamese to "vn"; unlisted
        /// values, including ChineseTraditional and Japanese, give "en". The default-language flag
        /// is set and the choice is written to Language.txt; a stand-alone package writes "en".
        /// </summary>
        public void ResetLanguage()
        {
            string adLanguage = "en";
            string packVer = GetFullPackageVer();
            if (!_serverUpdateData.IsStandAloneVer(packVer))
            {
                Debugger.Log("Init First Language: " + Application.systemLanguage);
                SystemLanguage sl = Application.systemLanguage;
                string str = sl.ToString();
                
                switch (str)
                {
                    case "Chinese": adLanguage = "cn"; break;
                    case "ChineseSimplified": adLanguage = "cn"; break;
                    case "English": adLanguage = "en"; break;
                    case "French": adLanguage = "fr"; break;
                    case "German": adLanguage = "de"; break;                
                    case "Spanish": adLanguage = "es"; break;
                    case "Portuguese": adLanguage = "pt"; break;
                    case "Russian": adLanguage = "ru"; break;
                    case "Turkish": adLanguage = "tr"; break;
                    case "Polish": adLanguage = "pl"; break;
                    case "Italian": adLanguage = "it"; break;
                    case "Indonesian": adLanguage = "id"; break;
                    case "Thai": adLanguage =  "th"; break;
                    case "Vietnamese": adLanguage = "vn"; break;
                    default: adLanguage = "en"; break;
                }
                m_OldLanguage = "en";

                m_bUseDefaultLanguage = true;
            }

            curLanType = adLanguage;
            string localLanguageFileName = Application.persistentDataPath + "/Language.txt";
            File.WriteAllText(localLanguageFileName, curLanType);
        }

        /// <summary>
        /// Same effect as the non-stand-alone path of ResetLanguage, but with a language given by
        /// the caller.
        /// </summary>
        public void SetOriLanguage(string language)
        {
            m_OldLanguage = "en";

            m_bUseDefaultLanguage = true;

            curLanType = language;
            string localLanguageFileName = Application.persistentDataPath + "/Language.txt";
            File.WriteAllText(localLanguageFileName, curLanType);
        }

        public void ResetOriKVConfig(string oriLanguage)
        {
            StartCoroutine(KVconfig.LoadCSharpStringConf(oriLanguage));
        }

        /// <summary>
        /// Current language from the static cache, else from Language.txt. When the file is missing
        /// it writes "en" and sets bResetCurLanguage, so the first server check can replace the
        /// value with the system language.
        /// </summary>
        public string GetCurLanguage()
        {
            if (string.IsNullOrEmpty(curLanType))
            {
                string language = "en";
                string localLanguageFileName = Application.persistentDataPath + "/Language.txt";
                if (File.Exists(localLanguageFileName))
                {
                    language = File.ReadAllText(localLanguageFileName);
                }
                else
                {
                    bResetCurLanguage = true;
                    File.WriteAllText(localLanguageFileName, language);
                }
                curLanType = language;
            }
            return curLanType;
        }

        //默认多语言状态
        public bool CheckUseDefaultLanuage()
        {
            return m_bUseDefaultLanguage;
        }

        public void ResetUseDefaultLanuageStatus()
        {
            m_bUseDefaultLanguage = false;
        }

        /// <summary>
        /// Cached version type. Once ResVersionType.txt exists its content wins over GameManager's
        /// value, until the file is deleted (OnExtractResource does this on a forced update) or
        /// UpdateCurResVersionType rewrites it.
        /// </summary>
        public string GetCurResVersionType()
        {
            if (!string.IsNullOrEmpty(m_CurResVerType))
            {
                return m_CurResVerType;
            }
            m_CurResVerType = GameManager.Instance.CurVersionType;
            string recordUpdateFileName = Application.persistentDataPath + "/ResVersionType.txt";
            if (File.Exists(recordUpdateFileName) == true)
            {
                m_CurResVerType = File.ReadAllText(recordUpdateFileName);
            }
            else
            {
                File.WriteAllText(recordUpdateFileName, m_CurResVerType);
            }
            return m_CurResVerType;
        }

        /// <summary>
        /// Writes the new type, then calls Define.ResetDataPath, so paths built after this use the
        /// reset data path.
        /// </summary>
        public void UpdateCurResVersionType(string resVersionType)
        {
            m_CurResVerType = resVersionType;
            string recordUpdateFileName = Application.persistentDataPath + "/ResVersionType.txt";
            File.WriteAllText(recordUpdateFileName, resVersionType);

            Define.ResetDataPath();

            Debugger.Log("新资源版本写入 " + recordUpdateFileName + "   " + m_CurResVerType);
        }

        public bool IsFirstLoadGame()
        {
            //1.包版本信息
            string packageVer = "0";
            //2.本地版本信息
            string updatefileName = Application.persistentDataPath + "/game.txt";
            bool isFirst = false;
            if (File.Exists(updatefileName))
            {
                packageVer = File.ReadAllText(updatefileName);
                Debugger.Log("packageVer = " + m_packageVer + " gameVer = " + packageVer);
                m_FullPackageVer = packageVer;
                isFirst = m_packageVer != packageVer;

                if (isFirst && !isUpdateOver)
                {
                    isForceUpdate = true;
                }
                Debugger.Log("set  isForceUpdate" + isForceUpdate);
            }
            else
            {
                isFirst = true;
            }

            if (!isFirst)
            {
                updatefileName = Application.persistentDataPath + "/VersionType.txt";
                if (File.Exists(updatefileName))
                {
                    string versionType = File.ReadAllText(updatefileName);
                    Debugger.Log("GameManager.Instance.CurVersionType = " + GameManager.Instance.CurVersionType + " versionType = " + versionType);
                    string gameManagerType = GameManager.Instance.CurVersionType;
                    isFirst = gameManagerType != versionType;
                }
                else
                {
                    isFirst = true;
                }
            }
            Debugger.Log("isFirst  " + isFirst);
            return isFirst;
        }

        /// <summary>
        /// Records the current package version and version type as extracted, which makes
        /// IsFirstLoadGame return false until either changes.
        /// </summary>
        public void SetFirstLoadGame()
        {
            //2.本地版本信息
            string updatefileName = Application.persistentDataPath + "/game.txt";
            //写入包信息
            File.WriteAllText(updatefileName, m_packageVer);
            m_FullPackageVer = m_packageVer;

            updatefileName = Application.persistentDataPath + "/VersionType.txt";
            File.WriteAllText(updatefileName, GameManager.Instance.CurVersionType);
        }

        public string GetFullPackageVer()
        {
            return m_FullPackageVer;
        }

        public void UpdateCurVersion(string newVersion)
        {
            m_OldVersion = GetCurVersion();

            if (string.Compare(m_OldVersion, newVersion) >= 0)
            {
                m_OldVersion = "0.0.0.001";
            }

            string updateFileName = Application.persistentDataPath + "/version.txt";
            File.WriteAllText(updateFileName, newVersion);
            m_CurVersion = newVersion;
            Debugger.Log("版本号写入 " + updateFileName + "   " + newVersion);
        }

        /// <summary>
        /// Entry for the new-package button: reports the step, takes the operator id from
        /// SuperSDKData, then looks up the download URL.
        /// </summary>
        public void DownloadNewPackage()
        {
            GameEvent.Instance.SendGameEvent("75", (int)GameEvent.eStep.wait);
            m_sdkId = SuperSDKData.Instance.OpId;
            StartCoroutine(StartDownloadNewPackage());
        }

        public void OnClickDownloadNewPackage()
        {
            DownloadNewPackage();
        }
        /// <summary>
        /// Finds and opens the new-package URL. Formal version types read packageURL.json and take
        /// the first entry whose opid, bundleName and opgameid all match. Other types read
        /// FullPackage.txt from "{server}/android/{sdkId}/", and if no URL results, retry once with
        /// the "Default" id. A request unfinished after 5 seconds restarts the lookup, at most
        /// three times in total; a missing URL becomes CANT_FIND_URL.
        /// </summary>
        IEnumerator StartDownloadNewPackage()
        {
            bool versionFormal = Util.IsCurVersionFormal(GameManager.Instance.CurVersionType);
            Debugger.Log("StartDownloadNewPackage    versionFormal  " + versionFormal);
            string curBundleName = GameManager.Instance.CurPackageName;
            Debugger.Log("StartDownloadNewPackage    curBundleName  " + curBundleName);
            string curOpGameId = SuperSDKData.Instance.GameOpId;
            Debugger.Log("StartDownloadNewPackage    curOpGameId  " + curOpGameId);

            Debugger.Log("StartDownloadNewPackage    m_sdkId  " + m_sdkId);
            if (versionFormal)
            {
                //这个是正式服
                string fileListUrl = string.Format("{0}/{1}/{2}?p{3}", new object[] { m_appServerIP, GetPlatformCode().ToLower(), sFullPackageFileFormal,HttpRequest.GetTimeStamp() });
                Debugger.Log("NEW PACKAGE FILE FORMAL URL IS " + fileListUrl);

                WWW www = new WWW(fileListUrl);
                float time = Time.realtimeSinceStartup;
                while (!www.isDone && Time.realtimeSinceStartup - time < 5f)
                {
                    yield return null;
                }

                // After three restarts the unfinished request is used as it is, which yields no
                // URL and the CANT_FIND_URL path.
                if (!www.isDone && nRetryTimes < 3)
                {
                    nRetryTimes += 1;
                    yield return StartDownloadNewPackage();
                    yield break;
                }


                string url = string.Empty;
                JsonData jd = new JsonData();
                if (www.isDone && string.IsNullOrEmpty(www.error))
                {
                    jd = JsonMapper.ToObject(www.text);

                    for (int i = 0; i < jd.Count; i++)
                    {
                        string opId = jd[i]["opid"].ToString();
                        string bundleName = jd[i]["bundleName"].ToString();
                        string opGameId = jd[i]["opgameid"].ToString();

                        Debugger.Log("opID ", opId);
                        Debugger.Log("bundleName ", bundleName);
                        Debugger.Log("opGameId ", opGameId);

                        if (opId.Equals(m_sdkId) && bundleName.Equals(curBundleName) && opGameId.Equals(curOpGameId))
                        {
                            url = jd[i]["url"].ToString();
                            Debugger.Log("url ", url);
                            break;
                        }

                    }
                }

                www.Dispose();
                Debugger.Log("NEW PACKAGE FILE FORMAL find url IS " + url);
                if (!string.IsNullOrEmpty(url))
                {
                    Application.OpenURL(url);
                }
                else
                {
                    m_RequestWebStatus = WebResponseState.CANT_FIND_URL;
                    DealRequestWebStatus(m_RequestWebStatus);
                }
            }
            else
            {
                string fileListUrl = string.Format("{0}/{1}/{2}/{3}?p{4}", new object[] { m_appServerIP, GetPlatformCode().ToLower(), m_sdkId, sFullPackageFile, HttpRequest.GetTimeStamp() });
                Debugger.Log("NEW PACKAGE FILE URL IS " + fileListUrl);

                WWW www = new WWW(fileListUrl);
                float time = Time.realtimeSinceStartup;
                while (!www.isDone && Time.realtimeSinceStartup - time < 5f)
                {
                    yield return null;
                }

                if (!www.isDone && nRetryTimes < 3)
                {
                    nRetryTimes += 1;

                    yield return StartDownloadNewPackage();
                    yield break;
                }


                string url = string.Empty;
                if (www.isDone && string.IsNullOrEmpty(www.error))
                {
                    url = www.text.Trim();
                    Debugger.Log("NEW PACKAGE FILE NOT FORMAL find url IS " + url);
                }

                www.Dispose();
                if (!string.IsNullOrEmpty(url))
                {
                    Application.OpenURL(url);
                }
                else
                {
                    // The fallback runs once: with "Default" an empty result goes to
                    // CANT_FIND_URL, which bounds the recursion.
                    if (m_sdkId == "Default")
                    {
                        Debugger.LogError("Can't find NewPackage Config File");
                        m_RequestWebStatus = WebResponseState.CANT_FIND_URL;
                        DealRequestWebStatus(m_RequestWebStatus);

                    }
                    else
                    {
                        Debugger.Log("m_sdkId != Default");
                        m_sdkId = "Default";
                        yield return StartDownloadNewPackage();
                    }
                }
            }
        }

        public bool HasNewPackage()
        {
            string curVersion = GetCurVersion();
            Debugger.Log("HasNewPackage serverUpdateData.CurNewPackageVer  " + _serverUpdateData.CurNewPackageVer);
            Debugger.Log("HasNewPackage m_FullPackageVer  " + m_FullPackageVer);
            // Positive only when the server's new-package version is newer than the package
            // recorded in game.txt.
            int retval = VersionUtil.Compare(_serverUpdateData.CurNewPackageVer, m_FullPackageVer);
            return retval > 0;
        }

        public bool CheckVersionCorrect()
        {
            string curVersion = GetCurVersion();
            Debugger.Log("CheckVersionCorrect serverUpdateData.CurVersion  " + _serverUpdateData.CurVersion);
            Debugger.Log("CheckVersionCorrect curVersion  " + curVersion);
            int retval = VersionUtil.Compare(_serverUpdateData.CurVersion, curVersion);
            return retval >= 0;
        }

        public int GetUpdateState()
        {
            return (int)mEUpdateState;
        }

        public int GetUpdateResponse()
        {
            return (int)m_RequestWebStatus;
        }
        /// <summary>
        /// Share of the total bytes downloaded so far, used for the download and extract stages.
        /// </summary>
        public float GetUpdateExtractProc()
        {
            if (m_UpFileMgr == null)
            {
                return 0.0f;
            }
            return (float)mDownloadBytes / (float)mTotleBytes;
        }
        public int GetTotleDownloadBytes()
        {
            return mTotleBytes;
        }
        public int GetCurDownloadingBytes()
        {
            return mDownloadBytes;
        }
        /// <summary>
        /// Progress for the current stage. The version-check stage reads the CheckUpdate progress,
        /// the download stages use the byte ratio, and the first-extraction stage uses extractFirst
        /// / 100. ExtractFirstOver has no case and yields 0.
        /// </summary>
        public float GetLoadProcess()
        {
            float ret = 0f;
            switch (mEUpdateState)
            {
                case EUpdateState.EUpdateState_GetUpdateListFile:
                    ret = 0;
                    break;
                case EUpdateState.EUpdateState_GetVersionUpdateFile:
                    ret = StartUpProcess.Instance.GetProcessByIDInt((int)StartUpProcess.FUNC_PROC_ID.CheckUpdate);
                    break;
                case EUpdateState.EUpdateState_DownLoadUpdateFile:
                case EUpdateState.EUpdateState_ExtractResource:
                case EUpdateState.EUpdateState_ExtractFile:
                    ret = GetUpdateExtractProc();
                    break;

                case EUpdateState.EUpdateState_InitShared:
                    ret = 1f;
                    break;

                case EUpdateState.EUpdateState_ExtractFirstEnter:
                    ret = extractFirst / 100f;
                    break;

                case EUpdateState.EUpdateState_FinishAll:
                    ret = 1.0f;
                    break;

            }
            return ret;
        }

        /// <summary>
        /// Formats a byte count with two decimals in the largest unit reached by integer division:
        /// 512 gives "512.00B", 1536 gives "1.50KB", and 3145728 gives "3.00M".
        /// </summary>
        public string GetFormatStr(int allBytes)
        {
            int k = allBytes / 1024;
            float kf = allBytes * 1.0f / 1024.0f;
            int m = allBytes / (1024 * 1024);
            float mf = allBytes * 1.0f / (1024.0f * 1024.0f);
            if (k == 0)
            {
                return allBytes.ToString("F2") + "B";
            }
            else if (m == 0)
            {
                return kf.ToString("F2") + "KB";
            }
            else
            {
                return mf.ToString("F2") + "M";
            }
        }

        /// <summary>
        /// Fetches controller.json from the server at the current shuffled position (no preload is
        /// used), waiting up to 5 seconds. A parse failure sets TIMEOUT, overriding the status
        /// CheckServerUpdate set before ShowUpdateUI dispatches it.
        /// </summary>
        IEnumerator RequestControllerAddress()
        {
            try
            {

                int index = m_IndexURLArray[m_curIndexURL % m_IndexURLArray.Count];
                Debugger.Log("RequestControllerAddress  index  " + index);
                Debugger.Log("RequestControllerAddress  m_appServerIPArray.Length  " + m_appServerIPArray.Length);

                if (index < m_appServerIPArray.Length)
                {
                    m_appServerIP = m_appServerIPArray[index];
                }
                else
                {
                    m_appServerIP = m_appServerIPArray[m_appServerIPArray.Length - 1];
                }
            }
            catch (Exception ex)
            {
                Debugger.LogError(ex.Message);
                GameEvent.Instance.SendGameEvent(ex.Message, (int)GameEvent.eStep.server);
            }

            Debugger.Log("READY TO REQUEST controller.json");
            string fileListUrl = string.Format("{0}/{1}/{2}?p{3}", new object[] { m_appServerIP, GetPlatformCode().ToLower(), sControllerFile, HttpRequest.GetTimeStamp() });
            Debugger.Log("Controller.json IP FILE URL IS " + fileListUrl);

            m_wwwControllerFile = new WWW(fileListUrl);

            float time = Time.realtimeSinceStartup;
            while (!m_wwwControllerFile.isDone && Time.realtimeSinceStartup - time < 5)
            {
                yield return null;
            }


            if (m_wwwControllerFile.isDone && string.IsNullOrEmpty(m_wwwControllerFile.error))
            {
                _serverControllerData = ControllerData.Create(m_wwwControllerFile.text.Trim());
                if (_serverControllerData == null)
                {
                    m_RequestWebStatus = WebResponseState.TIMEOUT;
                    Debugger.LogError("获取Controller.json 失败!!!" + m_wwwControllerFile.error + " url:" + m_wwwControllerFile.url);
                    yield break;
                }
            }
        }

        /// <summary>
        /// Fetches notices. It takes controller addresses at the shuffled index, clamped to each
        /// array, and POSTs platform, operator, server id and language to "{https base}/notice",
        /// waiting 10 seconds. On failure it tries the http base for 5 seconds. Success passes the
        /// text and OnCompleted to HttpHelper; failure sets TIMEOUT without calling OnCompleted.
        /// </summary>
        IEnumerator ReqNoticData(Action OnCompleted = null)
        {
            if (m_wwwControllerFile.isDone && string.IsNullOrEmpty(m_wwwControllerFile.error))
            {
                if (_serverControllerData == null)
                {
                    _serverControllerData = ControllerData.Create(m_wwwControllerFile.text.Trim());
                }

                if (_serverControllerData == null)
                {
                    m_RequestWebStatus = WebResponseState.TIMEOUT;
                    Debugger.LogError("获取Controller.json 失败!!!" + m_wwwControllerFile.error + " url:" + m_wwwControllerFile.url);
                    yield break;
                }

                string fileListUrl;
                try
                {
                    int index = m_IndexURLArray[m_curIndexURL % m_IndexURLArray.Count];
                    if (index < _serverControllerData.httpsArray.Length)
                    {
                        m_ControllerServerURL = _serverControllerData.httpsArray[index];
                    }
                    else
                    {
                        m_ControllerServerURL = _serverControllerData.httpsArray[_serverControllerData.httpsArray.Length - 1];
                    }
                    if (index < _serverControllerData.httpArray.Length)
                    {
                        m_ControllerServerIP = _serverControllerData.httpArray[index];
                    }
                    else
                    {
                        m_ControllerServerIP = _serverControllerData.httpArray[_serverControllerData.httpArray.Length - 1];
                    }
                    Debugger.Log("m_appServerURL  " + m_ControllerServerURL);
                    Debugger.Log("m_ControllerServerIP  " + m_ControllerServerIP);
                }
                catch (Exception ex)
                {
                    Debugger.LogError(ex.Message);
                    GameEvent.Instance.SendGameEvent(ex.Message, (int)GameEvent.eStep.server);
                }

                fileListUrl = m_ControllerServerURL + "/notice";
                Debugger.Log("ReqNoticData  FILE URL IS " + fileListUrl);

                WWWForm form = new WWWForm();
                // Missing ids are sent as "0" and a missing language as "en", so the form fields
                // are never empty.
                string platform = UGUtil.GetOpGameId();
                if (string.IsNullOrEmpty(platform))
                {
                    platform = "0";
                }

                string op_id = UGUtil.GetOpId();
                if (string.IsNullOrEmpty(op_id))
                {
                    op_id = "0";
                }

                string server_id = UGUtil.GetServerId();
                if (string.IsNullOrEmpty(server_id))
                {
                    server_id = "0";
                }

                string lang = UpdateManager.Instance.GetCurLanguage();
                if (string.IsNullOrEmpty(lang))
                {
                    lang = "en";
                }

                form.AddField("platform", platform);
                form.AddField("op_id", op_id);

                form.AddField("lang", lang);

                form.AddField("server_id", server_id);

                Debugger.Log("platform = " + platform + ", op_id=" + op_id + ",lang=" + lang + " ,server_id=" + server_id);

                form.AddField("p", HttpRequest.GetTimeStamp());

                WWW noticeWWW = new WWW(fileListUrl, form);

                float time = Time.realtimeSinceStartup;
                while (!noticeWWW.isDone && Time.realtimeSinceStartup - time < 10)
                {
                    yield return null;
                }

                if (!noticeWWW.isDone || !string.IsNullOrEmpty(noticeWWW.error))
                {
                    noticeWWW.Dispose();
                    fileListUrl = m_ControllerServerIP + "/notice";

                    Debugger.Log("ReqNoticData  FILE URL IS " + fileListUrl);

                    form = new WWWForm();
                    platform = UGUtil.GetOpGameId();
                    if (string.IsNullOrEmpty(platform))
                    {
                        platform = "0";
                    }

                    op_id = UGUtil.GetOpId();
                    if (string.IsNullOrEmpty(op_id))
                    {
                        op_id = "0";
                    }

                    server_id = UGUtil.GetServerId();
                    if (string.IsNullOrEmpty(server_id))
                    {
                        server_id = "0";
                    }

                    lang = UpdateManager.Instance.GetCurLanguage();
                    if (string.IsNullOrEmpty(lang))
                    {
                        lang = "en";
                    }

                    form.AddField("platform", platform);
                    form.AddField("op_id", op_id);

                    form.AddField("lang", lang);

                    form.AddField("server_id", server_id);

                    Debugger.Log("platform = " + platform + ", op_id=" + op_id + ", server_id=" + server_id);

                    noticeWWW = new WWW(fileListUrl, form);

                    time = Time.realtimeSinceStartup;
                    while (!noticeWWW.isDone && Time.realtimeSinceStartup - time < 5)
                    {
                        yield return null;
                    }
                }

                if (noticeWWW.isDone && string.IsNullOrEmpty(noticeWWW.error))
                {
                    EventDate eDate = new EventDate();
                    eDate.content = noticeWWW.text;
                    HttpHelper.instance.ResNoticeCSharp(eDate,OnCompleted);
                }
                else
                {
                    m_RequestWebStatus = WebResponseState.TIMEOUT;
                    Debugger.LogError("获取Notic   失败!!!" + noticeWWW.error + " url:" + noticeWWW.url);
                    yield break;
                }
                noticeWWW.Dispose();
            }
        }

        /// <summary>
        /// Lua entry point: clears the resource queue, reruns the version check and decision, then
        /// calls one Lua callback. Only HAS_UPDATE and HAS_NEWPAKCAGE call updateCallback; every
        /// other status, including errors, calls noUpdateCallback.
        /// </summary>
        public void CheckNeedUpdate(string versionType, LuaFunction noUpdateCallback, LuaFunction updateCallback)
        {
            StartCoroutine(CheckNeedUpdateRe(versionType, noUpdateCallback, updateCallback));
        }

        public IEnumerator CheckNeedUpdateRe(string versionType, LuaFunction noUpdateCallback, LuaFunction updateCallback)
        {
            ResourcesManager.Instance.ClearResourceQueue();
            yield return RequestVersion();
            yield return CheckServerUpdate();
            Debugger.Log("m_RequestWebStatus " + m_RequestWebStatus.ToString());

            if (m_RequestWebStatus == WebResponseState.NO_UPDATE)
            {
                noUpdateCallback.Call();
            }
            else if (m_RequestWebStatus == WebResponseState.HAS_UPDATE || m_RequestWebStatus == WebResponseState.HAS_NEWPAKCAGE)
            {
                updateCallback.Call();
            }
            else
            {
                noUpdateCallback.Call();
            }

        }

        public bool IsUpdateOver()
        {
            return isUpdateOver;
        }

        /// <summary>
        /// Replaces the request list and file manager with empty ones, so the next check starts
        /// with no queues or counts; existing requests are not aborted here.
        /// </summary>
        public void ClearData()
        {
            Debugger.Log("---UpdateManager Clear Data---");
            mReqStateList = new List<RequestState>();
            m_UpFileMgr = new UpdateFileMgr();
        }

        /// <summary>
        /// Bookkeeping for one update. mDic holds every file to fetch, mWaitQueue the names not
        /// started, nDownloadingCnt the in-flight count, and mFinishList the verified names.
        /// Completion callbacks push into mPreFinishQueue and mErrorQueue under locks, and
        /// UpdateProcess drains them on the main thread. The update is done when the finish list is
        /// as long as the dictionary.
        /// </summary>
        public class UpdateFileMgr
        {
            /// <summary>
            /// A file whose error count is above 5 needs user confirmation for each further retry.
            /// Example: errCount 6 opens a dialog, errCount 3 is requeued at once.
            /// </summary>
            private static int mRetryCount = 5;
            private int nDownloadingCnt;

            private Dictionary<string, Md5Data.FileVerInfo> mDic = new Dictionary<string, Md5Data.FileVerInfo>();
            private Queue<string> mWaitQueue = new Queue<string>();
            private List<string> mFinishList = new List<string>();
            private Queue<ErrorInfo> mErrorQueue = new Queue<ErrorInfo>();
            private Queue<string> mPreFinishQueue = new Queue<string>();

            /// <summary>
            /// Lets only one error be handled at a time; it stays false while a retry dialog is
            /// open, so later errors wait in the queue.
            /// </summary>
            private bool bCanShowError = true;
            /// <summary>
            /// Target version and md5-list marker set by CaculateAllUpdateInfo; BeginDownload saves
            /// them after every file has finished.
            /// </summary>
            public string m_tgtVersion = null;
            public string m_md5List = null;
            /// <summary>
            /// Limits the DNS lookup report for request timeouts to once per manager.
            /// </summary>
            public bool bIsAlreadyShowIPLog = false;

            /// <summary>
            /// Resets the file's download settings and queues it. A name added twice keeps its
            /// first info but is queued twice, while the totals count it once.
            /// </summary>
            public void AddUpFile(String name, Md5Data.FileVerInfo fvi)
            {
                fvi.InitDownloadConf();
                Md5Data.FileVerInfo tempFVI = null;
                if (mDic.TryGetValue(name, out tempFVI) == false)
                {
                    mDic.Add(name, fvi);
                }
                mWaitQueue.Enqueue(name);
            }

            /// <summary>
            /// Dequeues the next name and counts it as in flight only when its info is found; an
            /// unknown name is logged and null returned.
            /// </summary>
            public Md5Data.FileVerInfo GetNextFileInfo()
            {
                if (mWaitQueue.Count == 0)
                {
                    return null;
                }
                string name = mWaitQueue.Dequeue();
                Md5Data.FileVerInfo fvi = null;
                if (mDic.TryGetValue(name, out fvi))
                {
                    ++nDownloadingCnt;
                    return fvi;
                }
                else
                {
                    Debugger.LogError("GetNextFileInfo Can't find downloadfile name = " + name);
                }
                return null;
            }

            public int GetCurDownloadingCount()
            {
                return nDownloadingCnt;
            }

            public void SetDownloadCnt(int count)
            {
                nDownloadingCnt = count;
            }

            /// <summary>
            /// Sum of all file sizes in the dictionary, giving mTotleBytes.
            /// </summary>
            public int CaculateTotleBytes()
            {
                int cnt = 0;
                var allInfo = (IDictionaryEnumerator)mDic.GetEnumerator();
                while (allInfo.MoveNext())
                {
                    Md5Data.FileVerInfo fvi = allInfo.Value as Md5Data.FileVerInfo;
                    if (fvi != null)
                    {
                        cnt += fvi.size;
                    }
                }
                return cnt;
            }
            /// <summary>
            /// Ratio of recorded downloaded bytes to total size over all files, using values from
            /// UpdateDownloadBytes.
            /// </summary>
            public float GetCurProcess()
            {
                int total = 0;
                int cnt = 0;
                var allInfo = (IDictionaryEnumerator)mDic.GetEnumerator();
                while (allInfo.MoveNext())
                {
                    Md5Data.FileVerInfo fvi = allInfo.Value as Md5Data.FileVerInfo;
                    if (fvi != null)
                    {
                        total += fvi.size;
                        cnt += fvi.downloadBytes;
                    }
                }
                return (float)cnt / (float)total;
            }

            public int GetTotleCount()
            {
                return mDic.Count;
            }

            public int GetWaitCount()
            {
                return mWaitQueue.Count;
            }

            public int GetFinishCount()
            {
                return mFinishList.Count;
            }

            /// <summary>
            /// Empties only the dictionary; the queues and finish list are untouched.
            /// </summary>
            public void Clear()
            {
                mDic.Clear();
            }

            /// <summary>
            /// An empty dictionary counts as finished right away, so BeginDownload's loop then ends
            /// without starting anything.
            /// </summary>
            public bool IsFinish()
            {
                return mDic.Count == mFinishList.Count;
            }

            /// <summary>
            /// Main-thread drain. Every finished name gets its digest cached, so NeedDownload skips
            /// it next time, and is added once to the finish list and registered with the Lua
            /// loader. At most one error is handled per call: it is logged and reported by type,
            /// then the file is requeued, after a dialog if it has failed more than five times.
            /// Requeuing removes the file's recorded bytes from the global count.
            /// </summary>
            public void UpdateProcess()
            {
                lock (mPreFinishQueue)
                {
                    while (mPreFinishQueue.Count > 0)
                    {
                        String name = mPreFinishQueue.Dequeue();

                        //write cache
                        Md5Data.FileVerInfo fvi = null;
                        if (!mDic.TryGetValue(name, out fvi))
                        {
                            Debugger.LogError("OnDownloadFinishCallBack Can't find downloadfile name = " + name);
                            continue;
                        }
                        AutoSaveDict.SetString(fvi.saveName, fvi.md5);

                        if (!mFinishList.Contains(name))
                        {
                            Debugger.Log(name + " Download Over");
                            mFinishList.Add(name);

                            LuaLoader ll = LuaFileUtils.Instance as LuaLoader;
                            ll.AddLuaFileSet(name);
                        }
                    }
                }
                lock (mErrorQueue)
                {
                    // One error per call; with three errors queued, they are handled over three
                    // successive calls from BeginDownload's loop.
                    if (mErrorQueue.Count > 0 && bCanShowError)
                    {
                        bCanShowError = false;
                        ErrorInfo ei = mErrorQueue.Dequeue();
                        string et_des = string.Empty;
                        if (ei.et != RequestState.ExceptionType.None)
                        {
                            switch (ei.et)
                            {
                                case RequestState.ExceptionType.RequestTimeOut:
                                    et_des = KVconfig.GetStrById(10006);
                                    Debugger.LogError("RequestTimeOut " + ei.url);
                                    GameEvent.Instance.SendGameEvent("86", (int)GameEvent.eStep.wait);
                                    if (!bIsAlreadyShowIPLog)
                                    {
                                        // Resolves the failing host once so its address can be
                                        // reported alongside the timeout.
                                        string domain = GetYuMingIP(ei.url);
                                        GameEvent.Instance.SendGameEvent(domain, (int)GameEvent.eStep.Domain);
                                        bIsAlreadyShowIPLog = true;
                                    }
                                    break;

                                case RequestState.ExceptionType.ReadStreamTimeOut:
                                    et_des = KVconfig.GetStrById(10007);
                                    Debugger.LogError("ReadStreamTimeOut " + ei.url);
                                    GameEvent.Instance.SendGameEvent("87", (int)GameEvent.eStep.wait);
                                    break;

                                case RequestState.ExceptionType.GetResponseException:
                                    et_des = KVconfig.GetStrById(10008);
                                    Debugger.LogError("GetResponseException " + ei.url);
                                    GameEvent.Instance.SendGameEvent("88", (int)GameEvent.eStep.wait);
                                    break;

                                case RequestState.ExceptionType.WriteFileException:
                                    Debugger.LogError("WriteFileException " + ei.url);
                                    et_des = KVconfig.GetStrById(10009);
                                    GameEvent.Instance.SendGameEvent("89", (int)GameEvent.eStep.wait);
                                    break;

                                case RequestState.ExceptionType.ErrorMd5:
                                    Debugger.LogError("ErrorMd5 " + ei.url);
                                    et_des = KVconfig.GetStrById(10029);
                                    GameEvent.Instance.SendGameEvent("90", (int)GameEvent.eStep.wait);

                                    break;
                                case RequestState.ExceptionType.NotFoundFile:
                                    Debugger.LogError("NotFoundFile " + ei.url);
                                    et_des = KVconfig.GetStrById(10030);
                                    GameEvent.Instance.SendGameEvent("91", (int)GameEvent.eStep.wait);
                                    break;
                            }
                        }

                        Md5Data.FileVerInfo fvi = null;
                        // An error for an unknown name is logged and dropped; bCanShowError is
                        // restored below, so later errors are still processed.
                        if (!mDic.TryGetValue(ei.name, out fvi))
                        {
                            Debugger.LogError("OnDownloadFinishCallBack Can't find downloadfile name = " + ei.name);
                        }
                        if(fvi != null && fvi.errCount > mRetryCount)
                        {
                            DlgTipsCSharp.Instance.ShowErrorTips(DlgTipsCSharp.DlgTipsType.OK_Cancel,
                                KVconfig.GetStrById(10039), KVconfig.GetStrById(10006), KVconfig.GetStrById(10026), KVconfig.GetStrById(10025), (cbType) =>
                                {
                                    if (cbType == DlgTipsCSharp.DlgCallBackType.OK)
                                    {
                                        bCanShowError = true;
                                        fvi.errCount++;
                                        // The retry restarts the file from zero, so the bytes
                                        // counted for it so far are taken off the running total.
                                        UpdateManager.Instance.mDownloadBytes -= fvi.downloadBytes;
                                        fvi.InitDownloadConf();
                                        mWaitQueue.Enqueue(ei.name);
                                    }
                                    else
                                    {
                                        Application.Quit();
                                    }
                                });
                        }
                        else
                        {
                            bCanShowError = true;
                            if (fvi != null)
                            {
                                fvi.errCount++;
                                UpdateManager.Instance.mDownloadBytes -= fvi.downloadBytes;
                                fvi.InitDownloadConf();
                                mWaitQueue.Enqueue(ei.name);
                            }
                        }
                    }
                }
            }

            public string GetYuMingIP(string url)
            {
                String ip = string.Empty;
                String hostPattern = @"(http|https)://(?<domain>[^(:|/]*)";
                Regex hostRegex = new Regex(hostPattern, RegexOptions.IgnoreCase);
                String requestUrl = url;
                if (!requestUrl.Contains("http"))
                    requestUrl = "http://" + requestUrl;
                Match hostMatch = hostRegex.Match(requestUrl);
                string curDomain = hostMatch.Groups["domain"].Value;
                try
                {
                    IPHostEntry hostEntry = Dns.GetHostByName(curDomain);
                    IPAddress address = hostEntry.AddressList[0];
                    ip = address.ToString();
                }
                catch
                {
                    ip = "请输入正确的域名,或者您的电脑没有联互联网";
                }
                return ip;
            }
            /// <summary>
            /// Stores the latest read count for one file; unknown names are logged.
            /// </summary>
            public void UpdateDownloadBytes(String name, int size)
            {
                Md5Data.FileVerInfo fvi = null;
                if (mDic.TryGetValue(name, out fvi))
                {
                    fvi.downloadBytes = size;
                    return;
                }
                Debugger.LogError("UpdateDownloadBytes Can't find downloadfile name = " + name);
            }

            /// <summary>
            /// Completion callback given to each RequestState. It always lowers the in-flight count
            /// first, so every outcome frees a slot. Unknown names, failed requests, a missing temp
            /// file, write errors and digest mismatches go to the error queue. On success, scripts
            /// are QuickLZ-decompressed and other files copied to their final path, the temp file
            /// is deleted, and the short digest is checked before the name goes to the pre-finish
            /// queue.
            /// </summary>
            public void OnDownloadFinishCallBack(String name, String url, bool bSuc = false, RequestState.ExceptionType et = RequestState.ExceptionType.None)
            {
                nDownloadingCnt--;
                Md5Data.FileVerInfo fvi = null;
                if (!mDic.TryGetValue(name, out fvi))
                {
                    ErrorInfo ei = new ErrorInfo(name, et, url);
                    lock (mErrorQueue)
                    {
                        mErrorQueue.Enqueue(ei);
                    }
                    return;
                }
                if (!bSuc)
                {
                    ErrorInfo ei = new ErrorInfo(name, et, url);
                    lock (mErrorQueue)
                    {
                        mErrorQueue.Enqueue(ei);
                    }
                    return;
                }
                if(File.Exists(fvi.fileTmpPath) == false)
                {
                    ErrorInfo ei = new ErrorInfo(name, RequestState.ExceptionType.NotFoundFile, url);
                    lock (mErrorQueue)
                    {
                        mErrorQueue.Enqueue(ei);
                    }
                    return;
                }
                string dir = Path.GetDirectoryName(fvi.filePath);
                try
                {
                    if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                    // Scripts are stored compressed on the server and decompressed while moving
                    // into place; other files are copied unchanged.
                    if (fvi.bScript)
                    {
                        File.WriteAllBytes(fvi.filePath, QuickLZ.decompress(File.ReadAllBytes(fvi.fileTmpPath)));
                    }
                    else
                    {
                        File.Copy(fvi.fileTmpPath, fvi.filePath, true);
                    }
                    File.Delete(fvi.fileTmpPath);
                    
                }
                catch (Exception ex)
                {
                    ErrorInfo ei = new ErrorInfo(name, RequestState.ExceptionType.WriteFileException, url);
                    lock (mErrorQueue)
                    {
                        mErrorQueue.Enqueue(ei);
                    }
                    Debugger.LogError("decompress failed:{0}", ex);
                    return;
                }

                try
                {
                    string cacheFileRealMD5 = UGUtil.GetMD5HashFromFile(fvi.filePath).ToLower();
                    // Same eight-character digest form as NeedDownload, taken from the final file
                    // rather than the temp file, so the decompressed script is what is verified.
                    string tempFileMd5 = cacheFileRealMD5.Substring(0, 4) + cacheFileRealMD5.Substring(cacheFileRealMD5.Length - 4);

                    if (tempFileMd5 != fvi.md5)
                    {
                        ErrorInfo ei = new ErrorInfo(name, RequestState.ExceptionType.ErrorMd5, url);
                        lock (mErrorQueue)
                        {
                            mErrorQueue.Enqueue(ei);
                        }     
                        // A mismatching file is deleted so NeedDownload cannot mistake it for a
                        // valid local copy.
                        File.Delete(fvi.filePath);
                        return;
                    }

                }
                catch (Exception)
                {
                    ErrorInfo ei = new ErrorInfo(name, RequestState.ExceptionType.ErrorMd5, url);
                    lock (mErrorQueue)
                    {
                        mErrorQueue.Enqueue(ei);
                    }
                    return;
                }

                lock (mPreFinishQueue)
                {
                    mPreFinishQueue.Enqueue(name);
                }
            }
            /// <summary>
            /// One queued failure: the file name, the failure type and the URL used, which
            /// UpdateProcess needs for reporting and requeuing.
            /// </summary>
            private struct ErrorInfo
            {
                public string name;
                public RequestState.ExceptionType et;
                public string url;

                public ErrorInfo(string s, RequestState.ExceptionType exception, string downUrl)
                {
                    name = s;
                    et = exception;
                    url = downUrl;
                }
            }

        }
    }
}
