/*
 * Wraps a connected TcpClient in two thread-pool workers. One blocks reading into a shared
 * 8192-byte buffer and hands each chunk to the receive callback. The other drains a blocking queue
 * of byte arrays and writes them to the stream. A null queued item is the sender's stop signal:
 * the reader pushes one when it exits, and disposal pushes one too. The two workers share a live
 * counter, and whichever finishes second raises the disconnect callback unless the object was
 * disposed. Connector resolves and opens a TcpClient on its own thread and hands it to a callback,
 * which then owns it.
 */
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System;

namespace PelnoLor.Net
{
    /// <summary>
    /// Thread-safe FIFO where a consumer blocks in Dequeue until Enqueue pulses the monitor; the
    /// inner queue doubles as the lock object.
    /// </summary>
    class BlockQueue<T>
    {

        private readonly Queue<T> queue = new Queue<T>();

        public void Enqueue(T item)
        {
            lock (queue)
            {
                queue.Enqueue(item);
                // Wakes every thread waiting in Dequeue, not just one.
                if (queue.Count >= 1)
                    Monitor.PulseAll(queue);
            }
        }

        public T Dequeue()
        {
            lock (queue)
            {
                // Waits at most once; if the queue is still empty after waking, default(T) is
                // returned instead of waiting again.
                if (queue.Count == 0) Monitor.Wait(queue);
                T item = default(T);
                if (queue.Count != 0)
                    item = queue.Dequeue();

                return item;
            }
        }
    }


    /// <summary>
    /// 连接对象, 直接用于通信, 负责收发数据
    /// </summary>
    public class Connection : DisposableObject
    {
        private TcpClient m_tcpClient;

        private Action<byte[], int> m_onRecieve;
        private Action m_onDisconnect;

        private bool m_closed;

        private BlockQueue<byte[]> m_sendQueue = new BlockQueue<byte[]>();

        /// <summary>
        /// The same array is reused for every read, and the next Read only starts after the
        /// callback returns, so the callback must consume or copy the bytes before returning.
        /// </summary>
        private byte[] m_receiveBuffer = new byte[8192];

        /// <summary>
        /// Each worker decrements this in OnDisconnect, so the disconnect callback can fire only
        /// once, after both have ended.
        /// </summary>
        private int m_aliveThreadCount = 2; // receiveThread, sendThread

        public long SentBytes { get; private set; }
        public long ReceivedBytes { get; private set; }

        public Connection(TcpClient tcpClient, Action<byte[], int> onRecieve, Action onDisconnect)
        {
            m_tcpClient = tcpClient;
            m_tcpClient.NoDelay = true;
            m_onRecieve = onRecieve;
            m_onDisconnect = onDisconnect;

            // Both workers start at once, so callbacks can run before the caller of the
            // constructor has stored this object.
            ThreadPool.QueueUserWorkItem(ReceiveThread);
            ThreadPool.QueueUserWorkItem(SendThread);
        }

        public bool Connected
        {
            get { return m_tcpClient.Connected; }
        }

        private void ReceiveThread(object state)
        {
            var stream = m_tcpClient.GetStream();

            try
            {
                while (!m_closed)
                {
                    // 阻塞方式, client close时, profile显示为cpu占用为0 ?
                    int bytesRead = stream.Read(m_receiveBuffer, 0, m_receiveBuffer.Length);
                    // Read returns 0 once the peer has closed its side; throwing here ends the
                    // loop through the same path as an I/O error.
                    if (bytesRead == 0)
                    {
                        throw new Exception("read 0 bytes from networkStream");
                    }

                    ReceivedBytes += bytesRead;

                    if (m_onRecieve != null)
                    {
                        m_onRecieve(m_receiveBuffer, bytesRead);
                    }
                }
            }
            catch (Exception e)
            {
                Debugger.LogError("receive ex:{0}", e);
            }
            finally
            {
                stream.Close();
                // Queueing null releases the send worker if it is blocked in Dequeue, so it
                // reaches its own OnDisconnect.
                m_sendQueue.Enqueue(null);
                OnDisconnect();
            }
        }

        private void OnDisconnect()
        {
            // Interlocked keeps the count correct when both workers end together. Example: receive
            // ends first (2 to 1, no callback), then send takes the null item (1 to 0, callback
            // unless disposed).
            if (Interlocked.Decrement(ref m_aliveThreadCount) == 0)
            {
                if (m_onDisconnect != null && !m_closed)
                    m_onDisconnect();
            }
        }

        private void SendThread(object state)
        {
            var stream = m_tcpClient.GetStream();
            try
            {
                while (true)
                {
                    byte[] data = m_sendQueue.Dequeue();

                    // Null is the stop marker queued by ReceiveThread or DisposeManaged.
                    if (data != null)
                    {
                        stream.Write(data, 0, data.Length);
                        SentBytes += data.Length;
                    }
                    else
                    {
                        break;
                    }
                }

            }
            catch (Exception e)
            {
                Debugger.LogError("Send ex:{0}", e);
            }
            finally
            {
                stream.Close();
                OnDisconnect();
            }
        }

        public void Send(byte[][] data)
        {
            for (int i = 0; i < data.Length; ++i)
            {
                byte[] d = data[i];
                if (d.Length > 0)
                    m_sendQueue.Enqueue(d);
            }
        }

        /// <summary>
        /// Callbacks are cleared and m_closed set before the client is closed, so workers that fail
        /// afterwards neither call back into the owner nor raise disconnect.
        /// </summary>
        protected override void DisposeManaged()
        {
            m_onRecieve = null;
            m_onDisconnect = null;

            m_closed = true;
            m_sendQueue.Enqueue(null);

            m_tcpClient.Close();

            base.DisposeManaged();
        }
    }

    /// <summary>
    /// 连接器
    /// </summary>
    public class Connector : DisposableObject
    {
        /// <summary>
        /// Bundles the request so it can pass through Thread.Start's single object argument.
        /// </summary>
        private class ConnectParams
        {
            public Action<TcpClient, Exception> OnConnect;

            public string Remote;
            public int Port;
        }

        // 非null, 连接成功; null, 连接失败(包括dispose, 异常等)
        private TcpClient m_tcpClient;

        private Thread m_connectThread;
        
        public Connector(string host, int port, Action<TcpClient, Exception> onConnect)
        {
            // A dedicated thread is used because both the DNS lookup and Connect block.
            m_connectThread = new Thread(DoConnect);

            m_connectThread.Start(new ConnectParams { OnConnect = onConnect, Remote = host, Port = port });
        }

        private void DoConnect(object obj)
        {
            var cp = (ConnectParams)obj;
            Exception ex = null;

            try
            {
                // Disposed is checked before and after the blocking DNS call, so a Connector
                // disposed meanwhile stops before opening a socket.
                if (Disposed) throw new ObjectDisposedException("Connector");

                System.Net.IPAddress address;
                if (!System.Net.IPAddress.TryParse(cp.Remote, out address))
                {
                    // A host name is resolved and the first returned address is used; the client
                    // is created for that address's family.
                    address = System.Net.Dns.GetHostEntry(cp.Remote).AddressList[0];
                }

                if (Disposed) throw new ObjectDisposedException("Connector.CompletedDnsReq");

                m_tcpClient = new TcpClient(address.AddressFamily);
                m_tcpClient.Connect(address, cp.Port);
            }
            catch (Exception e)
            {
                ex = e;
                Debugger.LogError(e);
                // A client created before the failure is disposed here rather than handed to the
                // callback.
                SafeDispose(ref m_tcpClient);
            }
            finally
            {
                // Unless disposed, the callback runs on this worker thread with the exception
                // (null on success). The field is then cleared because the callback now owns the
                // client and DisposeManaged must not close it.
                if (!Disposed)
                {
                    cp.OnConnect(m_tcpClient, ex);
                    m_tcpClient = null;
                }
                else
                {
                    SafeDispose(ref m_tcpClient);
                }
            }
        }

        protected override void DisposeManaged()
        {
            SafeDispose(ref m_tcpClient);

            base.DisposeManaged();
        }

    }
}
