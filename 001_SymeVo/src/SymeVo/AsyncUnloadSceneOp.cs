/*
 * Wraps SceneManager.UnloadSceneAsync as a Solo task that completes when the unload is done and
 * then calls OnCompleted.
 */
using UnityEngine.SceneManagement;
using System;
namespace SymeVo
{
    public class AsyncUnloadSceneOp : AsyncTask
    {
		UnityEngine.AsyncOperation m_request;
		string m_sceneName;
		public Action OnCompleted;
		public AsyncUnloadSceneOp(string sceneName,Action callback)
		{
            Solo = true;
			m_sceneName = sceneName;
			OnCompleted = callback;
            AssetType = AsyncAssetType.Scene;
		}

		protected override bool OnStart()
		{
			try
			{
				m_request = SceneManager.UnloadSceneAsync(m_sceneName);
			}
			catch(Exception e)
			{
				// With m_request left null, OnUpdate returns Completed at once and progress stays
				// 0.
				Debugger.LogWarning("Scene to unload is invalid:'{0}'\n{1}",m_sceneName,e);
			}
			return true;
		}

		protected override AsyncTask.Result OnUpdate()
		{
			if(m_request!= null && !m_request.isDone)
			{
				return Result.Running;
			}
			else
			{
				return Result.Completed;
			}
		}

		protected override void OnEnd()
		{
			if(OnCompleted != null)
			{
				OnCompleted();
			}
		}

		protected override void OnReset()
		{
			// This task cannot be reset for reuse.
			throw new NotSupportedException();
		}

        internal override void CleanCallback()
        {
            OnCompleted = null;
        }

        public override float progress
		{
			get
			{
				if(m_request == null)
				{
					return 0;
				}
				else
				{
					return m_request.progress;
				}
			}
		}
    }
}
