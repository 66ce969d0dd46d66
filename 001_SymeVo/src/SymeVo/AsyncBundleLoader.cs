/*
 * Opens one bundle file with AssetBundle.LoadFromFileAsync as a scheduled task, with at most
 * MaxCount such loads running at a time across all loaders. It calls the owning Bundle back once
 * the file and all of that bundle's dependencies are loaded.
 */
namespace SymeVo
{
    using System;
    using UnityEngine;
    using Debug = UnityEngine.Debug;

    public class AsyncBundleLoader : AsyncTask
    {
        /// <summary>
        /// Shared cap on concurrent file loads. s_currentCount counts loads that have started and
        /// not yet been seen done.
        /// </summary>
        public static int MaxCount = 5;
        private static int s_currentCount;

        private readonly AssetDepot.Bundle m_bundle;
        private AssetBundleCreateRequest m_createRequest;
        private readonly Action<AsyncBundleLoader> m_onCompleted;

        private bool m_prevIsDone;
        private readonly string m_filePath;

        internal AsyncBundleLoader(AssetDepot.Bundle bunele, Action<AsyncBundleLoader> onCompleted, AsyncAssetType assetType)
        {
            m_bundle = bunele;
            m_onCompleted = onCompleted;
            m_filePath = AssetBundleFileManager.GetBundlePath(bunele.BundleName);
            AssetType = assetType;
        }

        protected override void OnEnd()
        {
            // The callback reads AssetBundle before m_createRequest is cleared. After that,
            // AssetBundle returns null and IsDone returns false.
            m_onCompleted(this);
            m_createRequest = null;
        }

        protected override void OnReset()
        {
            throw new NotSupportedException();
        }

        protected override bool OnStart()
        {
            // At the cap, the start is refused and AsyncTask.MoveNext retries on a later step.
            if (s_currentCount >= MaxCount)
            {
                return false;
            }
            m_createRequest = AssetBundle.LoadFromFileAsync(m_filePath);
            s_currentCount++;
            return true;
        }

        protected override Result OnUpdate()
        {
            // Decrements the count only on the first update that sees the request done, which
            // m_prevIsDone tracks.
            if (IsDone && m_prevIsDone != IsDone)
            {
                s_currentCount--;
            }
            m_prevIsDone = IsDone;
            // Completion also waits on DependenciesIsLoaded, so a bundle is never reported loaded
            // before its dependencies.
            return !m_createRequest.isDone || !m_bundle.DependenciesIsLoaded ? Result.Running : Result.Completed;
        }

        internal override void CleanCallback()
        {
            // Cleaning this loader cancels the asset loaders waiting on its bundle.
            m_bundle.CleanPendingLoader();
        }

        public AssetBundle AssetBundle
        {
            get
            {
                if (m_createRequest == null)
                {
                    return null;
                }
                return m_createRequest.assetBundle;
            }
        }

        public override object Current
        {
            get
            {
                return m_createRequest;
            }
        }

        public string ABFilePath
        {
            get
            {
                return m_filePath;
            }
        }

        public bool IsDone
        {
            get
            {
                return m_createRequest != null && m_createRequest.isDone;
            }
        }

        public override float progress
        {
            get
            {
                if (m_createRequest == null) return 0.0f;
                return m_createRequest.progress;
            }
        }

    }
}
