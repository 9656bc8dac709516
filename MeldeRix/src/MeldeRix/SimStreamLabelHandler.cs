/*
 * Wraps a native handler pointer and a verifier for label queries. The selection mode is read from
 * and written to the verifier directly. In this class the three label text queries return null and
 * the two clearing methods do nothing; these virtual members are meant to be overridden to supply
 * real behavior. Dispose releases the native handler.
 */
using MeldeRix.Util;

namespace MeldeRix
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Implements an example label handler to query distance labels from the verifier.
    /// </summary>
    public partial class SimStreamLabelHandler : IDisposable
    {
        private unsafe GvoCriticalSectionHolder* m_nativeHandler;

        private WelrivikVerification m_verifier;

        /// <summary>
        /// Returns the raw pointer stored in the field; no check or copy is made.
        /// </summary>
        private unsafe GvoCriticalSectionHolder* GetNativeHandler()
        {
            return m_nativeHandler;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseNativeHandler();
        }

        /// <summary>
        /// Nothing is cached here. Every get and set goes to m_verifier, so m_verifier must be
        /// assigned before this property is used.
        /// </summary>
        public virtual VerifierSelectionMode SelectionMode
        {
            get
            {
                return this.m_verifier.SelectionMode;
            }
            set
            {
                this.m_verifier.SelectionMode = value;
            }
        }

        #region Native function implementation

        /// <summary>
        /// Query gouge labels.
        /// </summary>
        public virtual string GetGougeLabelText(MeldeRix.Vectorf position, float value, int id, [MarshalAs(UnmanagedType.U1)] bool flag)
        {
            // Returns null in this class; an override supplies the gouge label text.
            return null;
        }

        /// <summary>
        /// Query point labels.
        /// </summary>
        public virtual string GetPointLabelText(int id, MeldeRix.Vectorf position, int index, [MarshalAs(UnmanagedType.U1)] bool flag, float firstValue, float secondValue, [MarshalAs(UnmanagedType.U1)] bool secondFlag)
        {
            // Returns null in this class; an override supplies the point label text.
            return null;
        }

        /// <summary>
        /// Query distance labels.
        /// </summary>
        public virtual string GetDistanceLabelText(int id, MeldeRix.Vectorf start, MeldeRix.Vectorf end)
        {
            // Returns null in this class; an override supplies the distance label text.
            return null;
        }

        /// <summary>
        /// Clear selected points.
        /// </summary>
        public virtual void ClearSelectedPointsFct()
        {
        }

        /// <summary>
        /// Clear selected distances.
        /// </summary>
        public virtual void ClearSelectedDistancesFct()
        {
        }
        #endregion

        /// <summary>
        /// Runs the release through Dispose(true), then tells the runtime not to finalize this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
