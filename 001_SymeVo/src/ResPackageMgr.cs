/*
 * Singleton that owns every non-base resource package and decides whether a resource or scene can
 * load now or still needs a package download. Initialization loads the MD5 list and the
 * ResPkgConfig asset bundle. It builds a ResPackageInfo per package and a CRC64-keyed map from
 * resource names to the packages that still need downloading. A coroutine then initializes each
 * package's bundle states one per frame. Update pumps the shared downloader and every package, and
 * DownloadCompleted removes a finished package's resources from the map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using LuaInterface;
using PelnoLor;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResPackageMgr : SymeVo.Singleton<ResPackageMgr>
{
    public const string PKG_001 = "pkg001";
    public const string PKG_002 = "pkg002";

    /// <summary>
    /// Static, so the value is shared by every user of this class.
    /// </summary>
    public static int MaxDownloadCount = 5;

    public delegate void ErrorCallFunc(string resName, ResPackageInfo pkg);

    /// <summary>
    /// Excludes the base package; null until Initialize(ResPkgConfig) runs.
    /// </summary>
    private ResPackageInfo[] m_packages;
    public ErrorCallFunc OnError;
    public Action<ResPackageInfo> OnDownloadCompleted;
    public Action OnDownloadError;
    Md5Data m_md5Data;
    ResPackageDownloader m_downloader;
    bool m_initialized = false;
    /// <summary>
    /// Keyed by CRC64 of the resource name; holds only resources whose packages are all still
    /// undownloaded, so an absent key means the resource can load.
    /// </summary>
    Dictionary<ulong, List<ResPackageInfo>> m_resToPkgDict = new Dictionary<ulong, List<ResPackageInfo>>();

    /// <summary>
    /// Reads the MD5 list from the data path and builds Md5Data with the primary and backup CDN
    /// URLs, each suffixed by the lowercase platform code.
    /// </summary>
    internal void Initialize(ServerUpdateData serverUpdateData)
    {
        if (m_md5Data != null)
        {
            Debugger.Log("has Initialize ResPackage!");
            return;
        }

        Md5Data md5Data = null;
        string source = string.Format("{0}{1}", PelnoLor.Define.DataPath, UpdateManager.sMd5ListFile);
        if (File.Exists(source))
        {
            var md5Content = File.ReadAllText(source);
            md5Data = Md5Data.Create(md5Content, string.Format("{0}/{1}", serverUpdateData.CDNAddress, UpdateManager.Instance.GetPlatformCode().ToLower()), string.Format("{0}/{1}", serverUpdateData.CDNAddressBack, UpdateManager.Instance.GetPlatformCode().ToLower()));
        }
        else
        {
            Debugger.LogError("未找到文件:{0}", source);

        }

        // Runs even when the file is missing; a null Md5Data still initializes the packages but
        // InitializeABState then stops at once.
        Initialize(md5Data);
    }

    internal void Initialize(Md5Data md5Data)
    {
        Debugger.LogWarning("ResPackageMgr.Init()");

        // Guarded separately from the m_md5Data check above, so a first call with null data also
        // blocks later calls.
        if (m_initialized)
            return;

        m_initialized = true;
        m_md5Data = md5Data;
        Debugger.LogWarning("DefineSymbols contain SplitPackage");

        if (m_md5Data == null)
        {
            Debugger.LogWarning("m_md5Data == null");
        }
        m_downloader = new ResPackageDownloader(m_md5Data, OnDownloadErrorHandler);

        string respackFile = SymeVo.AssetBundleFileManager.GetBundlePath(ResPkgConfig.BundleName);
        var lebiePkgAssetBundle = AssetBundle.LoadFromFile(respackFile);
        ResPkgConfig resPkgConfig = lebiePkgAssetBundle.LoadAsset<ResPkgConfig>("ResPkgConfig");
        // Unload(false) frees the bundle but keeps the loaded ResPkgConfig asset usable.
        lebiePkgAssetBundle.Unload(false);

        Initialize(resPkgConfig);
    }

    internal void InitializeLebian()
    {
    }

    void Initialize(ResPkgConfig config)
    {
        GC.Collect();
        m_resToPkgDict.Clear();

        m_packages = config.Pkgs.Where(pkg => pkg.PkgName != ResPkgConfig.BasePkgName)
            .Select(pkg => new ResPackageInfo(this, pkg))
            .ToArray();


        foreach (var pkgInfo in m_packages)
        {
            foreach (var resName in pkgInfo.Config.ResNames)
            {
                List<ResPackageInfo> pkgList;
                if (!m_resToPkgDict.TryGetValue(CRC64.GetCRC64I(resName), out pkgList))
                {
                    pkgList = new List<ResPackageInfo>();
                    m_resToPkgDict.Add(CRC64.GetCRC64I(resName), pkgList);
                }
                pkgList.Add(pkgInfo);

            }
        }

        // Drops every resource that at least one already-downloaded package provides, since that
        // resource can already load.
        List<ulong> keys = new List<ulong>();

        foreach (var item in m_resToPkgDict)
        {
            var pkgList = item.Value;
            if (pkgList.Any(e => e.IsDownloaded))
            {
                keys.Add(item.Key);
            }
        }

        foreach (ulong key in keys)
        {
            m_resToPkgDict.Remove(key);
        }

        UpdateManager.Instance.StartCoroutine(InitializeABState());
    }

    internal ResPackageDownloader.ABState GetState(string abName)
    {
        return m_downloader.GetState(abName);
    }

    /// <summary>
    /// Waits for the bundle MD5 config, then initializes one package per frame to spread the work.
    /// </summary>
    System.Collections.IEnumerator InitializeABState()
    {
        if (m_md5Data == null)
            yield break;

        yield return UpdateManager.Instance.StartCoroutine(Md5ABData.LoadABMd5Conf());

        var notNeedVariants = SymeVo.ResourcesManager.GetNotNeedVariants();
        foreach (var pkg in m_packages)
        {
            yield return null;
            pkg.DelayInitialize(notNeedVariants);
        }
        Debugger.LogWarning("InitializeABState over");

    }

    internal void Update()
    {
        if (m_downloader != null)
            m_downloader.Update();

        if (m_packages != null)
            foreach (var temp in m_packages)
            {
                temp.Update();
            }
    }


    public ResPackageInfo[] GetPackageInfo()
    {
        return m_packages;
    }

    private bool m_ResPkgsAllCompleteCache = false;
    private bool m_ResPkgsAllCompleteState = false;
    /// <summary>
    /// Only a true result is cached; while any package is undownloaded every call rescans. With no
    /// packages the length is 0, so the result is true and stays cached.
    /// </summary>
    public bool IsResPkgsAllComplete()
    {
        if (m_ResPkgsAllCompleteCache)
        {
            return m_ResPkgsAllCompleteState;
        }

        var length = m_packages == null ? 0 : m_packages.Length;
        ResPackageInfo info;
        for (int i = 0; i < length; i++)
        {
            info = m_packages[i];

            if (!info.IsDownloaded)
                return false;
        }

        m_ResPkgsAllCompleteCache = true;
        m_ResPkgsAllCompleteState = true;
        return true;
    }

    [NoToLua]
    public List<ResPackageInfo> GetNeedDownloadPkgs(string resName)
    {
        List<ResPackageInfo> pkgs;
        if (m_resToPkgDict.TryGetValue(CRC64.GetCRC64I(resName), out pkgs))
            return pkgs;

        return null;
    }

    /// <summary>
    /// Starts from every bundle in the manifest and removes all package bundles, then adds back
    /// bundles of downloaded packages. For example, manifest {a,b,c}, downloaded pkg001 with b and
    /// pending pkg002 with c gives {a,b}.
    /// </summary>
    [NoToLua]
    public HashSet<string> GetNeedForceDownloadABs(IBundleManifest manifest)
    {
        HashSet<string> set = new HashSet<string>(manifest.GetAllAssetBundles());

        foreach (var temp in m_packages)
        {
            foreach (var ab in temp.Config.ABs)
            {
                set.Remove(ab);
            }
        }

        foreach (var temp in m_packages)
        {
            if (!temp.IsDownloaded)
                continue;

            foreach (var ab in temp.Config.ABs)
            {
                set.Add(ab);
            }
        }

        return set;
    }

    /// <summary>
    /// When a package is missing, OnError receives the first listed package and callBack is never
    /// invoked.
    /// </summary>
    internal void LoadAssetAsyncFromPkg(string resourcesName, SymeVo.RefSet assetRefSet,
        Action<SymeVo.AsyncAssetloader> callBack, bool allAsset, Action<string, SymeVo.RefSet, Action<SymeVo.AsyncAssetloader>, bool> actuallyLoadFunc)
    {
        var pkgs = GetNeedDownloadPkgs(resourcesName);

        if (pkgs == null)
        {
            actuallyLoadFunc(resourcesName, assetRefSet, callBack, allAsset);
            return;
        }

        var pkg = pkgs.First();
        Debugger.LogWarning("try load res '{0}',but missing pkg '{1}'",
            resourcesName, pkg.Name);
        if (OnError != null)
        {
            OnError(resourcesName, pkg);
        }
    }

    /// <summary>
    /// Returns null when a package is missing; exceptions from OnError are caught and logged here.
    /// </summary>
    internal SymeVo.AsyncSceneLoader LoadSceneAsyncFromPkg(string sceneName, LoadSceneMode loadSceneMode, SymeVo.RefSet assetRefSet, Action callBack
        , Func<string, LoadSceneMode, SymeVo.RefSet, Action, SymeVo.AsyncSceneLoader> actuallyLoadFunc)
    {
        var pkgs = GetNeedDownloadPkgs(sceneName);

        if (pkgs == null)
        {
            return actuallyLoadFunc(sceneName, loadSceneMode, assetRefSet, callBack);
        }

        var pkg = pkgs.First();
        Debugger.LogWarning("try load res '{0}',but missing pkg '{1}'",
            sceneName, pkg.Name);
        try
        {
            if (OnError != null)
            {
                OnError(sceneName, pkg);
            }
        }
        catch (Exception e)
        {
            Debugger.LogError(e);
        }

        return null;
    }

    /// <summary>
    /// Removes each key entirely, so a resource listed in several packages becomes loadable as soon
    /// as any one of them finishes.
    /// </summary>
    internal void DownloadCompleted(ResPackageInfo pkg)
    {
        foreach (var resName in pkg.Config.ResNames)
        {
            m_resToPkgDict.Remove(CRC64.GetCRC64I(resName));
        }

        try
        {
            if (OnDownloadCompleted != null)
            {
                OnDownloadCompleted(pkg);
            }
        }
        catch (Exception e)
        {
            Debugger.LogError(e);
        }
        UnityEngine.Debug.LogFormat("{0} downloaded", pkg.Name);
    }

    void OnDownloadErrorHandler()
    {
        if (OnDownloadError != null)
        {
            OnDownloadError();
        }
    }

    internal Md5Data Md5Data
    {
        get { return m_md5Data; }
    }

    /// <summary>
    /// 获取或设置下载等待时间（毫秒）。
    /// </summary>
    public int DownloadSleepTime
    {
        get { return CustomWebRequest.SleepTime; }
        set { CustomWebRequest.SleepTime = value; }
    }

    /// <summary>
    /// 获取或设置下载缓存大小（字节）。
    /// </summary>
    public int DownloadBufferSize
    {
        get { return CustomWebRequest.BufferLength; }
        set
        {
            // Zero and negative values are rejected and only logged; the previous buffer length
            // stays in effect.
            if (value > 0)
            {
                CustomWebRequest.BufferLength = value;
            }
            else
            {
                Debugger.LogError("DownloadBufferSize < 0");
            }
        }
    }
}
