using System;

namespace MeldeRix.Graphics.OpenGL
{
    /// <summary>
    /// Provides functions to draw the different parts of the section plane object.
    /// </summary>
    /// <remarks>
    /// The <see cref="SectionPlaneRenderer"/> class provides functions that draw
    /// the different parts of the section plane object.
    /// </remarks>
    public partial class SectionPlaneRenderer : IDisposable
    {
        #region members
        unsafe VerifierUtil.mwvSectionPlaneRenderer* pRenderer;

        /// <summary>
        /// Eventhandler for drawing the section plane object.
        /// </summary>
        public event EventHandler OnDraw;

        #endregion

        /// <summary>
        /// Raises the <see cref="OnDraw"/> event.
        /// </summary>
        unsafe internal void Draw()
        {
            // A local copy keeps a handler from being unsubscribed between the null check and the
            // call.
            var a = OnDraw;
            var e = EventArgs.Empty;
            a?.Invoke(this, e);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            ReleaseRenderer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe System.Drawing.Color ConvertColor(VerifierUtil.mwvColor* color)
        {
            // Components are scaled from 0..1 to 0..255 and truncated, so 0.5 becomes 127; values
            // outside 0..1 make FromArgb throw.
            var nr = (int)(Helper.mwvColor_nGetComponentR(color) * 255.0);
            var ng = (int)(Helper.mwvColor_nGetComponentG(color) * 255.0);
            var nb = (int)(Helper.mwvColor_nGetComponentB(color) * 255.0);

            var nalpha = (int)(Helper.mwvColor_nGetComponentA(color) * 255.0);

            return System.Drawing.Color.FromArgb(nalpha, nr, ng, nb);
        }
    }
}
