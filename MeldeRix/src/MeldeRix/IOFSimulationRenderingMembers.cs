/*
 * Builds the rendering state for a machine simulation and draws it each frame. The constructor
 * creates the native handles and an empty node list and dictionaries. Draw then walks the machine
 * nodes, the toolpath renderings for each arm-or-turret and stock pair, and the section plane, in
 * that order. All three receive one shared list for transparent items. Stock placements are looked
 * up by string id in a cache, and the identity is the fallback.
 */
using System;
using System.Collections.Generic;

namespace MeldeRix
{
    /// <summary>
    /// Draws a machine (IOF) simulation: its machine nodes, toolpaths and section planes. Stock
    /// and tool placements are cached per frame.
    /// </summary>
    internal partial class IOFSimulationRendering
    {
        internal IOFSimulationRendering(IOFSimulation simulation, Rendering mainRender, IMachineDisplayAttributes machineRenderAdapter, ToolpathCreatorProvider tpCreatorProvider)
            : base(mainRender.dataProvider, mainRender.m_paramAdapter, mainRender)
        {
            m_simulation = simulation;
            m_machineRenderAdapter = machineRenderAdapter;
            m_viewModel = new NativeMachineTreeHandle();
            m_nodesLock = new AutoPointerHolder();
            m_engineListener = new EngineListenerHandle();
            m_exceptionHandler = new NativePointerOwner();
            m_invokeHandler = new InvokeHandlerWrapper();
            m_windowInvalidator = new WindowInvalidatorWrapper();
            m_treeSyncCallback = new TreeSyncCallbackWrapper();
            m_renderingPipelineAccess = new RenderingPipelineAccessWrapper();
            m_pOpenGLContextState = new OpenGLContextStateWrapper();
            m_renderableNodes = new LinkedList<RenderableNode>();
            m_backplotters = new Dictionary<ArmOrTurretStockPair, BackPlotter>();
            m_toolpathComponents = new Dictionary<ArmOrTurretStockPair, ToolpathRendering>();
            m_cachedStockTransforms = new Dictionary<string, ManagedTransformationMatrix>();
            // Built last because it reads SimulationData and SimulationParameters. These come from
            // the base class, so they are read after the base constructor has run.
            m_sectionPlaneComponent = new SectionPlaneRendering(SimulationData, simulation, SimulationParameters, mainRender);
            m_prepareForDrawingEnabled = true;
        }

        internal override void Draw(List<RenderableItem> transparentItems)
        {
            if (m_renderableNodes != null)
            {
                // Every node gets BeforeDraw before any is rendered, so RenderItems sees all nodes
                // already prepared for this frame.
                foreach (RenderableNode node in m_renderableNodes)
                {
                    node.BeforeDraw();
                }
                RenderItems(m_renderableNodes, transparentItems);
            }
            if (m_toolpathComponents != null)
            {
                // Toolpaths are drawn in the dictionary's enumeration order, one rendering per
                // arm-or-turret and stock pair key.
                foreach (ToolpathRendering toolpath in m_toolpathComponents.Values)
                {
                    toolpath.Draw(transparentItems);
                }
            }
            if (m_sectionPlaneComponent != null)
            {
                m_sectionPlaneComponent.Draw(transparentItems);
            }
        }

        public override BoundingBoxFromOpenGL GetVisibleStockBoundingBox(int stockId)
        {
            return null;
        }

        public override ManagedTransformationMatrix GetStockTransform(string stockId)
        {
            ManagedTransformationMatrix transform;
            // A null id, a missing cache or an unknown id all fall through to a new matrix, which
            // its constructor sets to the identity. Callers get that rather than null in these
            // cases.
            if (stockId != null && m_cachedStockTransforms != null && m_cachedStockTransforms.TryGetValue(stockId, out transform))
            {
                return transform;
            }
            return new ManagedTransformationMatrix();
        }

        protected override ManagedTransformationMatrix GetToolFocusTransform()
        {
            return m_cachedToolTransform;
        }
    }
}
