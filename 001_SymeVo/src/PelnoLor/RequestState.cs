using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PelnoLor
{
    /// <summary>
    /// Downloads one URL into a temp file on pool threads. The bytes of the file before startPos are
    /// kept and only the rest is asked for (a Range request); 0 downloads the whole file. Each read
    /// reports the bytes it got to onProcess, and the end reports (userData, url, success, why) to
    /// onFinish once, with the file already closed. Both run on a pool thread. The size is not
    /// checked here: the caller checks the md5 of what arrived.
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

        private static readonly HttpClient s_client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        /// <summary>
        /// Milliseconds to wait for the response, and then for each read.
        /// </summary>
        public int nTimeOut = 5000;

        private readonly string m_tmpPath;
        private readonly string m_url;
        private readonly int m_startPos;
        private readonly string m_userData;

        private readonly object m_fileLock = new object();
        private readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
        private Action<int> m_onProcess;
        private Action<string, string, bool, ExceptionType> m_onFinish;
        private FileStream m_file;
        private int m_recentRead;
        private int m_finished;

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
            Task.Run(Download);
        }

        /// <summary>
        /// The bytes this request has received so far.
        /// </summary>
        public int GetRecentRead()
        {
            return Volatile.Read(ref m_recentRead);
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
            if (Interlocked.Exchange(ref req.m_finished, 1) == 0)
            {
                req.m_cancel.Cancel();
                req.CloseFile();
            }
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
            RequestState req = state as RequestState;
            if (timedOut && req != null)
            {
                req.Finish(false, ExceptionType.RequestTimeOut);
            }
        }

        private async Task Download()
        {
            ExceptionType step = ExceptionType.WriteFileException;
            try
            {
                long offset = OpenFile();
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, m_url);
                if (offset > 0)
                {
                    request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue(offset, null);
                }

                step = ExceptionType.RequestTimeOut;
                HttpResponseMessage response;
                using (CancellationTokenSource timeout = CancellationTokenSource.CreateLinkedTokenSource(m_cancel.Token))
                {
                    timeout.CancelAfter(nTimeOut);
                    response = await s_client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, timeout.Token);
                }
                using (response)
                {
                    step = ExceptionType.GetResponseException;
                    if (!response.IsSuccessStatusCode)
                    {
                        Debugger.LogError("RequestState {0}: {1} {2}", m_url, (int)response.StatusCode, response.ReasonPhrase);
                        Finish(false, step);
                        return;
                    }
                    if (offset > 0 && response.StatusCode != HttpStatusCode.PartialContent)
                    {
                        // The server sent the whole file.
                        WriteFile(null, 0);
                    }
                    using (Stream stream = await response.Content.ReadAsStreamAsync())
                    {
                        byte[] buffer = new byte[BufferLength];
                        while (true)
                        {
                            step = ExceptionType.ReadStreamTimeOut;
                            int read;
                            using (CancellationTokenSource timeout = CancellationTokenSource.CreateLinkedTokenSource(m_cancel.Token))
                            {
                                timeout.CancelAfter(nTimeOut);
                                read = await stream.ReadAsync(buffer, 0, buffer.Length, timeout.Token);
                            }
                            if (read <= 0)
                            {
                                break;
                            }
                            step = ExceptionType.WriteFileException;
                            WriteFile(buffer, read);
                            Interlocked.Add(ref m_recentRead, read);
                            Action<int> onProcess = m_onProcess;
                            if (onProcess != null)
                            {
                                onProcess(read);
                            }
                        }
                    }
                }
                Finish(true, ExceptionType.None);
            }
            catch (OperationCanceledException)
            {
                Finish(false, step);
            }
            catch (Exception ex)
            {
                if (Volatile.Read(ref m_finished) == 0)
                {
                    Debugger.LogError("RequestState {0}: {1}", m_url, ex.Message);
                }
                Finish(false, step == ExceptionType.RequestTimeOut ? ExceptionType.GetResponseException : step);
            }
        }

        /// <summary>
        /// Opens the temp file at startPos, or empty when it holds fewer bytes; returns where the
        /// download starts.
        /// </summary>
        private long OpenFile()
        {
            string dir = Path.GetDirectoryName(m_tmpPath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            FileStream file = new FileStream(m_tmpPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            long offset = m_startPos > 0 && file.Length >= m_startPos ? m_startPos : 0;
            file.SetLength(offset);
            file.Seek(0, SeekOrigin.End);
            lock (m_fileLock)
            {
                if (Volatile.Read(ref m_finished) != 0)
                {
                    file.Dispose();
                    throw new OperationCanceledException();
                }
                m_file = file;
            }
            return offset;
        }

        /// <summary>
        /// Appends count bytes; a null buffer empties the file first.
        /// </summary>
        private void WriteFile(byte[] buffer, int count)
        {
            lock (m_fileLock)
            {
                if (m_file == null)
                {
                    throw new OperationCanceledException();
                }
                if (buffer == null)
                {
                    m_file.SetLength(0);
                    return;
                }
                m_file.Write(buffer, 0, count);
                m_file.Flush();
            }
        }

        private void CloseFile()
        {
            lock (m_fileLock)
            {
                if (m_file != null)
                {
                    m_file.Dispose();
                    m_file = null;
                }
            }
        }

        private void Finish(bool success, ExceptionType type)
        {
            if (Interlocked.Exchange(ref m_finished, 1) != 0)
            {
                return;
            }
            m_cancel.Cancel();
            CloseFile();
            Action<string, string, bool, ExceptionType> onFinish = m_onFinish;
            if (onFinish == null)
            {
                return;
            }
            try
            {
                onFinish(m_userData, m_url, success, type);
            }
            catch (Exception ex)
            {
                Debugger.LogError("RequestState OnFinish error:{0}", ex);
            }
        }
    }
}
