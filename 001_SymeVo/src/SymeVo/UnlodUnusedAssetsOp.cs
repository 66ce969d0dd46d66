/*
 * Runs Resources.UnloadUnusedAssets as a scheduled task. The operation starts when the task first
 * runs, not at construction, and the task completes when the operation reports done.
 */
namespace SymeVo
{
    using UnityEngine;

    public class UnlodUnusedAssetsOp : AsyncTask
    {
        private AsyncOperation m_op;

        public UnlodUnusedAssetsOp()
        {
            Solo = true;
            AssetType = AsyncAssetType.Others;
        }

        protected override void OnEnd()
        {
            m_op = null;
        }

        protected override void OnReset()
        {
            throw new System.NotSupportedException();
        }

        protected override bool OnStart()
        {
            m_op = Resources.UnloadUnusedAssets();
            return true;
        }

        protected override Result OnUpdate()
        {
            return m_op.isDone ? Result.Completed : Result.Running;
        }

        internal override void CleanCallback()
        {
            
        }

        public override float progress
        {
            get
            {
                // Reports 0 before the task has started, and again after OnEnd clears the
                // operation.
                if (m_op == null)
                {
                    return 0.0f;
                }

                return m_op.progress;
            }
        }
    }
}
