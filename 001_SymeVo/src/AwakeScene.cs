/*
 * Runs the first scene. Coroutines read the package's version type, ASO bundle list and package
 * version from the app content path, and store them in shared globals and GameEvent keys. The logo
 * canvases then fade in and out one after another, and the "Start" scene is loaded asynchronously.
 * The three reads must run in this order because CheckAsoPackage consults CurVersionType, which
 * GetPackageVersionType sets. Update is a fallback that loads "Start" if 20 real seconds pass
 * while bAutoTurn is still set. Android reads go through WWW and other platforms through File.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;


public class AwakeScene : MonoBehaviour
{
    /// <summary>
    /// ForceUpdateURL and ForceUpdateTxt are joined, in that order, into the single request
    /// AskForceUpdate makes.
    /// </summary>
    static string ForceUpdateURL = "http://update.example:16666/";
    static string ForceUpdateTxt = "startScript";
    public Transform[] logos;
    public GameObject loading;
    /// <summary>
    /// Holds one CanvasGroup per entry in logos, filled by Start. The fade loop indexes both arrays
    /// together, so every logo needs a CanvasGroup.
    /// </summary>
    CanvasGroup[] cgs;
    /// <summary>
    /// While true, Update may load the Start scene once 20 seconds have passed since the
    /// realtimeSinceStartup reading stored in time.
    /// </summary>
    bool bAutoTurn;
    float time;
    string mMovieStr1 = "DXlogo1214.mp4";
    public GameObject[] LoadingImages;

    string m_packageVer;
    /// <summary>
    /// Static, so the value read once outlives scene loads. It stays null until
    /// GetPackageVersionType assigns it.
    /// </summary>
    static string CurVersionType;

    public static string GetCurVersionType()
    {
        // Falls back to "internal_1" while nothing has been read, and also when the file was
        // empty.
        if (string.IsNullOrEmpty(CurVersionType))
        {
            return "internal_1";
        }
        else
        {
            return CurVersionType;
        }
    }

    // Use this for initialization
    IEnumerator Start()
    {
        Debugger.Log("Ask Force Update Begin");
        Debugger.Log("Ask Force Update End");
        // CheckAsoPackage tests CurVersionType, so GetPackageVersionType has to finish first.
        yield return StartCoroutine(GetPackageVersionType());
        yield return StartCoroutine(CheckAsoPackage());
        yield return StartCoroutine(GetPackageVer());
        float curBrightness = SymeVo.Global.GetBrightnessLua();
        PelnoLor.GameManager.localBrightnessValue = curBrightness;

        // Captured after the version reads but before any scene change, so these hold the
        // resolution at launch.
        PerfTuner.screenMaxWidth = Screen.width;
        PerfTuner.screenMaxHeight = Screen.height;

        cgs = new CanvasGroup[logos.Length];
        // Each logo starts active but fully transparent, so the fades below decide when it
        // appears.
        for (int i = 0; i < logos.Length; i++)
        {
            cgs[i] = logos[i].gameObject.GetComponent<CanvasGroup>();
            logos[i].gameObject.SetActive(true);
            cgs[i].alpha = 0;
        }

        // The 20-second fallback in Update is measured from here, after the file reads, not from
        // scene start.
        time = Time.realtimeSinceStartup;
        bAutoTurn = true;
        // This object or one of its children must carry an AudioListener, or the next line throws.
        AudioListener audioListener = this.gameObject.GetComponentInChildren<AudioListener>();
        audioListener.enabled = false;

        // Keeps this object, with its loading view, alive across the switch to the Start scene so
        // Update keeps running.
        DontDestroyOnLoad(this.gameObject);

        // Each logo fades in over 1 s, and its OnComplete fades it out over 1 s, while the loop
        // waits 2 s before the next one. With 3 logos the sequence takes 6 s. The callback runs
        // while the loop is still waiting on that logo, so i still points to the same entry.
        for (int i = 0; i < cgs.Length; i++)
        {
            cgs[i].DOFade(1f, 1f).OnComplete(
                () =>
                {
                    cgs[i].DOFade(0f, 1f);
                }
                );
            yield return new WaitForSeconds(2f);
        }
        // Runs after the logos, when GetPackageVersionType has already set CurVersionType.
        UniOutLog.IsNeedShowLog(CurVersionType);
        loading.SetActive(true);

        // Cleared before loading so the Update fallback cannot request the scene a second time.
        bAutoTurn = false;
        SceneManager.LoadSceneAsync("Start");
    }

    void Update()
    {
        // realtimeSinceStartup ignores timeScale, so the 20-second limit holds even if time is
        // paused or scaled.
        if (bAutoTurn && (Time.realtimeSinceStartup - time) > 20f)
        {
            bAutoTurn = false;
            SceneManager.LoadSceneAsync("Start");
        }
    }

    IEnumerator PlayMovie(string movieName)
    {
        // Only Android does anything here. It waits for the file to be fetched through WWW, then
        // passes just the name to Handheld.PlayFullScreenMovie, which resolves it relative to
        // StreamingAssets.
        string moviePath = Application.streamingAssetsPath + "/" + movieName;
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW www = new WWW(moviePath);
            // 等WWW下载完毕
            yield return www;

            if (www.isDone)
            {
                Handheld.PlayFullScreenMovie(movieName, Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.None);
            }
        }
    }


    int RandomLoadingImage()
    {
        // Returns -1 when there are no images, and ShowLoadingImage treats -1 as out of range and
        // ignores it.
        if (LoadingImages == null || LoadingImages.Length == 0)
        {
            return -1;
        }
        if (LoadingImages.Length == 1)
        {
            return 0;
        }
        // UpdateLoadingImage stores the previous index as is, while LoadingImage stores it one
        // higher, hence the -1 when reading it.
        int lastImageUpdate = -1;
        int lastImage = -1;
        if (SymeVo.LocalSave.HasKey("UpdateLoadingImage"))
        {
            lastImageUpdate = SymeVo.LocalSave.GetInt("UpdateLoadingImage");
        }
        if (SymeVo.LocalSave.HasKey("LoadingImage"))
        {
            lastImage = SymeVo.LocalSave.GetInt("LoadingImage") - 1;
        }
        // Seeding with lastImageUpdate forces at least one draw. The loop rejects both remembered
        // indices: with 4 images and a stored 2, it redraws until it gets 0, 1 or 3.
        int randomIndex = lastImageUpdate;
        while (randomIndex == lastImageUpdate || randomIndex == lastImage)
        {
            randomIndex = UnityEngine.Random.Range(0, LoadingImages.Length);
        }
        // Both keys are written from the same choice, so the next call excludes exactly this
        // index.
        SymeVo.LocalSave.SetInt("UpdateLoadingImage", randomIndex);
        SymeVo.LocalSave.SetInt("LoadingImage", randomIndex + 1);
        return randomIndex;
    }

    void ShowLoadingImage(int index)
    {
        // An out-of-range index, including -1, leaves every image as it was.
        if (index < 0 || index >= LoadingImages.Length)
        {
            return;
        }
        for (int i = 0; i < LoadingImages.Length; i++)
        {
            LoadingImages[i].SetActive(index == i);
        }
    }

    /// <summary>
    /// 强制更新
    /// </summary>
    /// <returns></returns>
    IEnumerator AskForceUpdate()
    {
        // Fetches the force-update text and parses it with ForceUpdateData.Create. Only the first
        // listed entry is acted on: its Url is opened, its LuaStr goes to DoLuaStr, and the
        // coroutine ends.
        string url = ForceUpdateURL + ForceUpdateTxt;
        WWW curWWW = new WWW(url);
        Debugger.Log(url);
        yield return curWWW;
        // A request error or a null parse result ends the coroutine without doing anything.
        if (string.IsNullOrEmpty(curWWW.error))
        {
            ForceUpdateData forceUpdateData = ForceUpdateData.Create(curWWW.text.Trim());
            Debugger.Log(curWWW.text.Trim());
            if (forceUpdateData != null)
            {
                //获取当前版本
                string curVer = GetCurVersion();
                Debugger.Log("curVer is " + curVer);

                for (int i = 0; i < forceUpdateData.ForceUpdateVersionList.Count; i++)
                {
                    string versionCode = forceUpdateData.ForceUpdateVersionList[i].Version;

                    string url1 = forceUpdateData.ForceUpdateVersionList[i].Url;
                    string luaStr = forceUpdateData.ForceUpdateVersionList[i].LuaStr;
                    Debugger.Log("URL is " + url1);
                    Application.OpenURL(url1);
                    DoLuaStr(luaStr);
                    Debugger.Log("code is " + luaStr);
                    //一般出来第一个强制更新信息后就返回了
                    yield break;
                }
            }
        }
    }

    public string GetCurVersion()
    {
        //config 里的版本为初始安装包的版本，下方的路径为更新内容保存路径，服务器上下载到的新版本
        string curVersionFilePath = Application.persistentDataPath + "/version.txt";
        // Returns the raw contents of version.txt under persistentDataPath, untrimmed, or an empty
        // string when the file is absent.
        if (File.Exists(curVersionFilePath))
        {
            string curVer = File.ReadAllText(curVersionFilePath);
            return curVer;
        }
        return String.Empty;
    }

    public IEnumerator GetPackageVer()
    {
        // The folder comes from GetPlatformCode, which returns "Android", so every platform reads
        // the Android folder.
        string infileVer = PelnoLor.Define.AppContentPath + GetPlatformCode() + "/version.txt";
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW www = new WWW(infileVer);
            yield return www;
            if (www.isDone)
            {
                // The bytes are decoded with Encoding.Default and stored untrimmed.
                m_packageVer = Encoding.Default.GetString(www.bytes);
            }
            else
            {
                Debug.LogError("not find file " + infileVer);
                // Fallback version used when the file cannot be read.
                m_packageVer = "1.0.0.0";
            }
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
                Debug.LogError("not find file " + infileVer);
                m_packageVer = "1.0.0.0";
            }
        }
        GameEvent.Instance.SetKey("reserved_39", m_packageVer);
    }

    public string GetPlatformCode()
    {
        return "Android";
    }

    public void DoLuaStr(string strCode)
    {

    }

    public static bool IsInTime()
    {
        // TryParse of a bare time gives that time on today's date. The test is therefore whether
        // the current local time lies strictly between 7:00 and 19:00, so exactly 7:00:00 returns
        // false.
        DateTime timeT1;
        DateTime.TryParse("7:00:00", out timeT1);

        DateTime timeT2;
        DateTime.TryParse("19:00:00", out timeT2);

        if (DateTime.Now > timeT1 && DateTime.Now < timeT2)
        {
            return true;
        }

        return false;
    }

    public IEnumerator GetPackageVersionType()
    {
        if (!string.IsNullOrEmpty(CurVersionType))
        {
            yield return 0;
        }
        // VersionType.txt sits at the root of AppContentPath, without the platform folder
        // GetPackageVer adds.
        string infileVer = PelnoLor.Define.AppContentPath + "VersionType.txt";
        Debugger.Log("GetPackageVersionType infileVer  " + infileVer);
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW www = new WWW(infileVer);
            yield return www;
            if (www.isDone)
            {
                CurVersionType = Encoding.Default.GetString(www.bytes);
                //如果是正式包就不显示log
                bool isHere = IsCurVersionFormal(CurVersionType);
                if (isHere)
                {
                    GameObject go = GameObject.Find("LogNode");
                    if (go != null)
                        go.gameObject.SetActive(false);
                }

            }
            else
            {
                Debugger.LogError("not find CurVersionType " + infileVer);
            }
            // Published under reserved_29 whether or not the file was read, so the value may be
            // null.
            GameEvent.Instance.SetKey("reserved_29", CurVersionType);
            yield return 0;
        }
        else
        {
            if (File.Exists(infileVer))
            {
                CurVersionType = File.ReadAllText(infileVer);

                //如果是正式包就不显示log
                bool isHere = IsCurVersionFormal(CurVersionType);
                if (isHere)
                {
                    GameObject go = GameObject.Find("LogNode");
                    if (go != null)
                        go.gameObject.SetActive(false);
                }
            }
            else
            {
                Debugger.LogError("not find file " + infileVer);
            }
            GameEvent.Instance.SetKey("reserved_29", CurVersionType);
        }

    }

    //外网服务器前缀
    public static bool IsCurVersionFormal(string version)
    {
        string newVersion = version;
        // Formal means any value starting with "st", or exactly "sn" or "s0". For example, "st_2"
        // is formal but "sn1" is not. A null version throws.
        if (newVersion.StartsWith("st") || newVersion.Equals("sn") || newVersion.Equals("s0"))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 检查AsoPackage文件 
    /// 判断签名信息是否再数组里 包含判断是符合ASO
    /// </summary>
    /// <returns></returns>
    public IEnumerator CheckAsoPackage()
    {
        string bundleIdentifier = Application.bundleIdentifier;
        string infileVer = PelnoLor.Define.AppContentPath + "AsoPackage.txt";
        Debugger.Log("CheckAsoPackage infileVer  " + infileVer + " bundleIdentifier " + bundleIdentifier);
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW www = new WWW(infileVer);
            yield return www;
            string AsoPackage = string.Empty;
            if (www.isDone)
            {
                AsoPackage = Encoding.Default.GetString(www.bytes);
                // Lines are split on '\n' and compared with Equals, so a line matches only if it
                // is exactly the bundle identifier, with no trailing '\r' or spaces.
                string[] list = AsoPackage.Split('\n');
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i].Equals(bundleIdentifier))
                    {
                        SymeVo.Global.IsASO_Pack = true;
                        break;
                    }
                }
            }
            else
            {
                Debugger.LogError("not find AsoPackagefile " + infileVer);
            }
            yield return 0;
        }
        else
        {
            string AsoPackage = string.Empty;
            if (File.Exists(infileVer))
            {
                AsoPackage = File.ReadAllText(infileVer);
                string[] list = AsoPackage.Split('\n');
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i].Equals(bundleIdentifier))
                    {
                        SymeVo.Global.IsASO_Pack = true;
                        break;
                    }
                }
            }
            else
            {
                Debugger.LogError("not find AsoPackagefile " + infileVer);
            }
        }

        // Runs after both platform branches. An ASO match, or a version type of exactly "cn" or
        // "dev_name", sets IsChangeNamePack; nothing here clears it.
        if (SymeVo.Global.IsASO_Pack || CurVersionType == "cn" || CurVersionType == "dev_name")
        {
            SymeVo.Global.IsChangeNamePack = true;
        }
    }
}
