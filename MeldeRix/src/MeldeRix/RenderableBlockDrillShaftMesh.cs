using System.Drawing;

namespace MeldeRix
{
    /// <summary>
    /// Class that forwards the rendering of a MeshRenderer for the Shaft of a BlockDrillTool.
    /// </summary>
    internal partial class RenderableBlockDrillShaftMesh : RenderableMesh, RenderableToolUtil.IRenderableToolPart
    {
        #region Private Members
        private BlockDrillTool m_tool;
        private int m_index;
        private ToolWithMetaData m_bigTool;

        private ManagedTransformationMatrix m_cachedPosition;
        private SimulationPosition m_previousSimulationPosition;
        #endregion

        #region Protected Methods
        /// <summary>
        /// Fetches the position of the Shaft for the current <see cref="SimulationPosition"/>.
        /// </summary>
        /// <returns>The cached position, updated whenever the simulation position changes.</returns>
        protected override ManagedTransformationMatrix GetPosition()
        {
            VerifyMove move;
            SimulationPosition previousSimPos = m_previousSimulationPosition;
            VerifyOperation operation;
            int operationIndex, drillIndex;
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
            // With no move data the last cached matrix is kept, so the shaft stays where it was
            // last placed, or the default matrix before any move.
            if (data.HasValue)
            {
                drillIndex = m_index;
                OperationList<VerifyOperation, VerifyMove> operations = dataProvider.VerifyOperations;
                operationIndex = SimulationPosition.OperationIndex;
                operation = operations[operationIndex];
                // The drill index selects which drill of the block this shaft belongs to.
                m_cachedPosition = VerifyMoveUtil.GetBlockDrillMatrix(operation, move, drillIndex);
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
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool ShowToolPart()
        {
            return rendering.m_paramAdapter.GetShaftVis();
        }
        #endregion

        #region implements RenderableMesh
        /// <summary>
        /// Gets the alpha value of the Shaft.
        /// </summary>
        /// <returns>A float value in range 0 and 1.</returns>
        protected override float GetAlpha()
        {
            return rendering.m_paramAdapter.GetMillingToolAlpha();
        }

        /// <summary>
        /// Gets the color of the Shaft respecting received colors for selected tools.
        /// </summary>
        /// <returns>A <see cref="Color"/> defining the mill's Shaft color.</returns>
        protected override Color GetColor()
        {
            Color result;
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                result = m_bigTool.ToolInfo.ShaftColor;
            }
            else
            {
                result = rendering.m_paramAdapter.GetMillingShaftColor();
            }
            return result;
        }

        /// <summary>
        /// Gets the <see cref="MeshRenderer"/> for the <see cref="BlockDrillTool"/>'s Shaft.
        /// </summary>
        protected override MeshRenderer GetMeshRenderer()
        {
            return rendering.toolMeshContainer.GetShaftMeshVBO(m_tool.Tool);
        }
        #endregion
    }
}
