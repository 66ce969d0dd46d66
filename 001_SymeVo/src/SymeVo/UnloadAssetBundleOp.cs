/*
 * Deferred unload of one bundle, queued when its last reference is dropped. Each update calls
 * TriggerUnload, and the task completes once that returns true, retrying while the bundle is still
 * loading.
 */
namespace SymeVo
{
   public class UnloadAssetBundleOp : AsyncTask
    {
        private AssetDepot.Bundle m_bundle;

        internal UnloadAssetBundleOp(AssetDepot.Bundle bundle)
        {
            m_bundle = bundle;
            Solo = true;
        }
        protected override void OnEnd()
        {
            // Drops the bundle reference once the unload decision has been made.
            m_bundle = null;
        }

        protected override void OnReset()
        {
            throw new System.NotSupportedException();
        }

        protected override bool OnStart()
        {
            return true;
        }

        protected override Result OnUpdate()
        {
            return m_bundle.TriggerUnload() ? Result.Completed : Result.Running;
        }

        internal override void CleanCallback()
        {
            
        }

        public override float progress
        {
            get
            {
                return 0.0f;
            }
        }
    }
}
