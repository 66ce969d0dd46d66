/*
 * Loads one asset, or all assets, from a bundle as a scheduled task and reports through
 * OnCompleted. From construction until it ends or is cancelled, the loader holds its own reference
 * on the bundle, so the bundle cannot be unloaded while the load waits. Timing is split between
 * waiting for the bundle and the asset request itself.
 */
namespace SymeVo
{
    using System;
    using UnityEngine;
    using Debug = UnityEngine.Debug;
    using Diagnostics = System.Diagnostics;
    public class AsyncAssetloader : AsyncLoadSomethingFromBundle
    {
        private readonly AssetDepot.Bundle m_bundle;
        private readonly string m_assetName;
        private readonly bool m_allAssets;
        private AssetBundleRequest m_request;

        public Action<AsyncAssetloader> OnCompleted;
        private RefSet m_refSet;

        private Diagnostics.Stopwatch m_bundleLoadTime = new Diagnostics.Stopwatch();
        private Diagnostics.Stopwatch m_assetLoadTime = new Diagnostics.Stopwatch();

        /// <summary>
        /// Constructor for the depot's empty placeholder loader, which has no bundle and no
        /// request.
        /// </summary>
        internal AsyncAssetloader()
        {
            
        }

        internal AsyncAssetloader(AssetDepot.Bundle bundle, string assetName, bool allAssets, AsyncAssetType assetType)
        {
            m_bundleLoadTime.Start();
            m_bundle = bundle;
            m_assetName = assetName;
            m_allAssets = allAssets;
            m_refSet = new RefSet();
            m_refSet.AddRefObject(bundle);
            AssetType = assetType;
        }

        protected override void OnEnd()
        {
            m_assetLoadTime.Stop();
            // The callback runs before the reference is released, so the bundle is still held
            // while the callback reads the asset. The release afterwards may drop the last
            // reference and queue the bundle's unload.
            if (OnCompleted != null)
            {
                OnCompleted(this);
            }
            m_refSet.ReleaseRef();
        }

        protected override void OnReset()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Runs once the bundle is Loaded. A null request, from a scene bundle or a failed bundle,
        /// makes OnUpdate complete at once.
        /// </summary>
        protected override bool OnStart()
        {
            m_bundleLoadTime.Stop();
            m_assetLoadTime.Start();

            if (m_allAssets)
            {
                m_request = m_bundle.LoadAllAssyncAsyncFromBundle();
            }
            else
            {
                m_request = m_bundle.LoadAssyncAsyncFromBundle(m_assetName);
            }
            return true;
        }

        protected override Result OnUpdate()
        {
            // Running while the request is not done, or while its progress is strictly between 0
            // and 1. Completed when the request is null, or done with progress 0 or 1.
            return m_request != null && (!m_request.isDone || m_request.progress != 0.0f && m_request.progress != 1.0f) ? Result.Running : Result.Completed;
        }

        internal override void CleanCallback()
        {
            OnCompleted = null;
        }

        internal override void Cancel()
        {
            m_refSet.ReleaseRef();
        }

        public override object Current
        {
            get
            {
                return m_request;
            }
        }

        public virtual UnityEngine.Object Asset
        {
            get
            {
                if (m_request == null)
                {
                    return null;
                }

                return m_request.asset;
            }
        }

        public virtual UnityEngine.Object[] AllAsset
        {
            get
            {
                if (m_request == null)
                {
                    return null;
                }

                return m_request.allAssets;
            }
        }

        /// <summary>
        /// Half of the result is bundle progress and half is request progress. For example, a
        /// bundle at 0.6 with no request yet gives 0.3.
        /// </summary>
        public override float progress
        {
            get
            {
                if (m_request != null && m_request.isDone)
                {
                    return 1.0f;
                }
                float bundleProgress = m_bundle.GetLoadProgress() * 0.5f;
                float assetProgress = m_request != null ? m_request.progress * 0.5f : 0.0f;
                return bundleProgress + assetProgress;
            }
        }

        public double BundleLoadTime
        {
            get { return m_bundleLoadTime.Elapsed.TotalSeconds; }
        }
        public double AssetLoadTime
        {
            get { return m_assetLoadTime.Elapsed.TotalSeconds; }
        }
    }
 }
