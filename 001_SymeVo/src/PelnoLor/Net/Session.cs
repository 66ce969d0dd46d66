/*
 * Moves network events off the worker threads. Connect results, disconnects and data packets from
 * NetClient are put into a NetMsgQueue as NetworkPacket objects. DispatchMessage, called by the
 * owner, later takes them out and raises OnConnected, OnDisconnect or OnProcessMsg on the calling
 * thread. Non-data events borrow a packet from the shared NetworkPacketPool as a carrier, and each
 * dispatched packet is returned to that pool afterwards. The client uses a 4-byte message head,
 * and Connect may be called once per Session.
 */
using System;
using System.Net.Sockets;
using SymeVo;
using SymeVo.Net;
using UnityEngine;
namespace PelnoLor.Net
{
    public class Session : DisposableObject 
    {
        // 连接建立成功或者失败
        public Action<NetError> OnConnected;

        // 连接丢失
        public Action<NetError> OnDisconnect;

        // 收到一个完整消息包
        public Action<NetworkPacket> OnProcessMsg;

        // 网络通讯类
        private NetClient m_netClient;

        // message queue
        NetMsgQueue m_msgQueue = new NetMsgQueue();

        public Session()
        {
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        public void Connect(string ip, int portStr)
        {
            // A second Connect throws even if the first one failed.
            if (m_netClient != null)
            {
                throw new InvalidOperationException();
            }
                
            m_netClient = new NetClient(4, OnConnect, OnReceive, OnConnectionDisconnect);
            m_netClient.Connect(ip, portStr);   
        }

        /// <summary>
        /// 玩家连接成功后的回调
        /// </summary>
        /// <param name="ex">Ex.</param>
        private void OnConnect(System.Exception ex)
        {
            NetError err = null;
            if(ex != null)
            {
                var sockEx = ex as SocketException;
                // The socket error code is kept when the failure is a SocketException, otherwise 0
                // is used; on success err stays null, so OnConnected(null) means connected.
                err = new NetError(sockEx != null ? sockEx.ErrorCode : 0, ex.ToString());
            }
            // Connect results and disconnects also clear the time-slice frame lock when a
            // TimeSliceManager instance exists.
            TimeSliceUnLockFrame();
            AddMsg(NetMsgType.MsgType_Connected, err);
        }

        private void OnConnectionDisconnect(System.Exception ex)
        {
            TimeSliceUnLockFrame();
            // Each loss is reported as code 0 with the text "disconnect"; the exception argument
            // is not used.
            AddMsg(NetMsgType.MsgType_Error, new NetError(0, "disconnect"));
        }

        private void TimeSliceUnLockFrame()
        {
            if (TimeSliceManager.Instance) {
                TimeSliceManager.Instance.IsLockFrame = false;
            }
        }
        /// <summary>
        /// 玩家受到服务器数据的回调函数
        /// </summary>
        /// <param name="packet">Packet.</param>
        private void OnReceive(NetworkPacket packet)
        {
            NetError err = null;
            // A positive ErrorCode becomes a NetError with an empty message; zero or below leaves
            // Error null.
            if (packet.ErrorCode > 0)
                err = new NetError(packet.ErrorCode, string.Empty);

            AddMsg(NetMsgType.MsgType_Data, packet, err);
        }

        public void Send(uint opcode, byte[] data)
        {
            if (m_netClient != null)
            {
                m_netClient.Send(opcode, data);
            }
        }

        /// <summary>
        /// add the network message to the queue 
        /// 添加网络数据，在帧中进行处理
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="error">Error.</param>
        private void AddMsg(NetMsgType type, NetError error)
        {
            // A pooled packet carries status-only events so they reach DispatchMessage through the
            // same queue as data.
            var packet = Singleton<NetworkPacketPool>.Instance.GetOneNetworkPacket();
            packet.Type = type;
            packet.Error = error;
            m_msgQueue.Put(packet);
        }

        private void AddMsg(NetMsgType type, NetworkPacket packet, NetError error)
        {
            if (packet == null)
                throw new ArgumentNullException();

            packet.Type = type;
            packet.Error = error;
            m_msgQueue.Put(packet);
        }

        /// <summary>
        /// 处理从服务器接收到的信息
        /// </summary>
        public void DispatchMessage()
        {
            // Stops when the queue is empty or NetworkManager reports a time-out; remaining
            // messages stay queued for the next call.
            while (!m_msgQueue.Empty() && !NetworkManager.Instance.TimeOut)
            {
                var msg = m_msgQueue.Get();
                if (msg != null)
                {
                    switch (msg.Type)
                    {
                        // 建立连接成功后的回调
                        case NetMsgType.MsgType_Connected:
                            if (OnConnected != null)
                                OnConnected(msg.Error);
                            break;
                        // 连接丢失
                        case NetMsgType.MsgType_Error:
                            if (OnDisconnect != null)
                                OnDisconnect(msg.Error);
                            break;
                        // 数据回调 
                        case NetMsgType.MsgType_Data:
                            if (OnProcessMsg != null)
                                OnProcessMsg(msg);
                            break;
                        default:
                            // An unknown type throws before the packet is recycled.
                            throw new InvalidOperationException();
                    }
                    // The packet goes back to the pool after its handler returns, so handlers must
                    // not keep a reference to it.
                    Singleton<NetworkPacketPool>.Instance.Recycle(msg);
                }
                else
                    throw new InvalidProgramException();
            }
        }

        protected override void DisposeUnmanaged()
        {
            SafeDispose(ref m_netClient);
        }

		/// <summary>
		/// 清除接受到的网络数据
		/// </summary>
		public void ClearAllMsg() {
			// Pending packets are returned to the pool before the queue is cleared.
			while (!m_msgQueue.Empty()) {
				var msg = m_msgQueue.Get();
				Singleton<NetworkPacketPool>.Instance.Recycle(msg);
			}
			m_msgQueue.Clear();
		}

        public bool IsConnect
        {
            get
            {
                return m_netClient != null && m_netClient.IsConnect; 
            }
        }

        /// <summary>
        /// The long byte counters are widened to double.
        /// </summary>
        public double SendBytes
        {
            get
            {
                return m_netClient != null ? m_netClient.SendBytes : 0;
            }
        }

        public double ReceiveBytes
        {
            get
            {
                return m_netClient != null ? m_netClient.ReceiveBytes : 0;
            }
        } 
    }
}
