/*
 * Downloads one file over HTTP into a temporary path and can resume it, keeping a sidecar file
 * that holds the expected MD5 so a partial file is resumed only for the same MD5. Send uses the
 * file on disk to decide whether to finish at once, restart or continue, then starts an
 * asynchronous ranged request. OnGetResponse, BeginRead and AsyncRead run as thread-pool callbacks
 * and chain one buffered read after another, appending each chunk to the file. Thread-pool
 * timeouts watch the response and read waits. Every outcome goes through Finish, which releases
 * the shared RequestState, records the error and calls the completion callback; a null error means
 * success.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;

namespace PelnoLor
{
    /// <summary>
    /// Describes why a request ended. CustomWebRequest.Error holds it, and it stays null after a
    /// successful download.
    /// </summary>
    public class RequestError
    {
        public enum ErrorType
        {
            RequestError,
            GetResponseTimeout,
            GetResponseError,
            DownloadFileError,
            ReadTimeout,
            Md5Error
        }

        public ErrorType Type;
        public Exception E;
        public string Msg;

        public RequestError(string msg, ErrorType type, Exception e = null)
        {
            this.Msg = msg;
            this.Type = type;
            this.E = e;
        }

        public override string ToString()
        {
            return string.Format(" msg:{0}\n type:{1}\n ex;{2}\n", Msg, Type, E);
        }
    }

    public class CustomWebRequest
    {
        /// <summary>
        /// Size of each RequestState buffer and the byte count asked for by every read.
        /// </summary>
        public static int BufferLength = 65536;
        /// <summary>
        /// When above zero, the reading thread sleeps this many milliseconds after each written
        /// chunk, which throttles the download.
        /// </summary>
        public static int SleepTime = 0;

        /// <summary> 获取响应超时时间(毫秒),若在此时间内没得到响应,则再次请求 </summary>
        private const int GetResponseTimeOut = 5000;
        /// <summary> 读取数据超时时间(毫秒),若此时间内没有任何读取数据,则认为断线了,继续请求 </summary>
        private const int ReadTimeOut = 5000;

        public delegate void OnFinish(CustomWebRequest request);

        /// <summary>
        /// Everything one in-flight request owns, shared by all its callbacks. Disposed marks that
        /// Finish or Abort has released it, so later Finish calls return early.
        /// </summary>
        private class RequestState
        {
            internal bool Disposed = false;
            public CustomWebRequest Parent;
            public HttpWebRequest Request;
            public WebResponse Response;
            public Stream ResponseStream;
            public byte[] Buffer = new byte[BufferLength];
            public RegisteredWaitHandle ReadWaitHandle;
            public FileStream FileStream;
        }

        private string m_url;
        private string m_md5;
        /// <summary>
        /// m_currentSize starts at the length kept on disk and grows with each written chunk.
        /// m_size is the expected full length.
        /// </summary>
        private int m_currentSize;
        private int m_size;
        private string m_tempFilePath;
        private OnFinish m_onFinish;

        /// <summary>
        /// 因为m_tempFilePath只是暂存的临时下载文件,内容可能不是最终的内容.
        /// 只有当文件内容的md5与下载表示md5一样,内容才真正的是我们想要的文件(如:更新运镜数据).
        /// 需要存储一个临时的文件.里面记录了当前文件对应的md5
        /// 取名为:m_tempFilePath + "._md5"
        /// </summary>
        private string m_prevMd5Path;

        private RequestState m_state;
        private RequestError m_error;
        private bool m_isDone;

        /// <summary>
        /// The MD5 is required because Send compares it with the sidecar file to decide whether a
        /// partial file may be resumed.
        /// </summary>
        public CustomWebRequest(string url, string md5, int size, string tempFilePath, OnFinish onFinish)
        {
            if (string.IsNullOrEmpty(md5))
            {
                throw new ArgumentException("md5");
            }

            this.m_url = url;
            this.m_md5 = md5;
            this.m_size = size;
            this.m_tempFilePath = tempFilePath;
            this.m_onFinish = onFinish;
            this.m_prevMd5Path = tempFilePath + "._md5";
        }

        /// <summary>
        /// Throws if a request state already exists for this instance.
        /// </summary>
        public void Send()
        {
            if (m_state != null)
            {
                throw new Exception("The request has begun");
            }

            string prevMd5 = string.Empty;
            if (File.Exists(m_prevMd5Path))
            {
                prevMd5 = File.ReadAllText(m_prevMd5Path);
            }

            FileInfo tempFileInfo = new FileInfo(m_tempFilePath);
            // With no sidecar file, prevMd5 keeps its initial value, and since m_md5 is non-empty
            // the reset path runs. That path deletes any old temp file and records the new MD5
            // before downloading.
            bool isNewMd5 = (prevMd5 != m_md5);

            if (isNewMd5)
            {
                //如果存储的md5与当前md5不一致,需要重新下载文件表示.
                if (tempFileInfo.Exists)
                {
                    //存储有错误的md5(我们知道,该文件内容是有问题的)
                    tempFileInfo.Delete();
                }

                if (!tempFileInfo.Directory.Exists)
                {
                    //文件夹不存在
                    tempFileInfo.Directory.Create();
                }

                //创建md5文本.并且存储当前的md5
                File.WriteAllText(m_prevMd5Path, m_md5);
            }

            // Refresh is needed because the FileInfo was created before a possible delete, and its
            // cached Exists and Length would otherwise be stale.
            tempFileInfo.Refresh();
            int length = tempFileInfo.Exists ? (int)(tempFileInfo.Length) : 0;

            // A file already at full size finishes without any request. Finish is queued on the
            // thread pool, so the callback runs on a worker thread rather than inside Send.
            if (length == m_size)
            {
                //完成
                Debugger.Log(string.Format("'{0}' has been downloaded", (this.m_tempFilePath)));
                ThreadPool.QueueUserWorkItem((obj) =>
                {
                    (obj as CustomWebRequest).Finish(null);
                }, this);
                return;
            }
            // A file longer than the target is deleted and the download restarts at byte 0. With
            // m_size 1000, a 1200-byte file gives length 0, while a 400-byte file resumes at 400.
            if (length > m_size)
            {
                if (tempFileInfo.Exists)
                {
                    //垃圾文件,需删除
                    tempFileInfo.Delete();
                }

                length = 0;
            }

            try
            {
                m_currentSize = length;
                this.m_state = new RequestState();
                this.m_state.Parent = this;
                this.m_state.Request = WebRequest.Create(this.m_url) as HttpWebRequest;
                // Asks for a range that starts at the current length, so bytes already on disk are
                // not fetched again.
                this.m_state.Request.AddRange(length, m_size);
                var result = this.m_state.Request.BeginGetResponse(OnGetResponse, this.m_state);
                // One-shot wait: if no response arrives within GetResponseTimeOut, the callback
                // ends the request with a timeout error. If the response comes first, the callback
                // runs with timedOut false and does nothing.
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, OnGetResponseTimeout, this, GetResponseTimeOut, true);
            }
            catch (Exception ex)
            {
                Finish(new RequestError("Request error", RequestError.ErrorType.RequestError, ex));
            }
        }

        private void OnGetResponseTimeout(object state, bool timedOut)
        {
            if (timedOut)
            {
                Finish(new RequestError("Get response timeout", RequestError.ErrorType.GetResponseTimeout, null));
            }
        }

        /// <summary>
        /// Single exit point for every outcome. Once the state has been released, later calls (such
        /// as a read completing after its timeout) return early. m_state is null here only on
        /// Send's already-complete path. IsDone is set only after the callback returns, so the
        /// callback itself still sees IsDone false. Exceptions from the callback are logged, not
        /// rethrown.
        /// </summary>
        private void Finish(RequestError error)
        {
            if (m_state != null)
            {
                if (m_state.Disposed)
                {
                    //已经被处理过了,无需重复处理 (这种情况仅可能是读取超时的情况下发生)
                    return;
                }

                DisposeState(m_state);
            }

            this.m_error = error;

            try
            {
                if (m_onFinish != null)
                {
                    m_onFinish(this);
                }
            }
            catch (Exception ex)
            {
                Debugger.Log(string.Format("OnFinish error:{0}", ex));
            }

            this.m_isDone = true;
        }

        /// <summary>
        /// Disposed is set before anything is closed, so a Finish from another callback returns
        /// early. Closing the stream and aborting the request also ends any pending read, whose
        /// error then reaches Finish and is ignored.
        /// </summary>
        private static void DisposeState(RequestState state)
        {
            state.Disposed = true;
            try
            {
                if (null != state.Response)
                {
                    state.Response.Close();
                    state.Response = null;
                }

                if (null != state.ResponseStream)
                {
                    state.ResponseStream.Close();
                    state.ResponseStream = null;
                }

                if (state.FileStream != null)
                {
                    state.FileStream.Close();
                    state.FileStream = null;
                }

                if (null != state.Request)
                {
                    state.Request.Abort();
                    state.Request = null;
                }
            }
            catch (Exception ex)
            {
                Debugger.Log(ex);
            }
        }

        private static void OnGetResponse(IAsyncResult ar)
        {
            RequestState state = ar.AsyncState as RequestState;
            try
            {
                state.Response = state.Request.EndGetResponse(ar);
                state.ResponseStream = state.Response.GetResponseStream();
                // The file is opened with shared read and write and positioned at its end, so the
                // ranged reply is appended after the bytes Send kept.
                state.FileStream = File.Open(state.Parent.m_tempFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                state.FileStream.Seek(0, SeekOrigin.End);
                BeginRead(state);
            }
            catch (Exception ex)
            {
                state.Parent.Finish(new RequestError(string.Format("GetResponse Error:{0}", state.Parent.m_url), RequestError.ErrorType.GetResponseError, ex));
            }
        }

        private static void BeginRead(RequestState state)
        {
            try
            {
                // The previous read's wait registration is released before the next read starts,
                // so only one read timeout is active at a time.
                if (state.ReadWaitHandle != null)
                {
                    state.ReadWaitHandle.Unregister(null);
                    state.ReadWaitHandle = null;
                }

                var result = state.ResponseStream.BeginRead(state.Buffer, 0, CustomWebRequest.BufferLength, AsyncRead, state);

                // A read that completed synchronously needs no timeout watch.
                if (!result.CompletedSynchronously)
                {
                    state.ReadWaitHandle = ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, OnReadTimeout, state, ReadTimeOut, true);
                }
            }
            catch (Exception ex)
            {
                state.Parent.Finish(new RequestError("Begin read error", RequestError.ErrorType.DownloadFileError, ex));
            }
        }

        private static void OnReadTimeout(object obj, bool timedOut)
        {
            RequestState state = obj as RequestState;
            if (timedOut)
            {
                state.Parent.Finish(new RequestError("Read TimeOut", RequestError.ErrorType.ReadTimeout, null));
            }

            // This also runs with timedOut false when the read completes; that registration is
            // released when the next read begins.
            if (timedOut && state.ReadWaitHandle != null)
            {
                state.ReadWaitHandle.Unregister(null);
            }
        }

        private static void AsyncRead(IAsyncResult obj)
        {
            RequestState state = obj.AsyncState as RequestState;
            try
            {
                // A return of 0 bytes means the response stream has ended, which is reported as a
                // successful finish with a null error.
                var readLength = state.ResponseStream.EndRead(obj);
                if (readLength > 0)
                {
                    state.FileStream.Write(state.Buffer, 0, readLength);
                    // Flushing after each chunk keeps the file length on disk current, and that
                    // length is what a later Send resumes from.
                    state.FileStream.Flush();
                    state.Parent.m_currentSize += readLength;

                    if (SleepTime > 0)
                    {
                        Thread.Sleep(SleepTime);
                    }

                    BeginRead(state);
                }
                else
                {
                    //下载结束
                    state.Parent.Finish(null);
                }
            }
            catch (Exception ex)
            {
                state.Parent.Finish(new RequestError("End read error", RequestError.ErrorType.DownloadFileError, ex));
            }
        }

        #region 外部接口
        /// <summary>
        /// Releases the request and marks it done without calling the completion callback or
        /// setting Error.
        /// </summary>
        public void Abort()
        {
            if (m_state != null)
            {
                DisposeState(m_state);
            }

            this.m_isDone = true;
        }

        public string URL
        {
            get
            {
                return m_url;
            }
        }

        public string MD5
        {
            get
            {
                return this.m_md5;
            }
        }

        public int Size
        {
            get
            {
                return m_size;
            }
        }

        public string FilePath
        {
            get
            {
                return m_tempFilePath;
            }
        }

        public RequestError Error
        {
            get
            {
                return m_error;
            }
        }

        public int CurrentSize
        {
            get
            {
                return m_currentSize;
            }
        }

        public bool IsDone
        {
            get
            {
                return this.m_isDone;
            }
        }

        public string MD5Path
        {
            get
            {
                return this.m_prevMd5Path;
            }
        }
        #endregion
    }
}
