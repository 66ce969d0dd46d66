/*
 * Runs an async scene load as a Solo task and holds a reference on the scene's bundle from
 * construction until the task ends or is cancelled. Progress counts the bundle load and the scene
 * load as half each.
 */
using UnityEngine.SceneManagement;
using System;
namespace SymeVo
{
	public class AsyncSceneLoader : AsyncLoadSomethingFromBundle
	{
		AssetDepot.Bundle m_bundle;
		string m_sceneName;
		LoadSceneMode m_loadSceneMode;
		UnityEngine.AsyncOperation m_request;
		public Action OnCompleted;
        RefSet m_refSet;
        internal AsyncSceneLoader(AssetDepot.Bundle bundle,string sceneName,LoadSceneMode loadSceneMode)
		{
            // Because of Solo, the task manager runs this task only when it is first in its list.
            Solo = true;
			m_bundle = bundle;
			m_sceneName = sceneName;
			m_loadSceneMode = loadSceneMode;
            m_refSet = new RefSet();
            m_refSet.AddRefObject(bundle);
            AssetType = AsyncAssetType.Scene;
        }

        protected override void OnEnd()
		{
			if (OnCompleted != null) {
				OnCompleted ();
			}

            m_refSet.ReleaseRef();
        }

		protected override void OnReset()
		{
			throw new System.NotSupportedException();
		}

		protected override bool OnStart()
		{
			try
			{
				m_request = SceneManager.LoadSceneAsync(m_sceneName,m_loadSceneMode);
			}
			catch(Exception e)
			{
				// After a failure m_request stays null, so OnUpdate reports Completed at once.
				Debugger.LogWarning("LoadSceneAsync error:'{0}','{1}'\n{2}",m_sceneName,m_loadSceneMode,e);
			}
			return true;
		}

		protected override AsyncTask.Result OnUpdate()
		{
			// Running while the request exists and is either not done or has progress strictly
			// between 0 and 1. A missing request counts as completed.
			return m_request != null && (!m_request.isDone || m_request.progress != 0 && m_request.progress != 1) ? Result.Running : Result.Completed;
		}

		internal override void CleanCallback()
		{
			OnCompleted = null;
		}

		internal override void Cancel()
		{
            // A set already released by OnEnd holds no list, so a second ReleaseRef does nothing.
            m_refSet.ReleaseRef();
        }


		public override object Current
		{
			get
			{
				return m_request;
			}
		}

		public override float progress
		{
			get
			{
				if(m_request != null && m_request.isDone)
				{
					return 1;
				}
				// Example: bundle progress 1 and scene progress 0.4 give 0.5 plus 0.2, so 0.7.
				float bundleProg = (m_bundle.GetLoadProgress() * 0.5f);
				float sceneProg = (m_request != null ? m_request.progress * 0.5f : 0);

				return  bundleProg+ sceneProg;
			}
		}
	}
}
