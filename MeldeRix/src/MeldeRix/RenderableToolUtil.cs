using System.Runtime.InteropServices;

namespace MeldeRix
{
    internal class RenderableToolUtil
    {
        public interface IRenderableToolPart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            bool ShowToolPart();
        }
        #region Constructors
        private RenderableToolUtil()
        {
        }
        #endregion


        #region Public Methods
        /// <summary>
        /// Determines if the render component shows any part of the <see cref="ManagedTool"/> in the emulation.
        /// </summary>
        /// <param name="operations">The operations over which the renderer takes place.</param>
        /// <param name="simulationPosition">The current simulation position.</param>
        /// <param name="toolpart">The tool part that should be rendered, e.g. Holder, Shaft, Flute, Arbor.</param>
        /// <returns>True if the operation at the current simulation position has a tool, the move at that position has move data and the tool part should be shown.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ShouldToolPartBeRendered(OperationList<VerifyOperation, VerifyMove> operations, SimulationPosition simulationPosition, IRenderableToolPart toolpart)
        {
            // A null position, an operation without a tool, or a move without move data all hide
            // the part.
            if (simulationPosition != null)
            {
                int moveIndex;
                MeldeRix.Util.Optional<VerifyMoveData> data;
                // The operation index must be in range for the list; no bounds check is done here.
                MeldeRix.Util.Optional<ToolWithMetaData> tool = operations[simulationPosition.OperationIndex].Tool;
                if (tool.HasValue)
                {
                    VerifyOperation verifyOperation = operations[simulationPosition.OperationIndex];
                    moveIndex = simulationPosition.MoveIndex;
                    data = verifyOperation[moveIndex].MoveData;
                    // ShowToolPart is asked last, only after a tool and move data are known to
                    // exist.
                    if (data.HasValue && toolpart.ShowToolPart())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
