/*
 * A TimeSlice component that becomes the static instance on Awake and acts as the scene-side front
 * for asset loading. Each frame it pumps AssetDepot and ResPackageMgr, and it forwards load, scene
 * and unload requests to AssetDepot. LoadMainfest downloads the AllResources bundle, reads its
 * BundleManifest, and initialises AssetDepot with device variants. It then reports progress to
 * StartUpProcess and sends "UpdateFinish" to this GameObject. Lua callers get overloads whose
 * completions go through a global Lua function named OnLoadAssetsFinish.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;
using PelnoLor;
using System.Diagnostics;
using LuaInterface;
using Assets.Scripts.Tool;

namespace SymeVo
{
    public class ResourcesManager : TimeSlice
    {
        static readonly string abManifestName = "AllResources";

        /// <summary>
        /// Stays null until Awake runs; a second instance's Awake overwrites it.
        /// </summary>
        static ResourcesManager msInstance = null;
        public static ResourcesManager Instance
        {
            get { return msInstance; }
        }

        //for lua call back
        LuaFunction OnLoadAssetsFinishLuaFunction;

        public float process;

        void Awake()
        {
            msInstance = this;
            TimeSliceManager.Instance.AddTimeSlicesCanLock(this);
            //加载资源的时候有资源释放，可能是加载资源后场景中的物体引用了加载的资源，所以这里加入5秒一次的ref清零
            InvokeRepeating("UpdateRef", 5, 5);
        }

        /// <summary>
        /// Driven by InvokeRepeating, first after 5 seconds and then every 5 seconds; the string
        /// passed there must match this method's name.
        /// </summary>
        void UpdateRef()
        {
            AssetNode.UpdateRef();
        }

        /// <summary>
        /// Returns "low" or "normal", followed by the current language when one is set. For
        /// example, a low device with language "en" gives {"low","en"}. Returns null if there is no
        /// LODManager, and that null is passed straight to InitDepot.
        /// </summary>
        static string[] GetVariants()
        {
            if (UGAME.LODManager.GetInstance() == null)
            {
                Debugger.LogError("UGAME.LODManager.GetInstance() == null");
                return null;
            }

            //主机变体 BEGIN
            bool isLow = UGAME.LODManager.GetInstance().DeviceIsLow();

            string lang = UpdateManager.Instance.GetCurLanguage();
            if (isLow)
            {
                Debugger.Log("GetVariants is low");
                return string.IsNullOrEmpty(lang) ? new string[] { "low" } : new string[] { "low", lang };
            }
            Debugger.Log("GetVariants is normal");
            return string.IsNullOrEmpty(lang) ? new string[] { "normal" } : new string[] { "normal", lang };
            //主机变体 END
        }

        /// <summary>
        /// 根据机型获取非当前的资源包名 分割source时 过滤所需资源包
        /// </summary>
        /// <returns></returns>
        public static string[] GetNotNeedVariants()
        {
            // Returns the opposite quality suffix with a leading dot, so a low device gets
            // {".normal"}. Returns an empty array when there is no LODManager, which means nothing
            // is filtered out.
            if (UGAME.LODManager.GetInstance() == null)
            {
                Debugger.LogError("UGAME.LODManager.GetInstance() == null");
                return new string[] { };
            }
            bool isLow = UGAME.LODManager.GetInstance().DeviceIsLow();
            if (isLow)
            {
                Debugger.Log("GetNotNeedVariants is normal");
                return new string[] { ".normal" };
            }
            Debugger.Log("GetNotNeedVariants is low");
            return new string[] { ".low" };
        }

        /// <summary>
        /// The depot is updated before the package manager each frame. The TimeOut value from the
        /// base class is passed back to the caller.
        /// </summary>
        public override bool UpdatePerFrame()
        {
            base.UpdatePerFrame();

            Singleton<AssetDepot>.Instance.Update();
            Singleton<ResPackageMgr>.Instance.Update();
            return TimeOut;
        }

        public void LoadMainfest(string URLAddress, string FileAddress)
        {
            Debugger.Log("开始加载资源列表 LoadMainfest:" + Time.realtimeSinceStartup);
            AssetBundleFileManager.URLAddress = URLAddress;
            AssetBundleFileManager.FileAddress = FileAddress;

            // The manifest path is URLAddress plus "AllResources" with no separator added, so
            // URLAddress must already end with one.
            string path = AssetBundleFileManager.URLAddress + abManifestName;
            StartCoroutine(LoadABMainfest(path, "UpdateFinish"));
        }

        public IEnumerator LoadABMainfest(string path, string msg)
        {
            Debugger.Log("LoadABMainfest path is " + path);
            // Download progress is pushed into the LoadMainfest stage once per frame until the
            // request finishes.
            WWW wwwab = new WWW(path);
            while (!wwwab.isDone)
            {
                StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.LoadMainfest, wwwab.progress);
                yield return null;
            }

            if (string.IsNullOrEmpty(wwwab.error))
            {
                AssetBundle bundle = wwwab.assetBundle;
                // Waits for InitManager to finish before sending the message. After that, the
                // manifest bundle is unloaded together with its loaded assets.
                yield return InitManager(bundle.LoadAsset("BundleManifest") as BundleManifest);
                if (!string.IsNullOrEmpty(msg))
                {
                    SendMessage(msg);
                }
                StartUpProcess.Instance.PushProcess(StartUpProcess.FUNC_PROC_ID.LoadMainfest, 1);
                bundle.Unload(true);
            }
            else
            {
                // On error, no message is sent and the LoadMainfest stage is never set to 1.
                Debugger.LogError("加载资源列表失败：" + wwwab.error);
            }

            // Dispose and GC.Collect run on both the success and the error path.
            wwwab.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// The depot is initialised with the current variants before the atlas cache is cleaned and
        /// camera shake is re-initialised.
        /// </summary>
        IEnumerator InitManager(BundleManifest abm)
        {
            yield return Singleton<AssetDepot>.Instance.InitDepot(abm, GetVariants());
            AtlasCache.Clean();
            CameraShakeUtil.Instance.Init(null, 0);
        }

        /// <summary>
        /// Wraps the callback so that it also receives anyDataArray; a null callback is ignored.
        /// loadAll is passed as false.
        /// </summary>
        public void StartLoadResource(string resourceName, RefSet assetRefSet, Action<AsyncAssetloader, object[]> callback, object[] anyDataArray = null, AsyncAssetType assetType = AsyncAssetType.Others)
        {
            AssetDepot.LoadAssetAsync(resourceName, assetRefSet, (l) =>
            {
                if (callback != null)
                    callback(l, anyDataArray);
            }, false, assetType);
        }

        public AsyncSceneLoader LoadSceneAsync(string sceneName, LoadSceneMode loadSceneMode, RefSet assetRefSet, Action callBack)
        {
            return AssetDepot.LoadSceneAsync(sceneName, loadSceneMode, assetRefSet, callBack);
        }

        public void UnloadSceneAsync(string sceneName, Action callback)
        {
            AssetDepot.UnloadSceneAsync(sceneName, callback);
        }

        public UnityEngine.Object DirectLoadResource(string resourceName, RefSet assetRefSet)
        {
            UnityEngine.Object obj = AssetDepot.LoadAsset(resourceName, assetRefSet);
            return obj;
        }

        /// <summary>
        /// OnLoadAssetsFinish is looked up in _G once and cached; if it is not found, the lookup is
        /// retried on the next call. On completion it is called with the Lua callback, the loader,
        /// false and the resource name, and the callback is then disposed, so each LuaFunction
        /// serves a single load.
        /// </summary>
        public void StartLoadResource(string resourceName, RefSet refSet, LuaFunction callback, bool loadAll, AsyncAssetType assetType)
        {
            if (OnLoadAssetsFinishLuaFunction == null)
            {
                LuaTable glb = LuaScriptMgr.Instance.lua.GetTable("_G", true);
                if (glb != null)
                {
                    OnLoadAssetsFinishLuaFunction = glb.GetLuaFunction("OnLoadAssetsFinish");
                }
            }

            AssetDepot.LoadAssetAsync(resourceName, refSet, (l) =>
            {
                OnLoadAssetsFinishLuaFunction.Call(callback, l, false, resourceName);
                callback.Dispose();
            }, loadAll, assetType);
        }

        /// <summary>
        /// The int is cast directly to AsyncAssetType, with 5 as the default.
        /// </summary>
        public void StartLoadResource(string resourceName, RefSet refSet, LuaFunction callback, int assetType = 5)
        {
            StartLoadResource(resourceName, refSet, callback, false, (AsyncAssetType)assetType);
        }

        public int GetCurTotleCnt()
        {
            return 0;
        }

        public int GetCurWaitingCnt()
        {
            return 0;
        }

        public void ClearResourceQueue()
        {
            AssetDepot.CleanCurrentLoadAssetCallBack();
        }

        public void DealMemoryAlert()
        {
            UGUtil.CallMethod("UGameManager", "DealMemoryAlert");
        }

        /// <summary>
        /// The callback runs once ShaderManager has cached the shaders.
        /// </summary>
        public void LoadShaderRes(Action callback)
        {
            ShaderManager.Init(callback);
        }

        public void PrintLoadTime()
        {
            Debugger.Log("PrintLoadTime");
        }

        public void SetMaxLoadingTimePreFrame(uint milliSecond)
        {
            AssetDepot.SetMaxLoadingTimePreFrame(milliSecond);
        }

        /// <summary>
        /// MaxCount is static, so this setting applies to every AsyncBundleLoader.
        /// </summary>
        public void SetABLoaderMaxCount(int maxCount)
        {
            AsyncBundleLoader.MaxCount = maxCount;
        }

        public void TriggerUnloadUnusedAssets()
        {
            Singleton<AssetDepot>.Instance.TriggerUnloadUnusedAssets();
        }
    }
}
