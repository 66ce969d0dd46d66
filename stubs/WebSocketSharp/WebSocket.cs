// Stand-in for websocket-sharp's WebSocket (the WebSocketSharp-netstandard package lacks members that the game's
// wraps call: AddHeaders, SendAsync without a callback or with a plain Action, ServerCertificateValidationCallback):
// a client that hands on to System.Net.WebSockets.ClientWebSocket. As in websocket-sharp, Connect, Send and Close
// wait and their Async forms don't (sends keep their order), OnOpen comes on the connecting thread, OnMessage,
// OnError and OnClose on the receiving thread, and Send on a connection that is not open throws. Ping answers
// whether the connection is open (System.Net.WebSockets sends no ping on demand); Extensions and Protocol are what
// the server's handshake answered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

namespace WebSocketSharp
{
    public class WebSocket
    {
        readonly string[] m_Protocols;
        readonly List<KeyValuePair<string, string>> m_Headers = new List<KeyValuePair<string, string>>();
        readonly List<Net.Cookie> m_Cookies = new List<Net.Cookie>();
        readonly object m_SendLock = new object();
        readonly object m_StateLock = new object();
        Task m_Sends = Task.CompletedTask;
        ClientWebSocket m_Socket;
        Thread m_Receiver;
        WebSocketState m_State = WebSocketState.Connecting;

        public event EventHandler<CloseEventArgs> OnClose;
        public event EventHandler<ErrorEventArgs> OnError;
        public event EventHandler<MessageEventArgs> OnMessage;
        public event EventHandler OnOpen;

        public WebSocket(string url, params string[] protocols)
        {
            Url = new Uri(url);
            if (Url.Scheme != "ws" && Url.Scheme != "wss")
                throw new ArgumentException("The scheme part is not 'ws' or 'wss'.", "url");
            // Protocols are kept as given, whereas websocket-sharp's constructor throws
            // ArgumentException for an invalid or duplicate protocol.
            m_Protocols = protocols ?? new string[0];
            Log = new Logger();
            Compression = CompressionMethod.None;
            Extensions = Protocol = string.Empty;
        }

        public CompressionMethod Compression { get; set; }

        public IEnumerable<Net.Cookie> Cookies
        {
            get { return m_Cookies; }
        }

        public Net.NetworkCredential Credentials { get; private set; }

        public string Extensions { get; private set; }

        public bool IsAlive
        {
            get { return Ping(); }
        }

        public bool IsSecure
        {
            get { return Url.Scheme == "wss"; }
        }

        public Logger Log { get; private set; }

        public string Origin { get; set; }

        public string Protocol { get; private set; }

        public WebSocketState ReadyState
        {
            get { return m_State; }
        }

        public RemoteCertificateValidationCallback ServerCertificateValidationCallback { get; set; }

        public Uri Url { get; private set; }

        public void AddHeaders(string name, string value)
        {
            m_Headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public void SetCookie(Net.Cookie cookie)
        {
            m_Cookies.Add(cookie);
        }

        public void SetCredentials(string username, string password, bool preAuth)
        {
            // Only whether username is null counts here, and password and preAuth are ignored,
            // whereas websocket-sharp keeps all three to authenticate during the handshake.
            Credentials = username == null ? null : new Net.NetworkCredential();
        }

        public void Connect()
        {
            if (m_State == WebSocketState.Open || m_State == WebSocketState.Closing)
            {
                Log.Error("The connection has already been established.");
                return;
            }
            ClientWebSocket socket = new ClientWebSocket();
            foreach (string protocol in m_Protocols)
                socket.Options.AddSubProtocol(protocol);
            foreach (KeyValuePair<string, string> header in m_Headers)
                socket.Options.SetRequestHeader(header.Key, header.Value);
            if (Origin != null)
                socket.Options.SetRequestHeader("Origin", Origin);
            if (ServerCertificateValidationCallback != null)
                socket.Options.RemoteCertificateValidationCallback = ServerCertificateValidationCallback;
            if (Compression == CompressionMethod.Deflate)
                socket.Options.DangerousDeflateOptions = new WebSocketDeflateOptions();
            socket.Options.CollectHttpResponseDetails = true;
            try
            {
                socket.ConnectAsync(Url, CancellationToken.None).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                m_State = WebSocketState.Closed;
                Log.Fatal(e.Message);
                Raise(OnError, new ErrorEventArgs());
                Raise(OnClose, new CloseEventArgs());
                return;
            }
            IEnumerable<string> extensions = null;
            if (socket.HttpResponseHeaders != null)
                socket.HttpResponseHeaders.TryGetValue("Sec-WebSocket-Extensions", out extensions);
            Extensions = extensions == null ? string.Empty : string.Join(", ", extensions);
            Protocol = socket.SubProtocol ?? string.Empty;
            m_Socket = socket;
            m_State = WebSocketState.Open;
            Raise(OnOpen == null ? null : new EventHandler<EventArgs>(OnOpen), EventArgs.Empty);
            m_Receiver = new Thread(Receive) { IsBackground = true, Name = "WebSocket " + Url };
            m_Receiver.Start();
        }

        public void ConnectAsync()
        {
            ThreadPool.QueueUserWorkItem(_ => Connect());
        }

        void Receive()
        {
            ClientWebSocket socket = m_Socket;
            byte[] buffer = new byte[8192];
            MemoryStream message = new MemoryStream();
            try
            {
                while (true)
                {
                    WebSocketReceiveResult r = socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None)
                        .GetAwaiter().GetResult();
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        WebSocketCloseStatus status = r.CloseStatus ?? WebSocketCloseStatus.Empty;
                        if (socket.State == System.Net.WebSockets.WebSocketState.CloseReceived)
                        {
                            lock (m_SendLock)
                                socket.CloseOutputAsync(status, r.CloseStatusDescription, CancellationToken.None).Wait();
                        }
                        Closed();
                        return;
                    }
                    message.Write(buffer, 0, r.Count);
                    if (r.EndOfMessage)
                    {
                        Opcode type = r.MessageType == WebSocketMessageType.Text ? Opcode.Text : Opcode.Binary;
                        byte[] data = message.ToArray();
                        message.SetLength(0);
                        Raise(OnMessage, new MessageEventArgs(type, data));
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                Raise(OnError, new ErrorEventArgs());
                Closed();
            }
        }

        void Closed()
        {
            lock (m_StateLock)
            {
                if (m_State == WebSocketState.Closed)
                    return;
                m_State = WebSocketState.Closed;
            }
            m_Socket.Dispose();
            Raise(OnClose, new CloseEventArgs());
        }

        void Raise<T>(EventHandler<T> handler, T e)
        {
            try
            {
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }

        public void Close()
        {
            Close((ushort)CloseStatusCode.NoStatus, string.Empty);
        }

        public void Close(CloseStatusCode code)
        {
            Close((ushort)code, string.Empty);
        }

        public void Close(ushort code)
        {
            Close(code, string.Empty);
        }

        public void Close(CloseStatusCode code, string reason)
        {
            Close((ushort)code, reason);
        }

        // Sends the close frame and waits (5 s at most) for the server's, which the receiving thread reports.
        public void Close(ushort code, string reason)
        {
            lock (m_StateLock)
            {
                if (m_State != WebSocketState.Open)
                {
                    if (m_State == WebSocketState.Connecting)
                        m_State = WebSocketState.Closed;
                    Log.Info("The connection is not open.");
                    return;
                }
                m_State = WebSocketState.Closing;
            }
            try
            {
                // Code and reason are passed on unchecked, whereas websocket-sharp refuses a code
                // outside 1000–4999 or a reason longer than 123 bytes.
                WebSocketCloseStatus status = code == (ushort)CloseStatusCode.NoStatus ? WebSocketCloseStatus.Empty : (WebSocketCloseStatus)code;
                lock (m_SendLock)
                    m_Socket.CloseOutputAsync(status, status == WebSocketCloseStatus.Empty ? null : reason, CancellationToken.None).Wait();
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
            }
            if (!m_Receiver.Join(5000))
            {
                m_Socket.Abort();
                m_Receiver.Join();
            }
        }

        public void CloseAsync()
        {
            ThreadPool.QueueUserWorkItem(_ => Close());
        }

        public void CloseAsync(CloseStatusCode code)
        {
            ThreadPool.QueueUserWorkItem(_ => Close(code));
        }

        public void CloseAsync(ushort code)
        {
            ThreadPool.QueueUserWorkItem(_ => Close(code));
        }

        public void CloseAsync(CloseStatusCode code, string reason)
        {
            ThreadPool.QueueUserWorkItem(_ => Close(code, reason));
        }

        public void CloseAsync(ushort code, string reason)
        {
            ThreadPool.QueueUserWorkItem(_ => Close(code, reason));
        }

        public bool Ping()
        {
            return m_State == WebSocketState.Open;
        }

        /// <summary>
        /// The message is ignored, whereas websocket-sharp sends it as the ping frame's payload.
        /// </summary>
        public bool Ping(string message)
        {
            return Ping();
        }

        void CheckOpen()
        {
            if (m_State != WebSocketState.Open)
                throw new InvalidOperationException("The current state of the connection is not Open.");
        }

        bool Send(Opcode type, byte[] data)
        {
            try
            {
                WebSocketMessageType messageType = type == Opcode.Text ? WebSocketMessageType.Text : WebSocketMessageType.Binary;
                lock (m_SendLock)
                    m_Socket.SendAsync(new ArraySegment<byte>(data), messageType, true, CancellationToken.None).Wait();
                return true;
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                Raise(OnError, new ErrorEventArgs());
                return false;
            }
        }

        public void Send(string data)
        {
            CheckOpen();
            Send(Opcode.Text, System.Text.Encoding.UTF8.GetBytes(data));
        }

        public void Send(byte[] data)
        {
            CheckOpen();
            Send(Opcode.Binary, data);
        }

        public void Send(FileInfo fileInfo)
        {
            CheckOpen();
            Send(Opcode.Binary, File.ReadAllBytes(fileInfo.FullName));
        }

        // After the sends queued before it; completed gets whether it went out.
        void Queue(Opcode type, Func<byte[]> data, Action<bool> completed)
        {
            CheckOpen();
            lock (m_StateLock)
            {
                m_Sends = m_Sends.ContinueWith(_ =>
                {
                    bool sent = Send(type, data());
                    if (completed != null)
                        completed(sent);
                });
            }
        }

        public void SendAsync(string data)
        {
            SendAsync(data, (Action<bool>)null);
        }

        public void SendAsync(byte[] data)
        {
            SendAsync(data, (Action<bool>)null);
        }

        public void SendAsync(string data, Action completed)
        {
            SendAsync(data, sent => { if (completed != null) completed(); });
        }

        public void SendAsync(byte[] data, Action completed)
        {
            SendAsync(data, sent => { if (completed != null) completed(); });
        }

        public void SendAsync(string data, Action<bool> completed)
        {
            Queue(Opcode.Text, () => System.Text.Encoding.UTF8.GetBytes(data), completed);
        }

        public void SendAsync(byte[] data, Action<bool> completed)
        {
            Queue(Opcode.Binary, () => data, completed);
        }

        public void SendAsync(FileInfo fileInfo, Action<bool> completed)
        {
            Queue(Opcode.Binary, () => File.ReadAllBytes(fileInfo.FullName), completed);
        }

        // Sends the next length bytes of the stream (fewer when it ends first).
        public void SendAsync(Stream stream, int length, Action<bool> completed)
        {
            Queue(Opcode.Binary, () =>
            {
                byte[] data = new byte[length];
                int read = 0, n;
                while (read < length && (n = stream.Read(data, read, length - read)) > 0)
                    read += n;
                Array.Resize(ref data, read);
                return data;
            }, completed);
        }
    }
}
