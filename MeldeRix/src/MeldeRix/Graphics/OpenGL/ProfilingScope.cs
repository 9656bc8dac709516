/*
 * Brackets a profiled region: the constructor calls PerformanceProfiler.Enter for the given area
 * and Dispose calls Leave. A using block around the region pairs the two calls.
 */
using System;
using MeldeRix.Graphics.OpenGL.Wrapper;

namespace MeldeRix.Graphics.OpenGL
{
    public class ProfilingScope : IDisposable
    {
        private void cleanup()
        {
            PerformanceProfiler.Leave(m_area);
            m_disposed = true;
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                PerformanceProfiler.Leave(m_area);
                m_disposed = true;
            }
        }

        /// <summary>
        /// Every call reaches Leave again, so dispose each scope only once.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public ProfilingScope(ProfilingScopeInfo area)
        {
            m_area = area;
            m_disposed = false;
            PerformanceProfiler.Enter(m_area);
        }
        private readonly ProfilingScopeInfo m_area;

        private Boolean m_disposed;
    }
}
