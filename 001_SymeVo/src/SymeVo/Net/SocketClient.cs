/*
 * Asynchronous TCP client built on SocketAsyncEventArgs that reports everything through five
 * events. Connect or ReConnect opens a socket and starts a connect. A successful connect records
 * the local address and begins a receive loop: PostReceive borrows a buffer slice from a
 * BufferManager, and ProcessReceive copies the bytes out, frees the slice, raises the receive
 * event and posts the next receive. Send issues one asynchronous send per call. Results carry a
 * SocketException whose code 0 means success, and a closed or failed receive is reported through
 * the connect event with code 10058.
 */
using PelnoLor.Net;
using System;
using System.Net;
using System.Net.Sockets;

namespace SymeVo.Net
{
	// Represents a connection to a TCP server.
	internal sealed class SocketClient : IDisposable {
		public event EventHandler<SocketEventArgs> OnConnectEvent;
		
		public event EventHandler<SocketEventArgs> OnCloseEvent;
		
		public event EventHandler<SocketEventArgs> OnSendEvent;
		
		public event EventHandler<SocketEventArgs> OnReceiveEvent ;

		public event EventHandler<SocketEventArgs> OnErrorEvent;

		private Socket m_clientSocket;
		private SocketAsyncEventArgs connectEventArgs = null;
		private IPEndPoint m_hostEndPoint;
        /// <summary>
        /// Serialized local endpoint captured on connect; IPString reads the address bytes from it.
        /// </summary>
        private SocketAddress m_adress;

		private BufferManager m_bufferMgr;

		internal SocketClient(int bufferSize, int buffCount = 200)
		{
			// The manager gets bufferSize * buffCount bytes in total and a per-buffer size of
			// bufferSize; for example, 4096 with the default 200 gives 819200 bytes.
			m_bufferMgr = new BufferManager(bufferSize * buffCount, bufferSize);
			m_bufferMgr.InitBuffer();
		}

		// 远程端口
		public IPEndPoint EndPoint
		{
			get { return m_hostEndPoint; }
		}

		// 是否已连接
		public bool Connected {
			get { return m_clientSocket != null && m_clientSocket.Connected; }
		}
		
		/// <summary>
		/// 返回内部 socket 对象
		/// </summary>
		public Socket InternalSocket {
			get { return m_clientSocket; }
		}

        /// <summary>
        /// 获取玩家的ipstr
        /// </summary>
        public string IPString {
            get {
                if (m_clientSocket == null || m_adress == null)
                    return string.Empty;

                string ipStr = string.Empty;
                if (m_adress.Size >= 8) {
                    byte ipbyte = m_adress[4];
                    ipStr = ipbyte.ToString();
                    for (int i = 5; i < 8; ++i) {
                        ipStr += "." + m_adress[i];
                    }
                }
                return ipStr;
            }
        }
		#region 方法

		/// <summary>
		/// 触发连接事件
		/// </summary>
		private void FireConnectEvent(SocketEventArgs e)
		{
			if (OnConnectEvent != null) {
				OnConnectEvent(this, e);
			}
		}

		/// <summary>
		/// 触发关闭事件
		/// </summary>
		private void FireCloseEvent(SocketEventArgs e)
		{
			if (OnCloseEvent != null) {
				OnCloseEvent(this, e);
			}
		}

		/// <summary>
		/// 触发连接发送消息事件
		/// </summary>
		private void FireSendEvent(SocketEventArgs e) {
			if (OnSendEvent != null) {
				OnSendEvent(this, e);
			}
		}

		/// <summary>
		/// 触发客户端收到消息事件
		/// </summary>
		private void FireReceiveEvent(SocketEventArgs e) {
			if (OnReceiveEvent != null) {
				OnReceiveEvent(this, e);
			}
		}

		/// <summary>
		/// 触发连接错误事件
		/// </summary>
		private void FireErrorEvent(SocketException ex) {
			if (OnErrorEvent != null) {
				SocketEventArgs erreArgs = new SocketEventArgs();
				erreArgs.Error = ex;
				OnErrorEvent(this, erreArgs);
			}
		}
		#endregion

		#region 连接、重连、发送消息、断开
		/// <summary>
		/// 连接到服务器
		/// </summary>
		internal void Connect(string hostName, int port)
		{
			try
			{
				// Locking on the instance makes Connect, ReConnect, Disconnect and PostReceive
				// wait for each other while they replace or use the socket.
				lock (this) {
					// The previous socket, kept as the token of the last connect args, is closed
					// before a new one replaces it.
					if (connectEventArgs != null) {
						Socket oldm_clientSocket = (Socket)connectEventArgs.UserToken;
						if (oldm_clientSocket != null) {
							oldm_clientSocket.Close();
						}
					}

					// The socket is created for IPv4 with Nagle disabled and a 10-second send
					// timeout.
					m_clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

					m_clientSocket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);
					m_clientSocket.SendTimeout = 10000;

					Debugger.Log(string.Format("login to {0}:{1}", hostName, port));
					IPAddress hostIPAddress = new IPAddress(0);
					// A literal address is used as is; otherwise the host is resolved and the last
					// address in the list is taken.
					if (!IPAddress.TryParse(hostName, out hostIPAddress)) {
						IPHostEntry hostInfo = Dns.GetHostEntry(hostName);
						IPAddress[] ipAddr = hostInfo.AddressList;
						hostIPAddress = ipAddr[ipAddr.Length - 1];
					}
					m_hostEndPoint = new IPEndPoint(hostIPAddress, port);

					connectEventArgs = new SocketAsyncEventArgs();
					connectEventArgs.UserToken = m_clientSocket;
					connectEventArgs.RemoteEndPoint = m_hostEndPoint;
					connectEventArgs.Completed += OnConnect;


					// ConnectAsync returns false when it finished synchronously; Completed then
					// does not fire, so OnConnect is called directly.
					if (!m_clientSocket.ConnectAsync(connectEventArgs)) {
						OnConnect(m_clientSocket, connectEventArgs);
					}

				}
			}
			catch (SocketException ex)
			{
				Debugger.Log("mylog:" + ex.ToString());
				SocketEventArgs connectArgs = new SocketEventArgs();
				// Setup failures, such as a failed DNS lookup, reach the connect event with the
				// same error code instead of being thrown.
				connectArgs.Error = new SocketException(ex.ErrorCode);
				FireConnectEvent(connectArgs);
			}
		}
		
		/// <summary>
		/// 连接到服务器
		/// </summary>
		internal void ReConnect()
		{
			lock (this) {
				if (connectEventArgs != null) {
					Socket oldm_clientSocket = (Socket)connectEventArgs.UserToken;
					if (oldm_clientSocket != null) {
						oldm_clientSocket.Close();
					}
				}

				// Needs a prior Connect: the endpoint resolved there is reused, and the socket
				// takes its address family.
				m_clientSocket = new Socket(m_hostEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				m_clientSocket.SendTimeout = 10000;
				Debugger.Log("reconnect to " + m_hostEndPoint);

				connectEventArgs = new SocketAsyncEventArgs();
				connectEventArgs.UserToken = m_clientSocket;
				connectEventArgs.RemoteEndPoint = m_hostEndPoint;
				connectEventArgs.Completed += OnConnect;

				if (!m_clientSocket.ConnectAsync(connectEventArgs)) {
					OnConnect(m_clientSocket, connectEventArgs);
				}

				 
			}
		}

		/// <summary>
		/// 将字节数据发送到服务端
		/// </summary>
		internal void Send(byte[] buf)
		{
			// Each send gets its own event args with the caller's array as its buffer, so the
			// array must stay unchanged until the send completes.
			var sendArgs = new SocketAsyncEventArgs();
			sendArgs.UserToken = m_clientSocket;

			sendArgs.SetBuffer(buf, 0, buf.Length);

			sendArgs.Completed += IOCompleted;


			if (!m_clientSocket.SendAsync(sendArgs)) {
				IOCompleted(m_clientSocket, sendArgs);
			}

		}

		/// <summary>
		/// 断开服务器连接
		/// </summary>
		internal void Disconnect()
		{
			lock (this)
			{
				if (m_clientSocket != null)
				{
					m_clientSocket.Close();
					// Clearing connectEventArgs keeps a later Connect from closing this socket
					// again.
					connectEventArgs = null;
					SocketEventArgs closeArgs = new SocketEventArgs();
					// Code 0 marks a requested close rather than a failure.
					closeArgs.Error = new SocketException(0);
					FireCloseEvent(closeArgs);
				}
			}
		}
		#endregion

		#region 网络通信

		/// <summary>
		/// 连接服务器回调
		/// </summary>
		private void OnConnect(object sender, SocketAsyncEventArgs e) {
			SocketError ec = e.SocketError;

            if (ec != SocketError.Success) {
                SocketEventArgs conenctArgs = new SocketEventArgs();
                conenctArgs.Error = new SocketException((int)ec);
                FireConnectEvent(conenctArgs);
                return;
            }

            // LocalEndPoint is serialized here, so IPString shows this side's address of the
            // connection.
            m_adress = m_clientSocket.LocalEndPoint.Serialize();
            SocketEventArgs ConfirmConnectArgs = new SocketEventArgs();
			ConfirmConnectArgs.Error = new SocketException(0);
			FireConnectEvent(ConfirmConnectArgs);
			// Receiving starts only after the connect handlers have returned.
			PostReceive();
		}

		/// <summary>
		/// 从客户端套接字接收数据
		/// </summary>
		private void PostReceive()
		{
			var receiveArgs = new SocketAsyncEventArgs();
			receiveArgs.UserToken = m_clientSocket;

			// When the pool has no free slice, an error event is raised and the connection is
			// closed instead of receiving.
			if (!m_bufferMgr.SetBuffer(receiveArgs)) {
				FireErrorEvent(new SocketException((int)SocketError.NoBufferSpaceAvailable));
				Disconnect();
				return;
			}

			receiveArgs.Completed += IOCompleted;

			lock (this) {
				// A synchronous completion is processed at once on this thread, and ProcessReceive
				// then posts the next receive from there.
				if (!m_clientSocket.ReceiveAsync(receiveArgs)) {
					IOCompleted(m_clientSocket, receiveArgs);
				}
			}

		}

		/// <summary>
		/// 网络通信 IO 完成回调 (发送、接受)
		/// </summary>
		private void IOCompleted(object sender, SocketAsyncEventArgs e) {
			// Receive and send completions share this handler; any other operation calls the Lua
			// function SendFailTips on UIPnlDialog.
			switch (e.LastOperation) {
				case SocketAsyncOperation.Receive:
					ProcessReceive(e);
					break;
				case SocketAsyncOperation.Send:
					ProcessSend(e);
					break;
				default:
					LuaScriptMgr.Instance.CallLuaFunction("UIPnlDialog", "SendFailTips");
					break;
			}
		}

		/// <summary>
		/// 发送数据后处理 End the send 
		/// </summary>
		private void ProcessSend(SocketAsyncEventArgs e) {
			m_bufferMgr.FreeBuffer(e);
			if (e.SocketError == SocketError.Success)
			{
				SocketEventArgs sendArgs = new SocketEventArgs();
				sendArgs.Error = new SocketException(0);
				FireSendEvent(sendArgs);
			}
			else {
				// A failed send shows the SendFailTips dialog through Lua, then closes the socket
				// and raises the error event.
				LuaScriptMgr.Instance.CallLuaFunction("UIPnlDialog", "SendFailTips");
				ProcessError(e);
			}
		}


		/// <summary>
		/// 接收客户端数据后处理 The server has read some data. 
		/// </summary>
		private void ProcessReceive(SocketAsyncEventArgs e) {
			// A successful receive of zero bytes means the server closed the connection, so it
			// takes the else branch.
			if (e.SocketError == SocketError.Success && e.BytesTransferred > 0) {
				SocketEventArgs receiveArgs = new SocketEventArgs();
				receiveArgs.Error = new SocketException(0);

				// The bytes are copied out before the slice is freed, so handlers own their array
				// while the slice is reused by later receives.
				byte[] data = new byte[e.BytesTransferred];
				Array.Copy(e.Buffer, e.Offset, data, 0, e.BytesTransferred);
				receiveArgs.Data = data;
				m_bufferMgr.FreeBuffer(e);
				FireReceiveEvent(receiveArgs);
				
				PostReceive();
			}
			else {
				m_bufferMgr.FreeBuffer(e);
				// Errors and remote closes both end here: the socket is shut down, then the
				// connect event reports 10058, so connect handlers must check the code to tell
				// this apart from a new connection.
				ProcessError(e);

				SocketEventArgs closeArgs = new SocketEventArgs();
				// 10058,<SocketException>:A request to send or receive data was disallowed because the socket had already been shut down in that direction with a previous Shutdown p invoke
				closeArgs.Error = new SocketException(10058);
				FireConnectEvent(closeArgs);
			}
		}

		
		/// <summary>
		/// 断开连接并触发错误异常
		/// </summary>
		/// <param name="e"></param>
		private void ProcessError(SocketAsyncEventArgs e) {
			Socket socket = e.UserToken as Socket;
			// Only a socket that is still connected is shut down and closed, and only then is the
			// error event raised.
			if (socket.Connected) {
				try {
					socket.Shutdown(SocketShutdown.Both);
				}
				catch (Exception) {
					// throws if client process has already closed
				}
				finally {
					if (socket.Connected) {
						socket.Close();
					}
				}
				FireErrorEvent(new SocketException((int)e.SocketError));
			}
		}
		#endregion

		/// <summary>
		/// Closes the socket only when it is connected.
		/// </summary>
		public void Dispose() {
			if (m_clientSocket != null && m_clientSocket.Connected) {
				m_clientSocket.Close();
			}
		}
	}
}
