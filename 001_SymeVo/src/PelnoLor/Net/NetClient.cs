/*
 * Joins a Connector and a Connection into one client. Connect starts an asynchronous connect; its
 * callback wraps the socket in a Connection and then reports to the owner with the exception, null
 * on success. Incoming bytes are fed to a NetworkPacketParser and each complete packet is passed
 * up, while outgoing opcode and payload are framed by the same parser. The callbacks run on the
 * network worker threads.
 */
using System;
using SymeVo.Net;
namespace PelnoLor.Net
{
    /// <summary>
    /// 网络客户端
    /// 在NetClient中, 事件的回调会直接调用至NetClient的上层, 这个事件的回调很可能处于一个不可预知的线程中
    /// </summary>
    public class NetClient : DisposableObject
    {
        private Action<Exception> m_onConnect;
        private Action<NetworkPacket> m_onReceive;
        private Action<Exception> m_onDisconnect;

        private NetworkPacketParser m_packParser = new NetworkPacketParser();
        private int m_msgHeadSize;

        // onConnect --> 
        // { (onReceive | send)...} --> onDisconnect

        private Connector m_connector;

        private Connection m_connection;

        /// <summary>
        /// Static reference set to the most recently constructed client.
        /// </summary>
        private static NetClient s_instance;

        public NetClient(int msgHeadSize, Action<Exception> onConnect, Action<NetworkPacket> onReceive, Action<Exception> onDisconnect)
        {
            s_instance = this;
            m_msgHeadSize = msgHeadSize;
            m_onConnect = onConnect;
            m_onReceive = onReceive;
            m_onDisconnect = onDisconnect;
        }

        internal void Connect(string ip, int port)
        {
			m_connector = new Connector(ip, port, OnConnect);
        }

        private void OnConnect(System.Net.Sockets.TcpClient tcpClient, Exception ex)
        {
            if (tcpClient != null)
            {
                // The Connection is stored before the owner is told, so a Send from inside
                // onConnect can reach it.
                m_connection = new Connection(tcpClient, Receive, OnDisconnect);
            }

            m_onConnect(ex);
        }

        private void OnDisconnect()
        {
            // Connection supplies no reason, so the owner receives null here.
            if (m_onDisconnect != null )
                m_onDisconnect(null);
        }

        private void Receive(byte[] data,int length)
        {
            // The whole chunk is fed first, then packets are fetched until FatchPacket returns
            // null, so one read can yield several packets or none.
            m_packParser.ParsePacket(data, 0, length);

            NetworkPacket pkt = null;
            while ((pkt = m_packParser.FatchPacket()) != null)
            {
                m_onReceive(pkt);
            }
        }

        internal void Send(uint opcode, byte[] data)
        {
            // Before a connection exists, or after a failed connect, the data is dropped without
            // error.
            if (m_connection != null)
                m_connection.Send(m_packParser.ToMessageData(opcode,data));
        }

        protected override void DisposeUnmanaged()
        {
            // Callbacks are cleared before the connector and connection are disposed.
            m_onConnect = null;
            m_onReceive = null;
            m_onDisconnect = null;

            SafeDispose(ref m_connector);
            SafeDispose(ref m_connection);

            base.DisposeUnmanaged();
        }


        public bool IsConnect
        {
            get 
            {
                return m_connection != null && m_connection.Connected;
            }
        }


        public long SendBytes
        {
            get
            {
                return m_connection != null ? m_connection.SentBytes : 0;
            }
        }

        public long ReceiveBytes
        {
            get
            {
                return m_connection != null ? m_connection.ReceivedBytes : 0;
            }
        } 
    }


    
}
