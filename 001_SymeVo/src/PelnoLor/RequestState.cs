using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PelnoLor
{
    /// <summary>
    /// Downloads one URL into a temp file, from startPos on (a Range request; 0 downloads the whole
    /// file). Each read reports its bytes to onProcess, and the end reports (userData, url, success,
    /// why) to onFinish once, with the file already closed. Both run on a pool or network callback
    /// thread. The size is not checked here: the caller checks the md5 of what arrived.
    /// </summary>
    public class RequestState
    {
        public enum ExceptionType
        {
            None,
            RequestTimeOut,
            ReadStreamTimeOut,
            GetResponseException,
            WriteFileException,
            ErrorMd5,
            NotFoundFile,
        }

        private const int BufferLength = 65536;

        /// <summary>
        /// Milliseconds to wait for the response, and then for each read.
        /// </summary>
        public int nTimeOut = 5000;

        private string m_tmpPath;
        private string m_url;
        private int m_startPos;
        private string m_userData;
        private Action<int> m_onProcess;
        private Action<string, string, bool, ExceptionType> m_onFinish;

        private bool m_disposed;
        private HttpWebRequest m_request;
        private WebResponse m_response;
        private Stream m_responseStream;
        private FileStream m_fileStream;
        private byte[] m_buffer = new byte[BufferLength];
        private int m_recentRead;

        public RequestState(string tmpPath, string url, int startPos, int size, string userData)
        {
            m_tmpPath = tmpPath;
            m_url = url;
            m_startPos = startPos;
            m_userData = userData;
        }

        public void BeginRequest(Action<int> onProcess, Action<string, string, bool, ExceptionType> onFinish)
        {
            m_onProcess = onProcess;
            m_onFinish = onFinish;
            try
            {
                m_request = WebRequest.Create(m_url) as HttpWebRequest;
                if (m_startPos > 0)
                {
                    m_request.AddRange(m_startPos);
                }
                IAsyncResult result = m_request.BeginGetResponse(OnGetResponse, this);
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, RequestTimeoutCallback, this, nTimeOut, true);
            }
            catch (Exception ex)
            {
                Finish(false, ExceptionType.GetResponseException, ex);
            }
        }

        /// <summary>
        /// The bytes this request has received so far.
        /// </summary>
        public int GetRecentRead()
        {
            return m_recentRead;
        }

        public string GetUserData()
        {
            return m_userData;
        }

        /// <summary>
        /// Stops the download without a call to onFinish.
        /// </summary>
        public static void AbortThread(RequestState req)
        {
            req.Close();
        }

        public static void DisposeSelf(RequestState req)
        {
            AbortThread(req);
            req.m_onProcess = null;
            req.m_onFinish = null;
        }

        /// <summary>
        /// A timeout ends a request still running as RequestTimeOut; a finished one is left as it is.
        /// </summary>
        public static void RequestTimeoutCallback(object state, bool timedOut)
        {
            if (timedOut)
            {
                (state as RequestState).Finish(false, ExceptionType.RequestTimeOut, null);
            }
        }

        private static void ReadTimeoutCallback(object state, bool timedOut)
        {
            if (timedOut)
            {
                (state as RequestState).Finish(false, ExceptionType.ReadStreamTimeOut, null);
            }
        }

        private static void OnGetResponse(IAsyncResult ar)
        {
            RequestState req = ar.AsyncState as RequestState;
            try
            {
                req.m_response = req.m_request.EndGetResponse(ar);
                req.m_responseStream = req.m_response.GetResponseStream();
                // The bytes before startPos are kept; the range's bytes follow them.
                req.m_fileStream = File.Open(req.m_tmpPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                req.m_fileStream.SetLength(req.m_startPos);
                req.m_fileStream.Seek(0, SeekOrigin.End);
                BeginRead(req);
            }
            catch (Exception ex)
            {
                req.Finish(false, ExceptionType.GetResponseException, ex);
            }
        }

        private static void BeginRead(RequestState req)
        {
            try
            {
                IAsyncResult result = req.m_responseStream.BeginRead(req.m_buffer, 0, BufferLength, AsyncRead, req);
                // A synchronous completion has already run AsyncRead, so no timeout is registered.
                if (!result.CompletedSynchronously)
                {
                    ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, ReadTimeoutCallback, req, req.nTimeOut, true);
                }
            }
            catch (Exception ex)
            {
                req.Finish(false, ExceptionType.WriteFileException, ex);
            }
        }

        private static void AsyncRead(IAsyncResult ar)
        {
            RequestState req = ar.AsyncState as RequestState;
            try
            {
                int read = req.m_responseStream.EndRead(ar);
                if (read > 0)
                {
                    req.m_fileStream.Write(req.m_buffer, 0, read);
                    req.m_recentRead += read;
                    if (req.m_onProcess != null)
                    {
                        req.m_onProcess(read);
                    }
                    BeginRead(req);
                }
                else
                {
                    req.Finish(true, ExceptionType.None, null);
                }
            }
            catch (Exception ex)
            {
                req.Finish(false, ExceptionType.WriteFileException, ex);
            }
        }

        private void Finish(bool success, ExceptionType type, Exception ex)
        {
            // A timeout and the late completion it aborted can both reach Finish; only the first one
            // runs the callback.
            if (m_disposed)
            {
                return;
            }
            Close();
            if (ex != null)
            {
                Debugger.LogError("RequestState {0}: {1}", m_url, ex.Message);
            }
            try
            {
                if (m_onFinish != null)
                {
                    m_onFinish(m_userData, m_url, success, type);
                }
            }
            catch (Exception e)
            {
                Debugger.LogError("RequestState OnFinish error:{0}", e);
            }
        }

        private void Close()
        {
            m_disposed = true;
            try
            {
                if (m_response != null)
                {
                    m_response.Close();
                    m_response = null;
                }
                if (m_responseStream != null)
                {
                    m_responseStream.Close();
                    m_responseStream = null;
                }
                if (m_fileStream != null)
                {
                    m_fileStream.Close();
                    m_fileStream = null;
                }
                if (m_request != null)
                {
                    m_request.Abort();
                    m_request = null;
                }
            }
            catch (Exception ex)
            {
                Debugger.LogError("RequestState {0}: {1}", m_url, ex.Message);
            }
        }
    }
}
