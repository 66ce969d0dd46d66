// Stand-in for Unity's UnityEngine.WWW and WWWForm (the engine is not on this machine): the request runs on
// System.Net.Http; file:// and plain paths are read from disk at the start of the next frame. A coroutine waits
// on it until isDone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// The encoding e is ignored in this stub, whereas Unity encodes the value with it.
        /// </summary>
        public void AddField(string fieldName, string value, Encoding e = null)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();
        readonly Task m_Task;
        readonly AsyncOperation m_FileRead;
        byte[] m_Bytes = new byte[0];
        string m_Error;
        AssetBundle m_Bundle;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            Uri uri;
            // "file:///" put before an absolute path makes four slashes: Unity reads that path.
            if (Uri.TryCreate(url.Replace("file:////", "file:///"), UriKind.Absolute, out uri) && !uri.IsFile)
            {
                m_Task = Task.Run(() => Fetch(uri, form));
                return;
            }
            m_FileRead = new AsyncOperation();
            PlayerLoop.Defer(m_FileRead, () => Read(uri != null ? uri.LocalPath : url));
        }

        public string url { get; private set; }

        public bool isDone
        {
            get { return m_Task != null ? m_Task.IsCompleted : m_FileRead.isDone; }
        }

        /// <summary>
        /// Only 0 or 1 in this stub; Unity reports fractions while a download is under way.
        /// </summary>
        public float progress
        {
            get { return isDone ? 1f : 0f; }
        }

        public string error
        {
            get { return isDone ? m_Error : null; }
        }

        public byte[] bytes
        {
            get { return isDone ? m_Bytes : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_Bundle == null && isDone && m_Error == null)
                    m_Bundle = AssetBundle.FromBytes(m_Bytes, Path.GetFileName(url.Split('?')[0]));
                return m_Bundle;
            }
        }

        public override bool keepWaiting
        {
            get { return !isDone; }
        }

        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s);
        }

        /// <summary>
        /// Does nothing in this stub, whereas Unity's Dispose aborts an unfinished request and
        /// frees its data.
        /// </summary>
        public void Dispose()
        {
        }

        void Read(string path)
        {
            if (File.Exists(path))
                m_Bytes = File.ReadAllBytes(path);
            else
                m_Error = "Couldn't open file " + path;
        }

        void Fetch(Uri uri, WWWForm form)
        {
            try
            {
                HttpResponseMessage response = form == null ? s_Client.GetAsync(uri).Result
                    : s_Client.PostAsync(uri, new FormUrlEncodedContent(form.m_Fields)).Result;
                m_Bytes = response.Content.ReadAsByteArrayAsync().Result;
                if (!response.IsSuccessStatusCode)
                    m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                m_Error = (e.InnerException ?? e).Message;
            }
        }
    }
}
