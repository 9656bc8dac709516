/*
 * Draws one backplotter's toolpath as a rendering component. It skips drawing while toolpath
 * visibility is hidden, unless built to ignore that setting, and asks the main rendering for
 * another frame whenever the backplotter's draw reports that one is needed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace MeldeRix {
    /// <summary>
    /// Simple component to draw the cutter locations.  
    /// It can optionally ignore the <see cref="GlobalRenderingParams" />.
    /// ToolpathVis setting to enfore drawing it regardless.
    /// </summary>
    public class ToolpathRendering : RenderingComponent {
        /// <inheritdoc />
        public ToolpathRendering(DataProvider data, ISimStreamParameterAdapter @params, Rendering mainRender, BackPlotter backplot,  [MarshalAs(UnmanagedType.U1)] bool ignoreVisibility    
        ) : 
            base (data, @params, mainRender) {
            m_backplotter = backplot;
            m_ignoreVisibility = ignoreVisibility;
        }

        /// <inheritdoc />
        internal override void Draw(System.Collections.Generic.List<RenderableItem> transparentItems) {
            // When m_ignoreVisibility is true, the toolpath is drawn even while the visibility
            // parameter is CV_HIDE.
            if (m_ignoreVisibility || SimulationParameters.GetToolpathVis() != ComponentVisibility.CV_HIDE) {
                // A true result from the backplotter's Draw sets the main rendering's redraw flag
                // and broadcasts a redraw request.
                if (m_backplotter.Draw(MainRendering.m_options)) {
                    MainRendering.redrawRequiredFlag = true;
                    MainRendering.broadcaster.TriggerRedrawRequired();
                }
            }
        }

        /// <inheritdoc />
        internal override void FreeResources() {
            // The base frees any child components first; the backplotter's resources are freed
            // after them.
            base.FreeResources();
            m_backplotter.FreeResources();
        }

        private readonly BackPlotter m_backplotter;
        private readonly bool m_ignoreVisibility;
    }
}
