/*
 * Caches the facts of one simulation position: its operation, move, tool, move kind,
 * interpolation, tool placement and wire positions. The dirty flags are then set so that later
 * work sees this refreshed data.
 */
namespace MeldeRix
{
    public partial class StepContextImpl
    {
        /// <summary>Reads the operation, move and tool of the position.</summary>
        private void InitalizeInternalData()
        {
            operation = dataProvider.VerifyOperations[simulationPosition.OperationIndex];
            move = operation[simulationPosition.MoveIndex];
            currentTool = operation.Tool.HasValue ? operation.Tool.Value : null;
            // -1 stands for no tool.
            currentToolId = currentTool == null ? -1 : currentTool.ToolId;
            stockSpindleMode = operation.StockSpindleMode;
            isRapidMove = move.Flags.HasFlag(MoveFlags.Rapid) || move.Flags.HasFlag(MoveFlags.RapidTraverse);
            isArcMove = move.MoveData.HasValue && move.MoveData.Value.ArcData.HasValue;
            isThreadMove = move.MoveData.HasValue && move.MoveData.Value.ThreadingData.HasValue;
            // A factor below 1.0 means the position lies partway along the move.
            isInterpolated = simulationPosition.InterpolationFactor < 1.0f;
            factor = simulationPosition.InterpolationFactor;
            elapsedTime = simulationPosition.ElapsedTime;
            // 0 when the move has no MoveInfo.
            moveId = move.MoveInfo.HasValue ? move.MoveInfo.Value.MoveNo : 0;
            isWire = currentTool != null && (currentTool.Type == UBVSToolType.UBVS_WIRE || currentTool.Type == UBVSToolType.WIRE);
            // Without MoveData the placement fields are not written, so they keep the values from
            // the previous position.
            if (move.MoveData.HasValue)
            {
                Vectorf position = ToolpathGeometry.GetPosition(move, operation.OperationInfo, false);
                Vectorf orientation = ToolpathGeometry.GetOrientation(move, false);
                toolPositionWorld = new Vectord(position.X, position.Y, position.Z);
                toolOrientationWorld = new Vectord(orientation.X, orientation.Y, orientation.Z);
                toolMatrix = move.GetToolMatrix();
                wireLowerPosition = move.GetPosition(false);
                wireUpperPosition = move.GetPosition(true);
            }
            isDirtyToolPosition = true;
            isDirtyRendering = true;
        }
    }
}
