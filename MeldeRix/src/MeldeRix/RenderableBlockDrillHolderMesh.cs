using System.Drawing;
using System.Runtime.InteropServices;

namespace MeldeRix
{
    /// <summary>
    /// The holder is shared by the whole block, so unlike arbor, shaft and flute it uses the plain
    /// tool matrix with no drill index.
    /// </summary>
    internal partial class RenderableBlockDrillHolderMesh : RenderableMesh, RenderableToolUtil.IRenderableToolPart
    {
        #region Private Members
        private ToolWithMetaData m_tool;

        private ManagedTransformationMatrix m_cachedPosition;
        private SimulationPosition m_previousSimulationPosition;
        #endregion

        #region Protected Methods
        /// <summary>
        /// Fetches the position of the Holder for the current <see cref="SimulationPosition"/>.
        /// </summary>
        /// <returns>The cached position, updated whenever the simulation position changes.</returns>
        protected override ManagedTransformationMatrix GetPosition()
        {
            VerifyMove move;
            SimulationPosition previousSimPos = m_previousSimulationPosition;
            SimulationPosition simulationPosition, currentSimPos;
            if (previousSimPos != null)
            {
                SimulationPosition simPos = previousSimPos;
                currentSimPos = SimulationPosition;
                if (simPos.Equals(currentSimPos))
                {
                    return m_cachedPosition;
                }
            }
            simulationPosition = SimulationPosition;
            move = VerifyMoveUtil.GetMove(dataProvider.VerifyOperations, simulationPosition);
            MeldeRix.Util.Optional<VerifyMoveData> data = move.MoveData;
            if (data.HasValue)
            {
                // With no move data the last cached matrix is kept.
                m_cachedPosition = move.GetToolMatrix();
            }
            // The position is remembered even when no matrix was computed, so a move without data
            // is not rechecked until the position changes.
            m_previousSimulationPosition = SimulationPosition;
            return m_cachedPosition;
        }
        #endregion

        #region Public Methods
        public override ComponentVisibility GetVisibility()
        {
            SimulationPosition simPos = SimulationPosition;
            if (!RenderableToolUtil.ShouldToolPartBeRendered(dataProvider.VerifyOperations, simPos, this))
            {
                return ComponentVisibility.CV_HIDE;
            }
            return rendering.m_paramAdapter.GetTool();
        }
        #endregion

        #region IRenderableToolPart implementation
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ShowToolPart()
        {
            return rendering.m_paramAdapter.GetHolderVis();
        }
        #endregion

        #region implements RenderableMesh
        /// <summary>
        /// Gets the alpha value of the Holder.
        /// </summary>
        /// <returns>A float value in range 0 and 1.</returns>
        protected override float GetAlpha()
        {
            return rendering.m_paramAdapter.GetMillingToolAlpha();
        }

        /// <summary>
        /// Gets the color of the Holder respecting received colors for selected tools.
        /// </summary>
        /// <returns>A <see cref="Color"/> defining the mill's Holder color.</returns>
        protected override Color GetColor()
        {
            Color result;
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                result = m_tool.ToolInfo.HolderColor;
            }
            else
            {
                result = rendering.m_paramAdapter.GetMillingHolderColor();
            }
            return result;
        }

        /// <summary>
        /// Gets the <see cref="MeshRenderer"/> for the <see cref="BlockDrillTool"/>'s Holder.
        /// </summary>
        protected override MeshRenderer GetMeshRenderer()
        {
            ToolMeshRendererContainer container = rendering.toolMeshContainer;
            // The mesh comes from the block drill holder of the metadata tool, not from a single
            // drill.
            ManagedTool tool = m_tool.BlockDrillHolder;
            return container.GetHolderMeshVBO(tool);
        }
        #endregion
    }
}
