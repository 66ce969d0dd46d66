/*
 * Tracks one downloadable resource package through a persisted state machine: not downloaded,
 * fetching a single combined "aio" archive, fetching individual asset bundles, and downloaded.
 * Begin first tries the aio file. Its completion callback checks the MD5 and splits the archive
 * into AllResources, then posts a result to a lock-guarded queue. Update drains that queue and
 * moves to per-bundle downloading. ResPackageMgr calls DelayInitialize after the bundle MD5 config
 * loads, and OnABDownloaded finishes the package once the pending bundle set empties. It then
 * notifies the manager and runs the callbacks registered through PendingLoadOp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;

public class ResPackageInfo
{
    /// <summary>
    /// Reference-counted holder that keeps a load callback in the package's m_allCB only while some
    /// RefSet still references it. A load whose RefSet is released before the package finishes
    /// therefore never gets its callback.
    /// </summary>
    private class PendingCB : SymeVo.ReferencedObject
    {
        ResPackageInfo m_pkg;
        Action m_cb;

        public PendingCB(ResPackageInfo pkg, Action cb)
        {
            m_pkg = pkg;
            m_cb = cb;
        }

        protected override void OnFistReferenced()
        {
            m_pkg.AddCB(m_cb);
        }
        protected override void OnLastDereferenced()
        {
            m_pkg.RemoveCB(m_cb);
        }
    }

    /// <summary>
    /// Persisted as an int under PlayerPfresKeyFormat, so reordering members would change the
    /// meaning of values saved by earlier runs.
    /// </summary>
    enum State
    {
        //未下载
        Undownload,
        //下载一体化AB文件
        AioDownloading,
        //下载分包AB文件
        Downloading,
        //已下载
        Downloaded,
    }

    /// <summary>
    /// A processorCount above this value runs the aio split on a background thread during the
    /// download; otherwise the split runs synchronously after the MD5 check.
    /// </summary>
    private const int CpuCount = 2;
    static string AllResDir { get { return PelnoLor.Define.DataPath + "AllResources/"; } }
    /// <summary>
    /// For example, a package named pkg001 stores its state under "ResPkgKey.pkg001".
    /// </summary>
    public const string PlayerPfresKeyFormat = "ResPkgKey.{0}";

    private ResPkgConfig.ResPackage m_config;
    private ResPackageMgr m_mgr;
    /// <summary>
    /// Every configured bundle of this package that the downloader knows about, keyed by bundle
    /// name; filled once by DelayInitialize.
    /// </summary>
    private Dictionary<string, ResPackageDownloader.ABState> m_dict = new Dictionary<string, ResPackageDownloader.ABState>();
    /// <summary>
    /// Sum of Info.size over m_dict, used as the total when no aio file is involved.
    /// </summary>
    private float m_totalSize;
    private State m_downloadState;
    private Md5Data.FileVerInfo m_aioFileInfo;
    private PelnoLor.CustomWebRequest m_aioFileRequest;
    private PelnoLor.CombineFiles.SplitThread m_splitThread;
    //每当收到分包文件下载器下载完成消息时，列表移除一个、当该列表为空时，调用m_allCB，m_allCB引用计数取消时，移除之
    private HashSet<ResPackageDownloader.ABState> m_downloadSet = new HashSet<ResPackageDownloader.ABState>();
    /// <summary>
    /// Holds a reference to each pending ABState while per-bundle downloading runs; Pause releases
    /// it.
    /// </summary>
    private SymeVo.RefSet m_downloadRefset = new SymeVo.RefSet();
    private List<Action> m_allCB = new List<Action>();

    /// <summary>
    /// Starts paused, so an aio success posted before any Begin call does not restart downloading
    /// by itself.
    /// </summary>
    private bool m_isPause = true;
    /// <summary>
    /// Static and overwritten by every constructor with the same device value, so all packages
    /// share it.
    /// </summary>
    private static int s_processCount;
    /// <summary>
    /// Results of the aio phase: null means the download and split succeeded, anything else is an
    /// error; access is always under a lock on the queue itself.
    /// </summary>
    Queue<PelnoLor.RequestError> m_requestErrorQueue = new Queue<PelnoLor.RequestError>();


    internal ResPackageInfo(ResPackageMgr mgr, ResPkgConfig.ResPackage config)
    {
        m_mgr = mgr;
        m_config = config;
        string pfKey = string.Format(PlayerPfresKeyFormat, m_config.PkgName);
        // Restores the last saved state, so a package marked Downloaded in an earlier run starts
        // as Downloaded.
        m_downloadState = (State)AutoSaveDict.GetInt(pfKey, (int)State.Undownload);
        s_processCount = UnityEngine.SystemInfo.processorCount;
    }

    /// <summary>
    /// Lets callers mark a package as downloaded by name without an instance; it only writes the
    /// persisted key, so a live instance keeps its cached m_downloadState.
    /// </summary>
    public static void ForceStateDownloaded(string PkgName)
    {
        string pfKey = string.Format(PlayerPfresKeyFormat, PkgName);
        AutoSaveDict.SetInt(pfKey, (int)State.Downloaded);
    }

    /// <summary>
    /// Must run after the downloader can answer GetState; bundles the downloader does not know are
    /// skipped and count toward neither m_dict nor m_totalSize.
    /// </summary>
    internal void DelayInitialize(string[] notNeedVariants)
    {
        string aioFileName = m_config.PkgName + ".aio";
        m_aioFileInfo = null;
        // A missing aio entry leaves m_aioFileInfo null, which later makes GetRequest return null
        // and Begin fall back to per-bundle downloading.
        if (!m_mgr.Md5Data.mPkgFile.TryGetValue(aioFileName, out m_aioFileInfo))
        {
            Debugger.LogWarning("m_aioFileInfo is null name is: " + aioFileName);
        }
        else
        {
            Debugger.Log("m_aioFileInfo size is: " + m_aioFileInfo.size);
        }

        var abs = m_config.ABs;
        for (int i = 0; i < abs.Length; ++i)
        {
            string abName = abs[i];
            var state = m_mgr.GetState(abName);

            if (state != null)
            {
                m_dict.Add(abName, state);
                m_totalSize += state.Info.size;

                if (state.NeedDownload)
                {
                    m_downloadSet.Add(state);
                    state.OnCompleted += OnABDownloaded;
                }
            }
        }
    }
    /// <summary>
    /// Called by each bundle's OnCompleted event and directly with null when nothing is pending; a
    /// null state only triggers the completion check.
    /// </summary>
    void OnABDownloaded(ResPackageDownloader.ABState state)
    {
        m_downloadSet.Remove(state);

        if(state!=null)
            SymeVo.AssetBundleFileManager.AddHashSet(state.Name);

        // Completion is skipped in Undownload, so bundle events arriving before Begin do not mark
        // the package finished.
        if (m_downloadSet.Count == 0 && m_downloadState != State.Undownload)
        {
            DownloadState = State.Downloaded;
            m_mgr.DownloadCompleted(this);

            foreach (var item in m_allCB)
            {
                item();
            }
            // Callbacks run once and are cleared, so a later completion does not repeat them.
            m_allCB.Clear();
        }
    }

    internal void PendingLoadOp(SymeVo.RefSet refSet, Action cb)
    {
        refSet.AddRefObject(new PendingCB(this, cb));
    }

    void AddCB(Action cb)
    {
        m_allCB.Add(cb);
    }
    void RemoveCB(Action cb)
    {
        m_allCB.Remove(cb);
    }

    /// <summary>
    /// Dispatches on the persisted state; the duplicate-call and nothing-pending branches return
    /// early and leave m_isPause unchanged.
    /// </summary>
    public void Begin()
    {
        Debugger.Log("begin download pkg:{0},{1}", m_config.PkgName, m_downloadState);
        switch (m_downloadState)
        {
            case State.Undownload:
            case State.AioDownloading:
                if (m_aioFileRequest != null && !m_aioFileRequest.IsDone)
                {
                    Debugger.LogError("分包'{0}'下载中，不要重复调用", m_config.PkgName);
                    return;
                }
                m_aioFileRequest = GetRequest();
                if (m_aioFileRequest != null)
                {
                    m_aioFileRequest.Send();

                    // Aborts any split thread from an earlier attempt before a new one is created
                    // for this request.
                    if (m_splitThread != null)
                        m_splitThread.Abort();

                    if (s_processCount > CpuCount)
                    {
                        Debugger.Log("Curr SystemInfo.processorCount {0}", s_processCount);
                        m_splitThread = new PelnoLor.CombineFiles.SplitThread(m_aioFileRequest.FilePath, AllResDir, m_aioFileRequest.Size);
                        Debugger.Log("new SplitThread over");
                        m_splitThread.Begin();
                        Debugger.Log("SplitThread Begin Working");
                    }
                    DownloadState = State.AioDownloading;
                }
                else
                {
                    // No aio file is listed, so the package switches to Downloading and re-enters
                    // Begin, which takes the per-bundle branch.
                    Debugger.LogWarning("没找到分包'{0}'", m_config.PkgName);
                    DownloadState = State.Downloading;
                    Begin();
                }
                break;
            case State.Downloading:
                // Re-checks every bundle first, because files may have gone missing since
                // DelayInitialize built the set.
                RefreshState();

                if (m_downloadSet.Count == 0)
                {
                    Debugger.Log("m_downloadSet.Count");
                    OnABDownloaded(null);
                    return;
                }
                // Referencing each pending ABState here is what Pause later undoes through
                // ReleaseRef.
                foreach (var temp in m_downloadSet)
                {
                    m_downloadRefset.AddRefObject(temp);
                }
                DownloadState = State.Downloading;
                break;
            case State.Downloaded:
                Debugger.LogError("分包'{0}'已下载", m_config.PkgName);
                break;
        }
        m_isPause = false;
    }

    //下载前突然有文件丢失时重新检查文件
    void RefreshState()
    {

        Stopwatch watch = new Stopwatch();
        watch.Start();
        m_downloadSet.Clear();
        foreach (var item in m_dict)
        {
            var state = item.Value;

            state.Refresh();

            if (state.NeedDownload)
            {
                m_downloadSet.Add(state);
                state.OnCompleted -= OnABDownloaded;
                state.OnCompleted += OnABDownloaded;
            }
        }
        Debugger.Log("RefreshState time:{0}", watch.ElapsedMilliseconds);
    }

    /// <summary>
    /// InitDownloadConf is called before the URL is read so that curUseFileUrl is set for this
    /// attempt.
    /// </summary>
    PelnoLor.CustomWebRequest GetRequest()
    {
        if (m_aioFileInfo == null)
        {
            return null;
        }
        m_aioFileInfo.InitDownloadConf();

        return new PelnoLor.CustomWebRequest(m_aioFileInfo.curUseFileUrl, m_aioFileInfo.md5,
            m_aioFileInfo.size, m_aioFileInfo.fileTmpPath, OnAioFileFinish);
    }
    /// <summary>
    /// On success the archive is hashed, checked, split into AllResources and then deleted; every
    /// outcome, success included, is posted to m_requestErrorQueue for Update to handle.
    /// </summary>
    private void OnAioFileFinish(PelnoLor.CustomWebRequest request)
    {
        if (request.Error == null)
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();
            
            FileStream stream = File.Open(request.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(stream);
            stream.Close();

            // Produces the lowercase hex digest without separators, for example "a1b2...e9f0".
            string md5Str = BitConverter.ToString(retVal).Replace("-", string.Empty).ToLower();
            
            Debugger.Log("GetMD5HashFromFile aio file time:{0}", watch.Elapsed.TotalSeconds);
            
            // Only the first four and last four hex characters are compared; with the digest above
            // the value compared is "a1b2e9f0".
            string changedMd5 = md5Str.Substring(0, 4) + md5Str.Substring(md5Str.Length - 4);

            if (changedMd5 != request.MD5)
            {
                Debugger.LogError("Md5 error");
                lock (m_requestErrorQueue)
                {
                    m_requestErrorQueue.Enqueue(new PelnoLor.RequestError("Md5 error", PelnoLor.RequestError.ErrorType.Md5Error));
                }
                return;
            }
            watch.Reset();
            watch.Start();

            if (s_processCount > CpuCount)
            {
                // Waits up to 1,200,000 ms (20 minutes) for the background split started in Begin;
                // a timeout or a split exception is posted as an Md5Error.
                if (!m_splitThread.Join(1200 * 1000))
                {
                    Debugger.LogError("split thread timeOut");
                    lock (m_requestErrorQueue)
                    {
                        m_requestErrorQueue.Enqueue(new PelnoLor.RequestError("split thread timeOut", PelnoLor.RequestError.ErrorType.Md5Error));
                    }
                    return;
                }
                if (m_splitThread.Exception != null)
                {
                    Debugger.LogError("split thread error");
                    lock (m_requestErrorQueue)
                    {
                        m_requestErrorQueue.Enqueue(new PelnoLor.RequestError("split thread error", PelnoLor.RequestError.ErrorType.Md5Error));
                    }
                    return;
                }
            }
            else
                PelnoLor.CombineFiles.Split(request.FilePath, AllResDir);


            Debugger.Log("split aio file time:{0}", watch.Elapsed.TotalSeconds);


            Debugger.Log("over");
            lock (m_requestErrorQueue)
            {
                // A null entry signals success; Update turns it into the Downloading state.
                m_requestErrorQueue.Enqueue(null);
            }

            try
            {
                // Both the archive and its MD5 file are removed after a successful split; a failed
                // delete is only logged.
                File.Delete(request.FilePath);
                File.Delete(request.MD5Path);
            }
            catch (Exception e)
            {
                Debugger.LogError(e);
            }
        }
        else
        {
            lock (m_requestErrorQueue)
            {
                m_requestErrorQueue.Enqueue(request.Error);
            }
            Debugger.LogError(request.Error);
        }
    }





    void SaveDownloadState()
    {
        AutoSaveDict.SetInt(string.Format(PlayerPfresKeyFormat, m_config.PkgName)
            , (int)m_downloadState);
    }

    /// <summary>
    /// Handles at most one queued aio result per call.
    /// </summary>
    internal void Update()
    {
        lock (m_requestErrorQueue)
        {
            if (m_requestErrorQueue.Count > 0)
            {
                var error = m_requestErrorQueue.Dequeue();
                if (error == null)
                {
                    DownloadState = State.Downloading;
                    // After a successful aio phase, Begin re-enters through the Downloading
                    // branch, so bundles already produced by the split are dropped by
                    // RefreshState.
                    if (!m_isPause)
                        Begin();
                }
                else if (m_mgr.OnDownloadError != null)
                    m_mgr.OnDownloadError();
            }
        }
    }

    public string Name
    {
        get { return m_config.PkgName; }
    }

    public string ID
    {
        get { return m_config.ID; }
    }

    /// <summary>
    /// Reports paused only during per-bundle downloading; in the other states it returns false
    /// whatever m_isPause holds.
    /// </summary>
    public bool IsPause
    {
        get
        {
            if (m_downloadState != State.Downloading)
                return false;

            return m_isPause;
        }
    }

    public void Pause()
    {
        switch (m_downloadState)
        {
            case State.Undownload:
                break;
            case State.AioDownloading:
                // Aborting the request also aborts the split thread so it does not keep reading a
                // partial archive.
                if (m_aioFileRequest != null)
                {
                    m_aioFileRequest.Abort();
                    if (m_splitThread != null)
                        m_splitThread.Abort();
                }
                break;
            case State.Downloading:
                m_downloadRefset.ReleaseRef();
                break;
            case State.Downloaded:
                break;
        }

        m_isPause = true;
    }

    /// <summary>
    /// 获取当前已经下载的大小（单位：字节）
    /// </summary>
    public float GetCurrentSize()
    {
        float size = 0;
        switch (m_downloadState)
        {
            case State.Undownload:
                return 0;
            case State.AioDownloading:
                return m_aioFileRequest == null ? 0 : m_aioFileRequest.CurrentSize;
            case State.Downloading:
                foreach (var item in m_dict.Values)
                {
                    size += item.Size;
                }

                return size;
            case State.Downloaded:
                return TotalSize;
            default:
                throw new Exception();
        }
    }
    /// <summary>
    /// 获取总大小
    /// </summary>
    public float TotalSize
    {
        get
        {
            // The total follows the phase: the aio archive size while it is fetched or when
            // finished (if an aio file exists), and the summed bundle sizes during per-bundle
            // downloading.
            switch (m_downloadState)
            {
                case State.Undownload:
                case State.AioDownloading:
                    return m_aioFileInfo == null ? m_totalSize : m_aioFileInfo.size;
                case State.Downloading:
                    return m_totalSize;
                case State.Downloaded:
                    return m_aioFileInfo == null ? m_totalSize : m_aioFileInfo.size;
                default:
                    throw new Exception();
            }
        }
    }

    public bool IsDownloaded
    {
        get { return m_downloadState == State.Downloaded; }
    }
    public bool IsAioDownloading
    {
        get { return m_downloadState == State.AioDownloading; }
    }
    public bool IsDownLoading
    {
        get { return m_downloadState == State.Downloading; }
    }
    /// <summary>
    /// 获取正在压缩aio文件的进度（0~1）
    /// </summary>
    public float CompressPorgress
    {
        get
        {
            // Multi-core devices report the split thread's progress, with 0 before a thread
            // exists; other devices report CombineFiles.GetCompressCount().
            if (s_processCount > CpuCount)
            {
                if (m_splitThread != null)
                    return m_splitThread.Progress;
                return 0;
            }
            return PelnoLor.CombineFiles.GetCompressCount();


        }
    }

    internal ResPkgConfig.ResPackage Config
    {
        get { return m_config; }
    }

    /// <summary>
    /// Every assignment also writes the persisted key, so state survives restarts.
    /// </summary>
    State DownloadState
    {
        get { return m_downloadState; }
        set
        {
            m_downloadState = value;
            SaveDownloadState();
        }
    }
}
