/*
 * Exposes the simulation's multi-verifier, either whole or per lathe component. During explicit
 * disposal it tears down the engine first, and the base disposal still runs if that fails. On the
 * finalizer path only the base disposal runs.
 */
using MeldeRix.Util;

namespace MeldeRix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class VerificationSimulation : CollisionCheckingSimulation
    {
        private MultiVerifier m_verifier;

        private bool m_bufferedMoves;

        private ToolWithMetaData m_currentTool;


        /// <summary>
        /// Returns the WelrivikVerification that the multi-verifier holds for the given lathe
        /// component.
        /// </summary>
        public WelrivikVerification this[LatheComponents idx]
        {
            get
            {
                return this.m_verifier[idx];
            }
        }

        public MultiVerifier Verifier
        {
            get
            {
                return this.m_verifier;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void Destroy()
        {
            DestroyEngine();
        }
    }
}
