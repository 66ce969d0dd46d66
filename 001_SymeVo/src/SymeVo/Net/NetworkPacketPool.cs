using System.Collections.Generic;
using PelnoLor.Net;

namespace SymeVo.Net
{
    /// <summary>
    /// Reuses NetworkPacket objects (Singleton&lt;NetworkPacketPool&gt;). The receive and connect threads
    /// take packets and the main thread recycles them, so both take the lock. A recycled packet's body
    /// goes back to the parser's buffer cache.
    /// </summary>
    public class NetworkPacketPool
    {
        readonly Stack<NetworkPacket> m_free = new Stack<NetworkPacket>();

        public NetworkPacket GetOneNetworkPacket()
        {
            lock (m_free)
            {
                if (m_free.Count > 0)
                {
                    return m_free.Pop();
                }
            }
            return new NetworkPacket();
        }

        public void Recycle(NetworkPacket packet)
        {
            if (packet == null)
            {
                return;
            }
            NetworkPacketParser.MemCache.Recycle(packet.Clear());
            lock (m_free)
            {
                m_free.Push(packet);
            }
        }
    }
}
