/*
 * Tracks asset bundles by name and keeps at most ResPackageMgr.MaxDownloadCount of them
 * downloading at once. GetState creates one ABState per bundle found in the md5 data. Reference
 * counting on that state moves it into the pending set on first reference and schedules its
 * removal on last dereference. Update, called repeatedly, applies the scheduled removals, starts
 * pending downloads, and polls each active state. Download results are queued inside each ABState
 * under a lock and only turned into parent callbacks during that polling. When nothing is
 * downloading or pending and some downloads failed, the error sets are cleared and the error
 * callback fires once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using SymeVo;
using PelnoLor;

public class ResPackageDownloader
{
    private Md5Data m_md5Data;
    private string[] m_notNeedVariants;    
	private Action m_onDownloadError;

    /// <summary>
    /// Static, so one copy-retry counter is shared by every ABState of every downloader.
    /// </summary>
    private static int m_retry_times = 0;

	//已注册的AB状态
	private Dictionary<string, ABState> m_allStates = new Dictionary<string, ABState>();

	//正在下载
	private HashSet<ABState> m_downloadingSet = new HashSet<ABState>();

	//未开始
	private HashSet<ABState> m_pendingSet = new HashSet<ABState>();

	//待移除
	private HashSet<ABState> m_pendingRemoveStates = new HashSet<ABState>();

	//出错AB
	private HashSet<ABState> m_downloadErrorSet = new HashSet<ABState>();
		
	public ResPackageDownloader(Md5Data md5Data,Action onError)
	{
		m_md5Data = md5Data;
        m_notNeedVariants = ResourcesManager.GetNotNeedVariants();
		m_onDownloadError = onError;

    }

	/// <summary>
	/// Returns null for names absent from the md5 data. Otherwise it returns the same ABState on
	/// every call, with NeedDownload computed once at creation unless Refresh is called.
	/// </summary>
	internal ABState GetState(string abName)
	{
		ABState state;
		if(!m_allStates.TryGetValue(abName,out state))
		{
			Md5Data.FileVerInfo info;
			if (m_md5Data.mDic.TryGetValue(abName, out info))
			{
				state = new ABState(abName, 
					UpdateManager.NeedDownload(info, UpdateManager.Instance.GetFullPackageVer(), m_notNeedVariants),
					info, this);
				m_allStates.Add(abName, state);
			}
			else
			{
				return null;
			}
		}
		return state;
	}

	private void Add(ABState state)
	{
		// Dropping the state from the removal set lets a re-reference before the next Update
		// cancel a pending removal.
		m_pendingRemoveStates.Remove(state);
		m_pendingSet.Add(state);
	}

	/// <summary>
	/// Removal is deferred to Update; clearing the error entry keeps a released bundle from
	/// triggering the error callback.
	/// </summary>
	private void Remove(ABState state)
	{

		m_pendingRemoveStates.Add(state);
		m_downloadErrorSet.Remove(state);
	}
		
	internal void Update()
	{
		if(m_pendingRemoveStates.Count > 0)
		{
			// Removal is applied here rather than in the callbacks, because those run while
			// m_downloadingSet is being enumerated below. A state that is downloading is also
			// stopped; otherwise it is dropped from the pending set.
			foreach (var state in m_pendingRemoveStates)
			{
				if (m_downloadingSet.Remove(state))
				{
					state.Stop();
				}
				else
				{
					m_pendingSet.Remove(state);
				}
			}
			m_pendingRemoveStates.Clear();
		}
			
		TriggerDownload();

		foreach (var state in m_downloadingSet)
		{
			state.Update();
		}

		// The error callback waits until every download has settled, so several failures in one
		// batch produce a single call.
		if(m_downloadingSet.Count == 0 && m_pendingSet.Count == 0 && m_downloadErrorSet.Count > 0)
		{
			m_downloadErrorSet.Clear();
		    if (m_onDownloadError != null)
		    {
		        m_onDownloadError();
		    }

			Debugger.LogError("download error");
				
		}
	}

	private void OnDownloaded(ABState state)
	{
		// The state leaves the downloading set only on the next Update, which frees its slot then.
		m_pendingRemoveStates.Add(state);
	}

	private void OnDownloadError(ABState state)
	{
		m_pendingRemoveStates.Add(state);
		m_downloadErrorSet.Add(state);
	}

	private void TriggerDownload()
	{
		// For example, with a limit of 3, one active download and five pending, two pending states
		// start, chosen in HashSet enumeration order.
		while (m_downloadingSet.Count < ResPackageMgr.MaxDownloadCount && m_pendingSet.Count != 0)
		{
			var state = m_pendingSet.First();
			m_pendingSet.Remove(state);
			m_downloadingSet.Add(state);
			state.Begin();
		}
	}

    public class ABState : ReferencedObject
    {
        //ab名称
        public string Name;

        //是否需要下载
        public bool NeedDownload;

        public Md5Data.FileVerInfo Info;
        //由于拆分整合了Actor 会出现Updata时候有些Bundle需要额外下载的情况。

        public Action<ABState> OnCompleted;
        
        //Web请求，如果文件已下载过则为空
        CustomWebRequest m_request;

        ResPackageDownloader m_parent;

        Queue<RequestError> m_downloadEvent = new Queue<RequestError>();

        bool m_verifyFailed;

        public ABState(string ab, bool needDownload, Md5Data.FileVerInfo info, ResPackageDownloader parent)
        {
            Name = ab;
            NeedDownload = needDownload;
            Info = info;
            m_parent = parent;
        }

        /// <summary>
        /// When no download is needed, the full size counts as already present; otherwise the bytes
        /// of the current request are reported, or 0 between requests.
        /// </summary>
        public float Size
        {
            get
            {
                if (!NeedDownload)
                    return Info.size;
                return m_request != null ? m_request.CurrentSize : 0;
            }
        }
		
		public void Begin()
        {
            // The request is created only once, so after Stop a new one is built, and after a
            // success NeedDownload is false.
            if (NeedDownload && m_request == null)
            {
                Info.InitDownloadConf();

                m_request = new CustomWebRequest(Info.curUseFileUrl, Info.md5, Info.size, Info.fileTmpPath, OnFinish);
            }
            if (m_request != null && !m_request.IsDone)
            {
                m_request.Send();
            }
            else if (!NeedDownload)
            {
                lock (m_downloadEvent)
                {
                    m_downloadEvent.Enqueue(null);
                }
            }
        }

        private void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                FileAttributes attr = File.GetAttributes(path);
                if (attr == FileAttributes.Directory)
                {
                    Directory.Delete(path, true);
                }
                else
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// The hash is compared in a short form: the first and last four lowercase hex characters,
        /// so a hash starting 3f2a and ending 9c01 becomes 3f2a9c01. On a mismatch or a hashing
        /// error, the temp file is deleted and false is returned.
        /// </summary>
        private bool VerifyDownloadedFile(CustomWebRequest request)
        {
            try
            {
                var tmpMd5 = UGUtil.GetMD5HashFromFile(request.FilePath).ToLower();
                string md5 = tmpMd5.Substring(0, 4) + tmpMd5.Substring(tmpMd5.Length - 4);
                if (md5 == Info.md5)
                    return true;
                Debugger.LogError("downloaded md5 mismatch,url:{0} md5: {1} Info.md5: {2}", Info.saveName, md5, Info.md5);
            }
            catch (Exception ex)
            {
                Debugger.LogError("GetMD5HashFromFile failed path: " + request.FilePath);
            }

            try
            {
                DeleteFile(request.FilePath);
            }
            catch (Exception ex)
            {
                Debugger.LogError(ex);
            }
            return false;
        }

        void OnFinish(CustomWebRequest request)
        {
            // Cleared first, so Stop after completion does nothing and Size stops using this
            // request.
            m_request = null;

            if (request.Error == null) //下载成功
            {
                if (!VerifyDownloadedFile(request))
                {
                    lock (m_downloadEvent)
                    {
                        m_verifyFailed = true;
                        m_downloadEvent.Enqueue(null);
                    }
                    return;
                }

				try
				{
					System.IO.File.Copy(request.FilePath, Info.filePath, true);
				}
				catch (System.Exception ex)
				{
				    // A failed copy calls OnFinish again, which re-verifies the temp file and
				    // retries. After three retries the counter resets and the failure is reported
				    // like a verification failure.
				    if (m_retry_times < 3)
				    {
				        m_retry_times++;
				        Debugger.LogError("copy file failed: " + ex);
				        OnFinish(request);
				        return;
				    }
				    m_retry_times = 0;
				    Debugger.LogError("copy file failed: " + ex);
				    lock (m_downloadEvent)
				    {
				        m_verifyFailed = true;
				        m_downloadEvent.Enqueue(null);
				    }
				    return;
				}

                m_retry_times = 0;
                try
                {
                    DeleteFile(request.FilePath);
                }
                catch (Exception ex)
                {
                    Debugger.LogError("DeleteFile failed request.FilePath: " + request.FilePath);
                }

                try
                {
                    var finalMd5 = UGUtil.GetMD5HashFromFile(Info.filePath).ToLower();
                    string md5 = finalMd5.Substring(0, 4) + finalMd5.Substring(finalMd5.Length - 4);
                    // A mismatch in the final file is only logged; the computed hash is still
                    // saved, and the download still counts as a success.
                    if (md5 != Info.md5)
                    {
                        Debugger.LogError("finalMd5 != state.Info.md5,url:{0}", Info.saveName);
                        Debugger.LogError("finalMd5 != state.Info.md5 finalMd5: " + md5 + " Info.md5: " + Info.md5);
                    }
                    AutoSaveDict.SetString(Info.saveName, md5);
                }
                catch (Exception ex)
                {
                    Debugger.LogError("GetMD5HashFromFile failed path: " + Info.filePath);
                }
                // With this cleared, a later Begin enqueues an immediate success instead of
                // downloading again.
                NeedDownload = false;

				lock (m_downloadEvent)
				{
					m_downloadEvent.Enqueue(null);
				}

                try
                {
                    // File.Delete does not throw for a missing file, so deleting the temp path a
                    // second time is harmless.
                    File.Delete(request.FilePath);
                    File.Delete(request.MD5Path);
                }
                catch (Exception ex)
                {
                    Debugger.LogError(ex);
                }
            }
            else //下载失败
            {
                lock (m_downloadEvent)
                {
                    m_downloadEvent.Enqueue(request.Error);
                }
            }
        }

        /// <summary>
        /// One event is consumed per call. A null event means success only when m_verifyFailed was
        /// not set, and the flag is read and reset under the same lock that set it.
        /// </summary>
        public void Update()
        {
			lock (m_downloadEvent)
			{
				if (m_downloadEvent.Count > 0)
				{
					var e = m_downloadEvent.Dequeue();
					bool verifyFailed = m_verifyFailed;
					m_verifyFailed = false;
					if (e == null && !verifyFailed) //下载成功
					{
						m_parent.OnDownloaded(this);
						if (OnCompleted != null)
							OnCompleted(this);
					}
					else //下载失败
					{
						m_parent.OnDownloadError(this);
						if (e != null)
							Debugger.LogError(e);    
                    }
				}
            }
		}

		public void Stop()
		{
			if(m_request != null)
			{
				m_request.Abort();
				m_request = null;
			}
		}

        /// <summary>
        /// First reference queues the bundle for download; the last dereference schedules it for
        /// removal.
        /// </summary>
        protected override void OnFistReferenced()
        {
            m_parent.Add(this);
        }

        protected override void OnLastDereferenced()
        {
            m_parent.Remove(this);
        }

        internal void Refresh()
        {
            // Recomputes NeedDownload against the current full package version and the variants
            // read when the parent was constructed.
            NeedDownload = UpdateManager.NeedDownload(Info, UpdateManager.Instance.GetFullPackageVer(), m_parent.m_notNeedVariants);
        }

    }
}
