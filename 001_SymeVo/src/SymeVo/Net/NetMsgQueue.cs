using System.Collections.Generic;

namespace SymeVo.Net
{
    /// <summary>
    /// First-in first-out queue of network messages, put by the socket threads and taken by the main
    /// thread. Get returns null when the queue is empty.
    /// </summary>
    public class NetMsgQueue
    {
        readonly Queue<NetworkPacket> m_queue = new Queue<NetworkPacket>();

        public void Put(NetworkPacket packet)
        {
            lock (m_queue)
            {
                m_queue.Enqueue(packet);
            }
        }

        public NetworkPacket Get()
        {
            lock (m_queue)
            {
                return m_queue.Count > 0 ? m_queue.Dequeue() : null;
            }
        }

        public bool Empty()
        {
            lock (m_queue)
            {
                return m_queue.Count == 0;
            }
        }

        public void Clear()
        {
            lock (m_queue)
            {
                m_queue.Clear();
            }
        }
    }
}
