// Stand-in for Unity's UnityEngine.Networking.UnityWebRequest (the engine is not on this machine): a GET over
// System.Net.Http (file:// read from disk) that streams the body into its download handler.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        protected virtual bool ReceiveData(byte[] data, int dataLength)
        {
            return true;
        }

        protected virtual void CompleteContent()
        {
        }

        protected virtual float GetProgress()
        {
            return 0f;
        }

        public void Dispose()
        {
        }

        internal bool Receive(byte[] data, int length)
        {
            return ReceiveData(data, length);
        }

        internal void Complete()
        {
            CompleteContent();
        }

        internal float Progress()
        {
            return GetProgress();
        }
    }

    public class DownloadHandlerScript : DownloadHandler
    {
        internal readonly byte[] m_Buffer;

        public DownloadHandlerScript(byte[] preallocatedBuffer)
        {
            m_Buffer = preallocatedBuffer;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal Task m_Task;

        public override bool isDone
        {
            get { return m_Task != null && m_Task.IsCompleted; }
        }
    }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();
        readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
        readonly string m_Url;

        UnityWebRequest(string url)
        {
            m_Url = url;
        }

        public DownloadHandler downloadHandler { get; set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }

        public bool isError
        {
            get { return error != null; }
        }

        public float downloadProgress
        {
            get { return downloadHandler != null ? downloadHandler.Progress() : 0f; }
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri);
        }

        public UnityWebRequestAsyncOperation Send()
        {
            UnityWebRequestAsyncOperation op = new UnityWebRequestAsyncOperation();
            // Run works on a thread-pool thread, so the download handler's ReceiveData and
            // CompleteContent are called off the main thread here, while Unity calls a
            // DownloadHandlerScript's callbacks on the main thread.
            op.m_Task = Task.Run(() => Run());
            return op;
        }

        public void Abort()
        {
            m_Cancel.Cancel();
        }

        public void Dispose()
        {
            m_Cancel.Dispose();
        }

        void Run()
        {
            try
            {
                Uri uri;
                Stream body;
                if (!Uri.TryCreate(m_Url, UriKind.Absolute, out uri) || uri.IsFile)
                {
                    body = File.OpenRead(uri != null ? uri.LocalPath : m_Url);
                    responseCode = 200;
                }
                else
                {
                    HttpResponseMessage response = s_Client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, m_Cancel.Token).Result;
                    responseCode = (int)response.StatusCode;
                    if (!response.IsSuccessStatusCode)
                    {
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                        return;
                    }
                    body = response.Content.ReadAsStreamAsync().Result;
                }
                using (body)
                {
                    DownloadHandlerScript script = downloadHandler as DownloadHandlerScript;
                    byte[] buffer = script != null && script.m_Buffer != null ? script.m_Buffer : new byte[64 * 1024];
                    int n;
                    while ((n = body.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        m_Cancel.Token.ThrowIfCancellationRequested();
                        if (downloadHandler != null && !downloadHandler.Receive(buffer, n))
                            break;
                    }
                }
                if (downloadHandler != null)
                    downloadHandler.Complete();
            }
            catch (Exception e)
            {
                error = m_Cancel.IsCancellationRequested ? "Request aborted" : (e.InnerException ?? e).Message;
            }
        }
    }
}
