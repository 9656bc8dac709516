using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace MeldeRix {
    /// <summary>
    /// Provides means for handling refine updates given by SimStream.
    /// </summary>
    public class SimStreamRefineNotifier : IDisposable {
       
        /// <inheritdoc />
        protected SimStreamRefineNotifier() {
            
        }

        private void _init() {
        }

        /// <summary>
        /// Occurs whenever visual representation of a triangulated shape has changed.
        /// <example>
        /// You can use this event to update drawing, when triangle representation of some shape has changed.
        /// </example>
        /// </summary>
        public event EventHandler<QualityDrawEventArgs> QualityDrawUpdate;
        
        /// <summary>
        /// Handles qualitydraw updates.
        /// </summary>
        /// <param name="sender">Sender of the update.</param>
        /// <param name="e">Update event info, can be used <c>null</c> but not recommended.</param>
        protected void raise_QualityDrawUpdate(object sender, QualityDrawEventArgs e) {
            // The null test skips raising when there are no subscribers; invoking a null delegate
            // would throw.
            if (QualityDrawUpdate != null) {
                QualityDrawUpdate(sender, e);
            }
        }

        /// <summary>
        /// Occurs on every refine iteration, when progress for the refine has changed.
        /// </summary>
        public event EventHandler<QualityDrawEventArgs> QualityDrawProgressUpdate;
        
        /// <summary>
        /// Handles refine progress updates.
        /// </summary>
        /// <param name="sender">Sender of the updates.</param>
        /// <param name="e">Progress info.</param>
        protected void raise_QualityDrawProgressUpdate(object sender, QualityDrawEventArgs e) {
            if (QualityDrawProgressUpdate != null) {
                QualityDrawProgressUpdate(sender, e);
            }
        }

        /// <summary>
        /// Routes by status: RUNNING goes only to QualityDrawProgressUpdate, every other status
        /// only to QualityDrawUpdate, so a handler on one event never sees the other's updates.
        /// </summary>
        internal virtual void FireQualityDrawUpdate(QualityDrawMode mode, QualityDrawStatus status, float progress) {
            // One args instance per call; it is built even when nobody is subscribed to either
            // event.
            QualityDrawEventArgs args = new QualityDrawEventArgs(mode, status, progress);
            if (status == QualityDrawStatus.RUNNING) {
                if (QualityDrawProgressUpdate != null) {
                    QualityDrawProgressUpdate(this, args);
                }
            } else {
                if (QualityDrawUpdate != null) {
                    QualityDrawUpdate(this, args);
                }
            }
        }

        /// <inheritdoc />
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }
        /// <inheritdoc />
        public void Dispose() {
            // Dispose(true) runs first, then SuppressFinalize, so a finalizer never repeats
            // cleanup after an explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
