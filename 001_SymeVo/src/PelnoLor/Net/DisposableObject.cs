using System;

namespace PelnoLor.Net
{
    /// <summary>
    /// Base of the network objects that own sockets and threads: Dispose runs DisposeManaged, then
    /// DisposeUnmanaged, once. Disposed may be read from other threads (Connector checks it while it
    /// connects).
    /// </summary>
    public class DisposableObject : IDisposable
    {
        volatile bool m_disposed;

        public bool Disposed
        {
            get { return m_disposed; }
        }

        public void Dispose()
        {
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
            DisposeManaged();
            DisposeUnmanaged();
        }

        protected virtual void DisposeManaged()
        {
        }

        protected virtual void DisposeUnmanaged()
        {
        }

        /// <summary>
        /// Disposes obj if it is set and clears the reference.
        /// </summary>
        public static void SafeDispose<T>(ref T obj) where T : class, IDisposable
        {
            T o = obj;
            obj = null;
            if (o != null)
            {
                o.Dispose();
            }
        }
    }
}
