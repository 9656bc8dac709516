/*
 * Holds a pointer to a native refine layout together with a verifier, and hands the layout to the
 * verifier when SetLayout is called. Disposing frees the native layout. The two checker classes
 * each test an integer against a bound stored at construction.
 */
using MeldeRix.Util;
using System;

using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MeldeRix;
using MeldeRix.Graphics;

namespace MeldeRix
{
    using NativeLayouts;
    using MeldeRix.Graphics.OpenGL;

    internal class RefineLayoutActionHelper : IDisposable
    {
        public unsafe NativeRefineLayout* m_layout;

        public WelrivikVerification m_verifier;

        #region IDisposable Support

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseLayout();
        }

        /// <summary>
        /// The pointer is passed to amun before its memory is deleted. It is then set to null, so a
        /// second Dispose skips the block instead of deleting the memory twice.
        /// </summary>
        private unsafe void ReleaseLayout()
        {
            NativeRefineLayout* nativeLayout = this.m_layout;
            if (nativeLayout != null)
            {
                global::Module1.amun(nativeLayout);
                global::Module1.delete((void*)nativeLayout, 24ul);
                this.m_layout = null;
            }
        }

        public unsafe void SetLayout()
        {
            this.m_verifier.UpdateAutoRefineLayout(m_layout);
            // Keeps this object reachable until UpdateAutoRefineLayout has returned, so it cannot
            // be collected while the verifier uses its pointer.
            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    internal class GreaterThanChecker
    {
        public int m_value;


        public GreaterThanChecker(int value)
        {
            this.m_value = value;
        }

        /// <summary>
        /// The comparison is strict. With m_value 5, Check(5) is false and Check(6) is true.
        /// </summary>
        public bool Check(int other)
        {
            return other > this.m_value;
        }
    }

    internal class LessThanChecker
    {
        public int m_value;


        public LessThanChecker(int value)
        {
            this.m_value = value;
        }

        /// <summary>
        /// The comparison is strict. With m_value 5, Check(5) is false and Check(4) is true.
        /// </summary>
        public bool Check(int other)
        {
            return other < this.m_value;
        }
    }
}
