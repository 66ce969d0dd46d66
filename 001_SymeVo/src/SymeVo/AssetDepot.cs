/*
 * Loads and unloads Unity asset bundles on demand, using reference counting and a per-frame task
 * queue. InitDepot releases any previous bundles, loads the name map, builds one Bundle per
 * manifest entry and resolves their dependency arrays. The static loaders then map a resource name
 * to a bundle name and an asset name through the name map, and ask that Bundle for the asset.
 * Asynchronous work runs as AsyncTask objects scheduled on one AsyncTaskManager and advanced from
 * Update. When a Bundle's last reference is dropped it queues an UnloadAssetBundleOp, and
 * unloading a bundle releases the references it holds on its direct dependencies.
 */
namespace SymeVo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.SceneManagement;
    using Debug = UnityEngine.Debug;
    using Debugger = global::Debugger;

    /// <summary>
    /// Singleton that holds all bundle state. The static members reach it through
    /// Singleton&lt;AssetDepot&gt;.Instance, so they all act on the one shared depot.
    /// </summary>
    public class AssetDepot : Singleton<AssetDepot>
    {
        public enum State
        {
            Uninitialized,
            Initializing,
            Initialized
        }

        /// <summary>
        /// Shared placeholder loader handed to callbacks when a request cannot be served. It has no
        /// bundle and no request, so its Asset and AllAsset are null.
        /// </summary>
        private readonly AsyncAssetloader m_emptyLoader = new AsyncAssetloader();
        /// <summary>
        /// Bundles keyed by bundle name, as the manifest creates them. This is emptied and refilled
        /// on every InitDepot.
        /// </summary>
        private readonly Dictionary<string, Bundle> m_allBundles = new Dictionary<string, Bundle>();
        /// <summary>
        /// Runs every scheduled bundle load, asset load and unload task. Tasks only advance when
        /// Update calls it.
        /// </summary>
        private readonly AsyncTaskManager m_taskManager = new AsyncTaskManager();
        /// <summary>
        /// Maps a resource name to its bundle and asset name, and corrects dependency bundle names.
        /// It is loaded in InitNameMap.
        /// </summary>
        private NameMap m_nameMap;
        private State m_initializeState;
        /// <summary>
        /// Incremented when a Bundle reaches Loaded and decremented in Bundle.Unload.
        /// </summary>
        private int m_currentLoadedBundleCount;

        /// <summary>
        /// Coroutine that rebuilds the depot. As an iterator, none of its body runs until the
        /// caller first advances it, and it finishes only after every previously known bundle has
        /// been released. The loaders check the state, so they refuse requests made before it
        /// reaches Initialized.
        /// </summary>
        public IEnumerator InitDepot(IBundleManifest manifest, string[] variants=null)
        {
            GC.Collect();
            // A second InitDepot started while one is still in progress throws instead of
            // interleaving two rebuilds.
            if (m_initializeState == State.Initializing)
            {
                throw new InvalidOperationException("Assetdepot is initializing");
            }

            CleanCurrentLoadAssetCallBack();

            m_initializeState = State.Initializing;
            Application.backgroundLoadingPriority = ThreadPriority.Normal;
            // The releaser works on its own copy of the bundle list and removes bundles as they
            // report released. The coroutine resumes once per step until that list is empty.
            yield return new BundleReleaser(m_allBundles.Values.ToList());
            m_allBundles.Clear();
            m_taskManager.Clear();
            // The name map must exist before InitDependencies, which resolves dependency names
            // through it.
            InitNameMap(variants);

            // The manifest fills m_allBundles. Dependencies are resolved only after that, because
            // each lookup indexes m_allBundles directly and a missing name throws.
            manifest.InitAllBundle(m_allBundles, this);

            foreach (var b in m_allBundles.Values)
            {
                b.InitDependencies(manifest);
            }

            m_initializeState = State.Initialized;
        }

        /// <summary>
        /// Reads the NameMap asset synchronously from the bundle at the path for "namemap". It then
        /// unloads that bundle with false, so the loaded NameMap object stays usable after the
        /// bundle file is released.
        /// </summary>
        private void InitNameMap(string[] variants)
        {
            string filePath = AssetBundleFileManager.GetBundlePath("namemap");
            var bundle = AssetBundle.LoadFromFile(filePath);
            m_nameMap = bundle.LoadAsset<NameMap>("NameMap");
            m_nameMap.Init(variants, true);
            bundle.Unload(false);
        }

        /// <summary>
        /// Drives all asynchronous work, since tasks in m_taskManager only progress when this runs.
        /// The shared timer is reset before any task of this call runs.
        /// </summary>
        public void Update()
        {
            CustomTimer.SharedTimer.Reset();
            m_taskManager.Update();
        }

        #region delay unload

        /// <summary>
        /// Called when a bundle's last reference is dropped. The unload is queued as a task instead
        /// of being done at once, and that task checks the reference count again before unloading.
        /// </summary>
        private void PendingUnload(Bundle bundle)
        {
            m_taskManager.ScheduleLoader(new UnloadAssetBundleOp(bundle));
        }

        #endregion

        #region async load

        internal static void SetMaxLoadingTimePreFrame(uint milliSecond)
        {
            Singleton<AssetDepot>.Instance.m_taskManager.SetMaxLoadingTimePreFrame(milliSecond);
        }

        internal static void CleanCurrentLoadAssetCallBack()
        {
            Singleton<AssetDepot>.Instance.m_taskManager.CleanCurrentLoaderCallback();
        }

        /// <summary>
        /// Synchronous load. It resolves the resource name to a bundle and asset name, loads that
        /// bundle and its dependencies on the spot, and adds a reference to assetRefSet. Unlike the
        /// async path, an unknown bundle throws instead of logging. A depot that is not Initialized
        /// logs and returns null.
        /// </summary>
        public static UnityEngine.Object LoadAsset(string resourcesName, RefSet assetRefSet)
        {
            if (assetRefSet == null)
            {
                throw new ArgumentNullException("assetRefSet");
            }

            if (Singleton<AssetDepot>.Instance.m_initializeState != State.Initialized)
            {
                Debugger.LogError("Assetdepot is {0}", Singleton<AssetDepot>.Instance.m_initializeState);
                return null;
            }

            string bundleName;
            string assetName;
            Singleton<AssetDepot>.Instance.m_nameMap.GetInfo(resourcesName, out bundleName, out assetName);
            Bundle bundle;
            if (Singleton<AssetDepot>.Instance.m_allBundles.TryGetValue(bundleName, out bundle))
            {
                return bundle.LoadAsset(assetName, assetRefSet);
            }
            else
            {
                throw new ArgumentException(string.Format("Cannot find resourcesName '{0}'", resourcesName));
            }
        }

        /// <summary>
        /// Entry point for async asset loads. The request goes to ResPackageMgr first, with a
        /// fallback delegate that runs _LoadAssetAsync on the outer arguments. Nothing happens when
        /// no ResPackageMgr instance exists.
        /// </summary>
        public static void LoadAssetAsync(string resourcesName, RefSet assetRefSet, Action<AsyncAssetloader> callBack,
            bool allAsset = false, AsyncAssetType assetType = AsyncAssetType.Others)
        {
            if (Singleton<ResPackageMgr>.Instance != null)
            {
                Singleton<ResPackageMgr>.Instance.LoadAssetAsyncFromPkg(resourcesName, assetRefSet, callBack, allAsset,
                    (tmpResourcesName, tmpAssetRefSet, tmpCallBack, tmpAllAsset) =>
                    {
                        _LoadAssetAsync(resourcesName, assetRefSet, callBack, allAsset, assetType);
                    });
            }
        }

        /// <summary>
        /// Async load from bundles. Every failure except a null assetRefSet calls callBack at once
        /// with the shared empty loader and logs, so callers still get a callback. On success the
        /// callback is attached to the loader.
        /// </summary>
        private static void _LoadAssetAsync(string resourcesName, RefSet assetRefSet, Action<AsyncAssetloader> callBack,
            bool allAsset = false, AsyncAssetType assetType = AsyncAssetType.Others)
        {
            if (string.IsNullOrEmpty(resourcesName))
            {
                if (callBack != null)
                {
                    callBack(Singleton<AssetDepot>.Instance.m_emptyLoader);
                }
                Debugger.LogError("load resourcesName is null or empty");
                return;
            }
            if (assetRefSet == null)
            {
                throw new ArgumentNullException("assetRefSet");
            }

            if (Singleton<AssetDepot>.Instance.m_initializeState != State.Initialized)
            {
                if (callBack != null)
                {
                    callBack(Singleton<AssetDepot>.Instance.m_emptyLoader);
                }
                Debugger.LogError("Assetdepot is {0}", Singleton<AssetDepot>.Instance.m_initializeState);
                  
                return;
            }
            string bundleName;
            string assetName;
            Singleton<AssetDepot>.Instance.m_nameMap.GetInfo(resourcesName, out bundleName, out assetName);
            Bundle bundle;

                if (Singleton<AssetDepot>.Instance.m_allBundles.TryGetValue(bundleName, out bundle))
                {
                    AsyncAssetloader loader= bundle.LoadAssetAsync(assetName, assetRefSet, allAsset, assetType);
                    // OnCompleted is invoked in the loader's OnEnd, after the asset request has
                    // finished.
                    loader.OnCompleted += callBack;
                   
                }
                else
                {
                    if (callBack != null)
                    {
                        callBack(Singleton<AssetDepot>.Instance.m_emptyLoader);
                    }
                    Debugger.LogError(string.Format("Cannot find resourcesName '{0}'", resourcesName));
                }
        }

        /// <summary>
        /// Scene loads also go through ResPackageMgr first, with _LoadSceneAsync as the fallback.
        /// The returned loader may be null.
        /// </summary>
        public static AsyncSceneLoader LoadSceneAsync(string sceneName, LoadSceneMode loadSceneMode,
            RefSet assetRefSet, Action callBack)
        {
          
            return Singleton<ResPackageMgr>.Instance.LoadSceneAsyncFromPkg(sceneName, loadSceneMode,
                assetRefSet, callBack,
                _LoadSceneAsync);

         
        }

        /// <summary>
        /// Works like _LoadAssetAsync, but for scenes. Failures call callBack at once and return
        /// null. Success returns the scheduled or pending scene loader with callBack attached.
        /// </summary>
        private static AsyncSceneLoader _LoadSceneAsync(string sceneName, LoadSceneMode loadSceneMode,
            RefSet assetRefSet, Action callBack)
        {
            if (string.IsNullOrEmpty(sceneName))
            {
                if (callBack != null)
                {
                    callBack();
                }
                Debugger.LogError("load resourcesName is null or empty");
                return null;
            }
            if (assetRefSet == null)
            {
                throw new ArgumentNullException("assetRefSet");
            }

            if (Singleton<AssetDepot>.Instance.m_initializeState != State.Initialized)
            {
                if (callBack != null)
                {
                    callBack();
                }
                Debugger.LogError("Assetdepot is {0}", Singleton<AssetDepot>.Instance.m_initializeState);
                return null;
            }
            string bundleName;
            string assetName;
            Singleton<AssetDepot>.Instance.m_nameMap.GetInfo(sceneName, out bundleName, out assetName);
            Bundle bundle;
            if (Singleton<AssetDepot>.Instance.m_allBundles.TryGetValue(bundleName, out bundle))
            {
                AsyncSceneLoader loader = bundle.LoadSceneAsync(sceneName, loadSceneMode, assetRefSet);
                loader.OnCompleted += callBack;
                return loader;
            }
            else
            {
                if (callBack != null)
                {
                    callBack();
                }
                Debugger.LogError(string.Format("Cannot find resourcesName '{0}'", sceneName));
            }
            return null;
        }

        /// <summary>
        /// Scene unloads are queued on the task manager. An empty name or an uninitialised depot
        /// calls the callback immediately.
        /// </summary>
        public static void UnloadSceneAsync(string sceneName, Action callback)
        {
            if (string.IsNullOrEmpty(sceneName))
            {
                if (callback != null)
                {
                    callback();
                }
                Debugger.LogError("unload sceneName is null or empty");
                return;
            }

            if (Singleton<AssetDepot>.Instance.m_initializeState != State.Initialized)
            {
                if (callback != null)
                {
                    callback();
                }
                Debugger.LogError("Assetdepot is {0}", Singleton<AssetDepot>.Instance.m_initializeState);
                return;
            }

            Singleton<AssetDepot>.Instance.m_taskManager.ScheduleLoader(new AsyncUnloadSceneOp(sceneName, callback));
        }
        #endregion


        #region debug info

        public static int LoadedBundleCount
        {
            get
            {
                return Singleton<AssetDepot>.Instance.m_currentLoadedBundleCount;
            }
        }

        public static State AssetDepotState
        {
            get
            {
                return Singleton<AssetDepot>.Instance.m_initializeState;
            }
        }

        #endregion

        /// <summary>
        /// Queues a Resources.UnloadUnusedAssets pass as a task, refused unless the depot is
        /// Initialized.
        /// </summary>
        public void TriggerUnloadUnusedAssets()
        {
            if (Singleton<AssetDepot>.Instance.m_initializeState != State.Initialized)
            {
                Debugger.LogError("Assetdepot is {0}", Singleton<AssetDepot>.Instance.m_initializeState);
                return;
            }

            m_taskManager.ScheduleLoader(new UnlodUnusedAssetsOp());
        }

        #region inner class

        /// <summary>
        /// One asset bundle, reference counted through ReferencedObject, with the lifecycle
        /// Unloaded, Loading, Loaded. Each loaded bundle holds references on its direct
        /// dependencies through m_dependenciesRef. Dependencies therefore stay loaded while any
        /// bundle that depends on them is loaded, and are unloaded in turn after it.
        /// </summary>
        public class Bundle : ReferencedObject
        {
            private enum State
            {
                Unloaded,
                Loading,
                Loaded
            }

            /// <summary>
            /// Key under which the load-all request is cached in m_requestCache, next to the
            /// per-asset requests.
            /// </summary>
            private static readonly string LoadAllKey = "__all__geda";

            private AssetDepot m_depot;
            private AssetBundle m_assetBundle;
            private AsyncBundleLoader m_bundleLoader;
            private string m_bundleName;
            /// <summary>
            /// This bundle loads and references its direct dependencies itself. The full list in
            /// m_allDependencies is only checked for load state and progress.
            /// </summary>
            private Bundle[] m_directDependencies;
            private Bundle[] m_allDependencies;

            /// <summary>
            /// Loaders requested while the bundle was not yet Loaded. OnAsyncLoaded schedules them
            /// and CleanPendingLoader cancels them.
            /// </summary>
            private readonly List<AsyncLoadSomethingFromBundle> m_pendingLoaders = new List<AsyncLoadSomethingFromBundle>();
            private readonly RefSet m_dependenciesRef = new RefSet();
            private State m_state;
            private readonly bool m_isSceneBundle;
            /// <summary>
            /// Holds one AssetBundleRequest per asset name, so repeated loads of the same asset
            /// share one request. It is created lazily and cleared in Unload.
            /// </summary>
            private Dictionary<string, AssetBundleRequest> m_requestCache;

            public Bundle(string bundleName, AssetDepot depot)
            {
                m_bundleName = bundleName;
                m_depot = depot;
                // Bundles whose name ends in "___unity" are treated as scene bundles, and the
                // asset-loading methods return null for them.
                m_isSceneBundle = Assets.Scripts.Tool.PerformanceUtils.EndsWith(bundleName, "___unity");
            }

            /// <summary>
            /// Turns the manifest's dependency names into Bundle instances and skips null or empty
            /// names. Each name passes through the name map before lookup. A name that is absent
            /// from m_allBundles throws, so every bundle must exist before this runs.
            /// </summary>
            internal void InitDependencies(IBundleManifest manifest)
            {
                List<string> directDependencies = manifest.GetDirectDependencies(m_bundleName).ToList();
                directDependencies.RemoveAll(string.IsNullOrEmpty);
                m_directDependencies = new Bundle[directDependencies.Count];
                int i;
                for (i = 0; i < directDependencies.Count; i++)
                {
                    m_directDependencies[i] = m_depot.m_allBundles[m_depot.m_nameMap.GetCorrectBundleName(directDependencies[i])];
                }
                List<string> allDepList = manifest.GetAllDependenciesList(m_bundleName);
                allDepList.RemoveAll(string.IsNullOrEmpty);
                m_allDependencies = new Bundle[allDepList.Count];
                for (i = 0; i < allDepList.Count; i++)
                {
                    m_allDependencies[i] = m_depot.m_allBundles[m_depot.m_nameMap.GetCorrectBundleName(allDepList[i])];
                }
            }

            /// <summary>
            /// Loads the bundle synchronously if needed, then loads the asset directly. It returns
            /// null for scene bundles, for a bundle file that failed to load, and for a bundle
            /// still loading asynchronously.
            /// </summary>
            internal UnityEngine.Object LoadAsset(string resourcesName, RefSet assetRefSet)
            {
                LoadBundle(assetRefSet);

                if (m_isSceneBundle || m_assetBundle == null) return null;

                return m_assetBundle.LoadAsset(resourcesName);
            }

            /// <summary>
            /// Starts the bundle load if the bundle is Unloaded, then creates the asset loader. If
            /// the bundle is already Loaded, the loader is scheduled at once. Otherwise it waits in
            /// m_pendingLoaders until OnAsyncLoaded schedules it.
            /// </summary>
            public AsyncAssetloader LoadAssetAsync(string name, RefSet assetRefSet, bool allAsset,
                AsyncAssetType assetType)
            {
                LoadBundleAsync(assetRefSet, assetType);
                AsyncAssetloader loader = new AsyncAssetloader(this, name, allAsset, assetType);
                if (m_state == State.Loaded)
                {
                    m_depot.m_taskManager.ScheduleLoader(loader);
                }
                else
                {
                    PendingLoader(loader);
                }
                return loader;
            }

            internal AsyncSceneLoader LoadSceneAsync(string sceneName, LoadSceneMode loadSceneMode, RefSet assetRefSet)
            {
                LoadBundleAsync(assetRefSet, AsyncAssetType.Scene);
                AsyncSceneLoader loader = new AsyncSceneLoader(this, sceneName, loadSceneMode);
                if (m_state == State.Loaded)
                {
                    m_depot.m_taskManager.ScheduleLoader(loader);
                }
                else
                {
                    PendingLoader(loader);
                }
                return loader;
            }

            private void PendingLoader(AsyncLoadSomethingFromBundle loader)
            {
                m_pendingLoaders.Add(loader);
            }

            /// <summary>
            /// Returns the cached request for assetName or starts a new one. It returns null for
            /// scene bundles or a failed bundle file, and AsyncAssetloader treats a null request as
            /// completed at once.
            /// </summary>
            internal AssetBundleRequest LoadAssyncAsyncFromBundle(string assetName)
            {
                if (m_isSceneBundle || m_assetBundle == null) return null;

                if (m_requestCache == null)
                {
                    m_requestCache = new Dictionary<string, AssetBundleRequest>();
                }
                try
                {
                    AssetBundleRequest request;
                    if (!m_requestCache.TryGetValue(assetName, out request))
                    {
                    
                        request = m_assetBundle.LoadAssetAsync(assetName);
                        m_requestCache.Add(assetName, request);
                    }
                    return request;
                }
                catch (Exception)
                {
                    throw;
                }

            }

            /// <summary>
            /// Uses the same caching as single assets, under LoadAllKey.
            /// </summary>
            internal AssetBundleRequest LoadAllAssyncAsyncFromBundle()
            {
                if (m_isSceneBundle || m_assetBundle == null) return null;

                if (m_requestCache == null)
                {
                    m_requestCache = new Dictionary<string, AssetBundleRequest>();
                }
                AssetBundleRequest request;
                if (!m_requestCache.TryGetValue(LoadAllKey, out request))
                {
                    request = m_assetBundle.LoadAllAssetsAsync();
                    m_requestCache.Add(LoadAllKey, request);
                }
                return request;
            }

            /// <summary>
            /// Adds a reference from refSet on every call, whatever the state. Only the Unloaded
            /// case does work: it marks the bundle Loading, starts the direct dependencies with
            /// this bundle's m_dependenciesRef as their referencing set, and schedules the bundle
            /// loader. That loader is created once and reused on later reloads.
            /// </summary>
            internal AsyncBundleLoader LoadBundleAsync(RefSet refSet, AsyncAssetType assetType)
            {
                refSet.AddRefObject(this);
                switch (m_state)
                {
                    case State.Unloaded:
                        m_state = State.Loading;
                        for (int i = 0; i < m_directDependencies.Length; i++)
                        {
                            m_directDependencies[i].LoadBundleAsync(m_dependenciesRef, assetType);
                        }

                        if (m_bundleLoader == null)
                        {
                            m_bundleLoader = new AsyncBundleLoader(this, OnAsyncLoaded, assetType);
                        }
                        m_depot.m_taskManager.ScheduleLoader(m_bundleLoader);

                        break;
                    case State.Loading:
                        break;
                    case State.Loaded:
                        break;
                    default:
                        throw new InvalidOperationException(string.Format("Unknown state '{0}'", m_state));
                }
                return m_bundleLoader;
            }

            
            /// <summary>
            /// Cancels every loader still waiting for this bundle. Each cancel releases that
            /// loader's own reference on the bundle.
            /// </summary>
            internal void CleanPendingLoader()
            {
                foreach (var loader in m_pendingLoaders)
                {
                    loader.Cancel();
                }
                m_pendingLoaders.Clear();
            }

            /// <summary>
            /// Callback from AsyncBundleLoader.OnEnd, which only fires after the file and all
            /// dependencies are loaded. A failed load leaves m_assetBundle null but still marks the
            /// bundle Loaded and counts it, so waiting loaders run and get null requests.
            /// </summary>
            private void OnAsyncLoaded(AsyncBundleLoader asyncLoadBundle)
            {
                m_assetBundle = asyncLoadBundle.AssetBundle;
                if (m_assetBundle == null)
                {
                    Debugger.LogError("load ab file '{0}' failed", m_bundleLoader.ABFilePath);
                }

                m_state = State.Loaded;
                m_depot.m_currentLoadedBundleCount++;
                foreach (var loader in m_pendingLoaders)
                {
                    m_depot.m_taskManager.ScheduleLoader(loader);
                }
                m_pendingLoaders.Clear();
            }

            /// <summary>
            /// Synchronous counterpart of LoadBundleAsync, with the same reference and dependency
            /// handling.
            /// </summary>
            private void LoadBundle(RefSet refSet)
            {
                refSet.AddRefObject(this);
                switch (m_state)
                {
                    case State.Unloaded:
                        // The state is set to Loaded before the dependencies are walked. A
                        // re-entrant call on this bundle during that walk therefore takes the
                        // Loaded case and returns.
                        m_state = State.Loaded;
                        for (int i = 0; i < m_directDependencies.Length; i++)
                        {
                            m_directDependencies[i].LoadBundle(m_dependenciesRef);
                        }
                        
                        m_assetBundle = AssetBundleFileManager.LoadAssetBundle(m_bundleName);
                        if (m_assetBundle == null)
                        {
                            Debugger.LogError("load ab file '{0}' failed", m_bundleName);
                        }

                        m_depot.m_currentLoadedBundleCount++;
                        break;
                    case State.Loading:
                        // A bundle that is already loading asynchronously is not loaded again
                        // here. m_assetBundle is still null in that state, so LoadAsset returns
                        // null.
                        Debugger.LogError(string.Format("bunde '{0}' is already async loading", m_bundleName));
                        break;
                    case State.Loaded:
                        break;
                    default:
                        throw new InvalidOperationException(string.Format("Unknown state '{0}'", m_state));
                }
            }

            protected override void OnFistReferenced() { }

            /// <summary>
            /// The last dereference does not unload directly; it queues an UnloadAssetBundleOp
            /// through the depot.
            /// </summary>
            protected override void OnLastDereferenced()
            {
                m_depot.PendingUnload(this);
            }

            /// <summary>
            /// UnloadAssetBundleOp runs this on each update, and a true result ends that task. A
            /// bundle referenced again since it was queued stays loaded. A Loading bundle returns
            /// false, so the task retries until the load finishes. A Loaded bundle is unloaded.
            /// </summary>
            internal bool TriggerUnload()
            {
                if (ReferenceCount > 0) return true;

                switch (m_state)
                {
                    case State.Unloaded:
                        Debugger.LogWarning("TriggerUnload '{0}' when bundle is unloaded state", m_bundleName);
                        return true;
                    case State.Loading:
                        return false;
                    case State.Loaded:
                        Unload();
                        return true;
                    default:
                        throw new InvalidOperationException(string.Format("Unknown state '{0}'", m_state));
                }
            }

            /// <summary>
            /// Calls AssetBundle.Unload(true), which also destroys objects loaded from the bundle.
            /// It then releases this bundle's references on its direct dependencies, which may
            /// queue their own unloads.
            /// </summary>
            private void Unload()
            {
                if (m_state == State.Loaded)
                {
                    if (m_assetBundle != null)
                    {
                        m_assetBundle.Unload(true);
                    }

                    if (m_requestCache != null) m_requestCache.Clear();

                    m_assetBundle = null;
                    m_state = State.Unloaded;
                    m_dependenciesRef.ReleaseRef();
                    m_depot.m_currentLoadedBundleCount--;
                }
                else
                {
                    throw new InvalidOperationException(string.Format("Invalid unload bundle '{0}' is in State '{1}'", m_bundleName, m_state));
                }
            }

            /// <summary>
            /// Called by BundleReleaser during InitDepot, and returns true once this bundle can be
            /// forgotten. Unlike Unload, it calls AssetBundle.Unload(false), which keeps objects
            /// already loaded from the bundle. It does not touch dependency references or the
            /// loaded count.
            /// </summary>
            internal bool Release()
            {
                switch (m_state)
                {
                    case State.Unloaded: 
                        return true;
                    case State.Loading:
                        // A load still in flight cannot be released yet. Returning false keeps the
                        // bundle in the releaser's list for another step.
                        if (m_bundleLoader.IsDone)
                        {
                            if (m_bundleLoader.AssetBundle != null)
                            {
                                m_bundleLoader.AssetBundle.Unload(false);
                            }
                            return true;
                        }
                        return false;
                    case State.Loaded:
                        if (m_assetBundle != null)
                        {
                            m_assetBundle.Unload(false);
                        }
                        m_assetBundle = null;
                        m_state = State.Unloaded;
                        return true;
                    default:
                        throw new Exception(string.Format("Unknown state '{0}'", m_state));
                }
            }

            public string BundleName
            {
                get { return m_bundleName; }
            }

            /// <summary>
            /// True when every bundle in the full dependency list counts as loaded, and true for a
            /// bundle with no dependencies.
            /// </summary>
            public bool DependenciesIsLoaded
            {
                get
                {
                    for (int i = 0; i < m_allDependencies.Length; i++)
                    {
                        if (!m_allDependencies[i].IsLoaded)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

            /// <summary>
            /// Also true once the bundle loader's request is done, even before OnAsyncLoaded has
            /// run. This lets a dependant's loader complete while its dependencies' own loaders are
            /// still waiting on their dependencies.
            /// </summary>
            public bool IsLoaded
            {
                get
                {
                    return m_state == State.Loaded || (m_bundleLoader != null && m_bundleLoader.IsDone);
                }
            }

            /// <summary>
            /// A Loaded bundle returns 1. With dependencies, half the result is their average
            /// progress and half is this bundle's loader. For example, two dependencies at 1.0 and
            /// 0.0 with the loader at 0.4 give 0.5*0.5 + 0.4*0.5 = 0.45. Without dependencies the
            /// loader's progress is returned unchanged.
            /// </summary>
            internal float GetLoadProgress()
            {
                if (m_state == State.Loaded)
                {
                    return 1.0f;
                }
                if (m_allDependencies.Length > 0)
                {
                    float dependenciesProgress = m_allDependencies.Sum(e => e.GetLoadProgress()) / m_allDependencies.Length * 0.5f;
                    float bundleProgress = m_bundleLoader != null ? m_bundleLoader.progress * 0.5f : 0.0f;
                    return dependenciesProgress + bundleProgress;
                }
                return m_bundleLoader != null ? m_bundleLoader.progress : 0.0f;
            }
        }


        /// <summary>
        /// Enumerator yielded by InitDepot. Each MoveNext tries to release every remaining bundle
        /// and reports true while any remain.
        /// </summary>
        private class BundleReleaser : IEnumerator
        {
            private List<Bundle> m_allBundles;

            private float m_time;

            public BundleReleaser(List<Bundle> allBundles)
            {
                m_allBundles = allBundles;
                m_time = Time.realtimeSinceStartup;
            }

            public bool MoveNext()
            {
                m_allBundles.RemoveAll(e => e.Release());
                // Logs a warning each time another five seconds pass with bundles still
                // unreleased; the clock restarts after each warning.
                if (Time.realtimeSinceStartup - m_time > 5.0f)
                {
                    Debugger.LogWarning("Unload timeout");
                    m_time = Time.realtimeSinceStartup;
                }
                return m_allBundles.Count > 0;
            }

            public void Reset()
            {
                throw new NotSupportedException();
            }

            public object Current
            {
                get { return null; }
            }
        }
        #endregion
    }

   

    /// <summary>
    /// Base of every scheduled operation, run as an IEnumerator. MoveNext starts the task once
    /// through OnStart, calls OnUpdate on each step, and calls OnEnd when OnUpdate reports
    /// Completed.
    /// </summary>
    public abstract class AsyncTask : IEnumerator
    {
        public enum Result
        {
            Running,
            Completed
        }

        private bool m_running;
        private bool m_solo;
        protected abstract bool OnStart();

        protected abstract Result OnUpdate();

        protected abstract void OnEnd();

        protected abstract void OnReset();

        internal abstract void CleanCallback();

        public abstract float progress { get; }
        private AsyncAssetType m_assetType = AsyncAssetType.Others;

        protected AsyncTask() { }

        public virtual object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            if (!m_running)
            {
                // A task that cannot start yet reports that it is still running, without calling
                // OnUpdate, so it is asked again on the next step. AsyncBundleLoader uses this to
                // wait for a free load slot.
                if (!OnStart()) return true;
                m_running = true;
            }
            Result result = OnUpdate();
            if (result == Result.Completed)
            {
                m_running = false;
                OnEnd();
            }
            // After completion m_running is false again, so advancing the same task once more
            // would start it anew.
            return result == Result.Running;
        }

        void IEnumerator.Reset()
        {
            OnReset();
        }

        /// <summary>
        /// Set to true in the constructors of the two unload tasks.
        /// </summary>
        public virtual bool Solo
        {
            get { return m_solo; }
            protected set { m_solo = value; }
        }

        public AsyncAssetType AssetType
        {
            get { return this.m_assetType; }
            set { this.m_assetType = value; }
        }
    }


    /// <summary>
    /// Per-request loaders that may wait on a bundle. When the bundle's pending loaders are
    /// cleaned, Cancel is called on them instead of running them.
    /// </summary>
    public abstract class AsyncLoadSomethingFromBundle : AsyncTask
    {
        internal abstract void Cancel();
    }


    

}
