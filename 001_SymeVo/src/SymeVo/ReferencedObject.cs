/*
 * Base class that counts references with Interlocked. It calls OnFistReferenced when the count
 * rises from 0 to 1 and OnLastDereferenced when it falls back to 0. An object can go through this
 * cycle more than once.
 */
using System;
using System.Threading;

namespace SymeVo
{
    public abstract class ReferencedObject : IReferenceObject
    {
        private int m_referenceCount = 0;
        protected abstract void OnFistReferenced();
        protected abstract void OnLastDereferenced();

        protected ReferencedObject()
        {
        }

        void IReferenceObject.Increase()
        {
            if (Interlocked.Increment(ref m_referenceCount) == 1)
            {
                OnFistReferenced();
            }
            
        }
        void IReferenceObject.Decrease()
        {
            var current = Interlocked.Decrement(ref m_referenceCount);

            if (current < 0)
            {
                // The decrement has already happened, so the count stays negative after the throw.
                throw new InvalidOperationException("reference count < 0");
            }
            else if (current == 0)
            {
                OnLastDereferenced();
            }
        }

        public int ReferenceCount
        {
            get
            {
                return m_referenceCount;
            }
        }

    }
}
