using System.Collections.Generic;
using System.Net.Sockets;

namespace PelnoLor.Net
{
    /// <summary>
    /// One large byte array cut into bufferSize slices that SocketAsyncEventArgs receive into. SetBuffer
    /// fails when every slice is in use; FreeBuffer gives back the slice the args hold (args with a buffer
    /// of their own are only detached). Receive and send completions come on pool threads: both lock.
    /// </summary>
    public class BufferManager
    {
        readonly int m_totalBytes;
        readonly int m_bufferSize;
        readonly Stack<int> m_freeOffsets = new Stack<int>();
        byte[] m_buffer;
        int m_nextOffset;

        public BufferManager(int totalBytes, int bufferSize)
        {
            m_totalBytes = totalBytes;
            m_bufferSize = bufferSize;
        }

        public void InitBuffer()
        {
            m_buffer = new byte[m_totalBytes];
            m_nextOffset = 0;
            m_freeOffsets.Clear();
        }

        public bool SetBuffer(SocketAsyncEventArgs args)
        {
            lock (m_freeOffsets)
            {
                int offset;
                if (m_freeOffsets.Count > 0)
                {
                    offset = m_freeOffsets.Pop();
                }
                else if (m_nextOffset + m_bufferSize <= m_totalBytes)
                {
                    offset = m_nextOffset;
                    m_nextOffset += m_bufferSize;
                }
                else
                {
                    return false;
                }
                args.SetBuffer(m_buffer, offset, m_bufferSize);
                return true;
            }
        }

        public void FreeBuffer(SocketAsyncEventArgs args)
        {
            lock (m_freeOffsets)
            {
                if (args.Buffer == m_buffer)
                {
                    m_freeOffsets.Push(args.Offset);
                }
                args.SetBuffer(null, 0, 0);
            }
        }
    }
}
