/*
 * Renders an IOF simulation by linking managed simulation events to native rendering helpers.
 * Simulation events set two flags. One marks that visuals need refreshing after a settings redraw
 * request. The other turns drawing preparation off while a combined operation runs and back on
 * when it ends. Disposal unsubscribes these handlers and disposes the toolpath and backplotter
 * components for each pair. A finally block then disposes the base and each native wrapper, so
 * native resources are still released if the earlier steps throw.
 */
using System;
using System.Collections.Generic;

namespace MeldeRix
{
    /// <summary>
    /// Class contains main drawing routines which uses API functions.
    /// </summary>
    internal partial class IOFSimulationRendering : SimulationRendering
    {
        #region members
        IOFSimulation m_simulation;

        readonly NativeMachineTreeHandle m_viewModel;

        IMachineDisplayAttributes m_machineRenderAdapter;

        SectionPlaneRendering m_sectionPlaneComponent;

        LinkedList<RenderableNode> m_renderableNodes;
        // lock object to protected the renderable nodes list:
        readonly AutoPointerHolder m_nodesLock;

        readonly EngineListenerHandle m_engineListener;
        readonly NativePointerOwner m_exceptionHandler;
        readonly InvokeHandlerWrapper m_invokeHandler;
        readonly WindowInvalidatorWrapper m_windowInvalidator;
        readonly TreeSyncCallbackWrapper m_treeSyncCallback;
        readonly RenderingPipelineAccessWrapper m_renderingPipelineAccess;
        /// <summary>
        /// Set to true by SimulationSettings_RedrawRequired whenever the settings raise
        /// RedrawRequired.
        /// </summary>
        bool m_updateVisualsRequired;

        bool m_viewModelSynchronized;
        /// <summary>
        /// Cleared by Simulation_CombinedOperationStarting and set again by
        /// Simulation_CombinedOperationEnded, so it is false for the length of a combined
        /// operation.
        /// </summary>
        bool m_prepareForDrawingEnabled;

        readonly OpenGLContextStateWrapper m_pOpenGLContextState;

        /// <summary>
        /// Keyed by arm-or-turret and stock pair; the values are what BackPlotters returns, and
        /// each non-null one is disposed along with this renderer.
        /// </summary>
        Dictionary<ArmOrTurretStockPair, BackPlotter> m_backplotters;
        Dictionary<ArmOrTurretStockPair, ToolpathRendering> m_toolpathComponents;

        Dictionary<string, ManagedTransformationMatrix> m_cachedStockTransforms;
        ManagedTransformationMatrix m_cachedToolTransform;
        #endregion

        #region Constructors & Destructors
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    m_simulation.CombinedOperationStarting -= Simulation_CombinedOperationStarting;
                    m_simulation.CombinedOperationEnded -= Simulation_CombinedOperationEnded;
                    m_simulation.SimulationData.Settings.RedrawRequired -= SimulationSettings_RedrawRequired;
                    // Entries in either dictionary may be null, which is why Dispose is called
                    // through the null-conditional operator.
                    foreach (var t in m_toolpathComponents.Values)
                        t?.Dispose();
                    foreach (var b in m_backplotters.Values)
                        b?.Dispose();
                }
                finally
                {
                    // The base is disposed first, then the native wrappers, with the view model
                    // released last.
                    base.Dispose(true);
                    m_pOpenGLContextState.Dispose();
                    m_renderingPipelineAccess.Dispose();
                    m_treeSyncCallback.Dispose();
                    m_windowInvalidator.Dispose();
                    m_invokeHandler.Dispose();
                    m_exceptionHandler.Dispose();
                    m_engineListener.Dispose();
                    m_nodesLock.Dispose();
                    m_viewModel.Dispose();
                }
                return;
            }
            // On the finalizer path only the base is asked to clean up, because the managed
            // wrapper objects may already have been finalized.
            base.Dispose(false);
        }
        #endregion

        protected override BoundingBoxf GetSimulationBoundingBox(SimulationBoundingBoxType bboxType)
        {
            return m_simulation.GetBoundingBox(bboxType);
        }

        public override IEnumerable<BackPlotter> BackPlotters => m_backplotters.Values;

        #region event handlers
        void SimulationSettings_RedrawRequired(object sender, EventArgs args)
        {
            m_updateVisualsRequired = true;
        }
        void Simulation_CombinedOperationStarting(object sender, EventArgs args)
        {
            m_prepareForDrawingEnabled = false;
        }
        void Simulation_CombinedOperationEnded(object sender, EventArgs args)
        {
            m_prepareForDrawingEnabled = true;
        }
        #endregion

        protected override ManagedTransformationMatrix GetStockFocusTransform(string stockId)
        {
            var transform = GetStockTransform(stockId);
            // Applies the overloaded ! operator of ManagedTransformationMatrix to the stock
            // transform; if there is no stock transform the method returns null rather than
            // throwing.
            return transform != null ? !transform : null;
        }
    }
}
