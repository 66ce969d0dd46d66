/*
 * Downloads one URL into a temporary file from a coroutine, then copies it over the save path and
 * deletes the temporary file. Begin starts the coroutine on the game manager, and Stop clears the
 * loop flag and aborts the live request. The coroutine and the size properties share m_request,
 * which is non-null only while an attempt is in flight. Each attempt streams bytes through the
 * nested Handler into the temp file, and a stall aborts it. Failed attempts repeat until
 * MaxRetryTimes, after which onError receives the user data.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System;

public class FileDownloader
{
    /// <summary>
    /// Measured from the last progress change, so a slow but moving download never times out; only
    /// TimeOut seconds with no progress abort an attempt.
    /// </summary>
    const int TimeOut = 5; //超时时间
    /// <summary>
    /// Counts every attempt, including the first and any attempt whose copy step failed.
    /// </summary>
    const int MaxRetryTimes = 3; //最大重试次数

    UnityWebRequest m_request;
    string m_url;
    string m_tempPath;
    string m_savePath;
    float m_totalSize;
    object m_userData;
    Action<object> m_onCompleted;
    Action<object> m_onError;

    bool m_isDownloading;
    int m_retryTimes;
    /// <summary>
    /// A single buffer is reused by every Handler this downloader creates, which works because
    /// attempts never overlap.
    /// </summary>
    byte[] m_preallocatedBuffer = new byte[1024];

    public FileDownloader(string url, string tempPath, string savePath, float size, object userData, Action<object> onCompleted, Action<object> OnError)
    {
        m_url = url;
        m_tempPath = tempPath;
        m_savePath = savePath;
        m_totalSize = size;
        m_userData = userData;
        m_onCompleted = onCompleted;
        m_onError = OnError;
    }

	/// <summary>
	/// Each pass of the loop is one attempt. The loop ends on success, on reaching the retry limit,
	/// or when Stop has cleared m_isDownloading by the next check.
	/// </summary>
	IEnumerator DownloadProcess()
    {
        while (m_isDownloading)
        {
            m_retryTimes++;
            m_request = UnityWebRequest.Get(m_url);
            m_request.downloadHandler = new Handler(m_tempPath, m_preallocatedBuffer, m_totalSize);
            var op = m_request.Send();
            //超时计算			
            {
                // Any change in progress restarts the clock. For example, if progress sits at 0.40
                // from 10.0 s to 15.0 s, the inner loop exits with op not done, and the attempt is
                // aborted.
                var lastP = m_request.downloadProgress;
                var lastT = Time.realtimeSinceStartup;
                while (!op.isDone && Time.realtimeSinceStartup - lastT < TimeOut)
                {
                    yield return null;
                    if (!Mathf.Approximately(m_request.downloadProgress, lastP))
                    {
						lastP = m_request.downloadProgress;
						lastT = Time.realtimeSinceStartup;
                    }
                }
            }

			if (!op.isDone)
            {
                m_request.Abort();
            }

            // After Abort, the request is still awaited until it is done, so its error state is
            // settled before it is inspected.
            if (!op.isDone)
            {
                yield return op;
            }

            if (!m_request.isError)
            {
                // DisposeRequest closes the temp file stream before the copy, and one frame is
                // then yielded before touching the file.
                DisposeRequest();
                yield return null;

                try
                {
                    File.Copy(m_tempPath, m_savePath, true);
                    File.Delete(m_tempPath);
                }
                catch (Exception e)
                {
                    Debugger.Log(e);
                    if (m_retryTimes >= MaxRetryTimes)
                    {
                        if (m_onError != null)
                            m_onError(m_userData);
                        break;
                    }
                    // A failed copy counts as an attempt and restarts the whole download rather
                    // than just retrying the copy.
                    continue;
                }
                try
                {
                    // Exceptions thrown by the completion callback are only logged and never cause
                    // a retry.
                    if (m_onCompleted != null)
                        m_onCompleted(m_userData);
                }
                catch (Exception e)
                {
                    Debugger.Log(e);
                }
                break;
            }
            else
            {
                var error = m_request.error;
                var code = m_request.responseCode;
                Debugger.LogError("'{2}':ResponseCode:{0};{1}", m_request.responseCode, error, m_url);
                DisposeRequest();
                // Below the limit, the loop goes straight into a new attempt with no delay if
                // still downloading.
                if (m_retryTimes >= MaxRetryTimes)
                {
                    if (m_onError != null)
                        m_onError(m_userData);
                    break;
                }
            }
        }
        // Resetting here gives a later Begin the full MaxRetryTimes attempts again.
        m_retryTimes = 0;
        m_isDownloading = false;
    }

	/// <summary>
	/// CloseFile is called explicitly because Handler.Dispose hides the base method with new, so
	/// m_request.Dispose() through the base type never reaches it.
	/// </summary>
	void DisposeRequest()
	{
		((Handler)m_request.downloadHandler).CloseFile();
		m_request.Dispose();		
		m_request = null;
	}

    public void Begin()
    {
		// The flag is set before the check, so calling Begin while an attempt is live only logs a
		// warning and keeps the running coroutine going.
		m_isDownloading = true;
        if (m_request != null)
        {
            Debugger.LogWarning("下载中...");
            return;
        }
        PelnoLor.GameManager.Instance.StartCoroutine(DownloadProcess());
    }

    public void Stop()
    {
        m_isDownloading = false;
        if (m_request != null)
        {
            m_request.Abort();
        }
    }

    /// <summary>
    /// Writes each received chunk straight into a FileStream created with FileMode.Create, so every
    /// attempt truncates the temp file and starts from zero bytes.
    /// </summary>
    class Handler : DownloadHandlerScript
    {
		FileStream m_fileStream;
		float m_totalSize;
		float m_downloadedSize;

        public Handler(string filePath, byte[] preallocatedBuffer, float totalSize) : base(preallocatedBuffer)
        {
            var dir = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            m_fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);            
			m_totalSize = totalSize;			
			m_downloadedSize = 0;
        }

		protected override bool ReceiveData(byte[] data, int dataLength)
		{
			// Returning true tells UnityWebRequest to keep receiving data.
			m_downloadedSize += dataLength;
			m_fileStream.Write(data, 0, dataLength);			
			return true;
		}

		protected override void CompleteContent()
		{
			// Closing here and again in DisposeRequest is harmless, because CloseFile nulls the
			// stream after the first close.
			CloseFile();
			base.CompleteContent();
		}

		protected override float GetProgress()
		{
			// This gives the request's downloadProgress; for example, 512 bytes of 2048 yields
			// 0.25, and an unknown size of 0 always reports 0.
			return m_totalSize != 0 ? m_downloadedSize / m_totalSize : 0;
		}

		public new void Dispose()
		{
            CloseFile();
			base.Dispose();
		}

        public void CloseFile()
        {
            try
            {
                if (m_fileStream != null)
                {
                    m_fileStream.Close();
                    m_fileStream = null;
                }
            }
            catch(Exception e)
            {
                Debugger.Log(e);
            }

        }

    };

    public float TotalSize
    {
        get
        {
            return m_totalSize;
        }
    }

    public float CurrentSize
    {
        get
        {
            // Converts the progress back to bytes, for example 0.25 × 2048 = 512. It reads 0
            // whenever no attempt is in flight, including after success.
            return m_request != null ? m_request.downloadProgress * m_totalSize : 0;
        }
    }
}
