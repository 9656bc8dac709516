using System;
using System.Linq;
using MeldeRix.Util;
using MeldeRix.Machining.NCKernel;
using MeldeRix.Math;
using System.Diagnostics.Contracts;
using MeldeRix;

namespace MeldeRix
{
    /// <summary>
    /// A 3Dconnexion SpaceMouse handler which can be "hijacked" by the GUI widget, so that
    /// events are redirected from the external driver to the OpenGl widget.
    /// </summary>
    public partial class HijackedSpaceMouse : IDisposable
    {
        /// <summary>
        /// Called when the user moves the space mouse.
        /// </summary>
        /// <param name="pos">Translational values along x,y,z</param>
        /// <param name="rot">Rotational values around x,y,z</param>
        public delegate void SbMotionHandler(Vectord pos, Vectord rot);

        unsafe
        mwSpaceMouseEventHandler* m_nativeSpaceMouse;

        ~HijackedSpaceMouse()
        {
            Dispose(false);
        }

        /// <summary>
        /// The native handler is released on both the dispose and finalizer paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Destroy();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public event SbMotionHandler SbMotion;
        internal void FireSbMotionEvent(Vectord pos, Vectord rot)
        {
            // Invoked on whatever thread calls it, and does nothing when no one has subscribed.
            SbMotion?.Invoke(pos, rot);
        }

        /// <summary>
        /// These numeric values are fixed codes for the buttons, so they must not be renumbered.
        /// </summary>
        public enum ButtonEvent
        {
            TopView = 7,
            LeftView = 8,
            RightView = 9,
            FrontView = 10,
            FitToScreen = 31,
        }
    }
}
