/*
 * Provides Lock and Unlock through a Monitor taken on the wrapper instance, and a dispose path
 * that releases two GC handles. Both dispose branches end in FreeHandles, which checks IsAllocated
 * first, so calling Dispose more than once does not throw.
 */
using System;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using s = System;
using bool_t = System.Boolean;
using int_t = System.Int32;
using uint_t = System.UInt32;

namespace MeldeRix
{
    public class MutexWrapper : s.IDisposable
    {
        protected delegate void MyDelegate();

        private Mutex m_mutex;
        private GCHandle m_lockHandle;
        private GCHandle m_unlockHandle;

        private void FreeHandles()
        {
            // GCHandle.Free throws InvalidOperationException on a handle that was never allocated
            // or was already freed, so each handle is freed only while it is allocated.
            if (m_lockHandle.IsAllocated)
                m_lockHandle.Free();
            if (m_unlockHandle.IsAllocated)
                m_unlockHandle.Free();
        }

        private void ReleaseHandles()
        {
            FreeHandles();
        }

        /// <summary>
        /// Monitor is reentrant, so the owning thread may call Lock again. It must then call Unlock
        /// the same number of times, and from that same thread, or Monitor.Exit throws
        /// SynchronizationLockException.
        /// </summary>
        public void Lock()
        {
            Monitor.Enter(this);
        }

        public void Unlock()
        {
            Monitor.Exit(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseHandles();
            }
            else
            {
                FreeHandles();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
