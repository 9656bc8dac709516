using System;
using System.Drawing;
using MeldeRix.Util;

namespace MeldeRix
{
  /// <summary>
  /// Renderer class for the wire holder vectors and cutter compensation arrows of a toolpath slice.
  /// </summary>
  public partial class ToolpathSliceWireVectorRenderer : ToolpathSliceVectorRenderer
  {
    #region Implementation of ToolpathSliceVectorRenderer

    /// <summary>
    /// Generate vectors and per-vertex color data for a given range inside this slice 
    /// and store them inside the provided data handlers.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public override void GenerateRenderData(int firstIndex, int lastIndex, IRenderDataHandler vertexData, IRenderDataHandler colorData)
    {
      // Both bounds must lie inside the slice's initial range; lastIndex equal to LastIndex is
      // allowed, while the loop below still reaches operation[lastIndex].
      if (firstIndex < FirstIndex || firstIndex > LastIndex)
        throw new ArgumentOutOfRangeException("firstIndex", "Can only draw within initial range.");
      if (lastIndex < FirstIndex || lastIndex > LastIndex)
        throw new ArgumentOutOfRangeException("lastIndex", "Can only draw within initial range.");

      // Channels are scaled from 0..255 bytes to 0..1 floats, e.g. R = 51 gives 0.2.
      Color toolColor = container.Parameters.GetToolVectorColor();
      float colR = (float)toolColor.R / 255, colG = (float)toolColor.G / 255, colB = (float)toolColor.B / 255;
      float wireHolderVectorLength = (float)container.Parameters.GetToolVectorLength();

      // The operation is indexed directly by move index here, not relative to FirstIndex.
      VerifyOperation operation = (VerifyOperation)container.Operation;

      // Render a line for every move, using the same color for all vertices.
      for (int i = firstIndex - 1; i < lastIndex; ++i)
      {
        // The loop counter runs one behind, so this move is i + 1, covering firstIndex through
        // lastIndex.
        VerifyMove localMove = operation[i + 1];
        // Check if we shall render the vectors between idle moves.
        if (!container.Parameters.GetshowRapidMoves() && localMove.Flags.HasFlag(MoveFlags.Rapid))
          continue;

        // Skip idle moves.
        if (!localMove.MoveData.HasValue || localMove.LatheMatrix != null)
          continue;

        // Get tool position and the offset wire holder position.
        Vectorf toolPosition = ToolpathGeometry.GetPosition(localMove, container.Operation.OperationInfo, false);
        // The second position is the upper wire holder; the pair forms one line segment, so two
        // vertices are always emitted per drawn move.
        Vectorf wireHolderPosition = ToolpathGeometry.GetPosition(localMove, container.Operation.OperationInfo, true);

        // Every vertex gets a matching color entry, keeping both handlers the same length.
        colorData.HandleRenderData(colR, colG, colB);
        vertexData.HandleRenderData(toolPosition.X, toolPosition.Y, toolPosition.Z);

        colorData.HandleRenderData(colR, colG, colB);
        vertexData.HandleRenderData(wireHolderPosition.X, wireHolderPosition.Y, wireHolderPosition.Z);

        // Get cutter compensation of the machined move.
        CutterCompensationDir ccDir = localMove.MoveInfo.Value.ccDir;
        // Only moves with cutter compensation get an arrow, drawn as three extra line segments.
        if (ccDir != CutterCompensationDir.CutComp_NONE)
        {
          // Starts at the index of the previous move and walks backwards to find one at a non-zero
          // distance.
          int iNextValidMove = i;
          // The arrow needs both a previous move and a following move inside the requested range;
          // otherwise it is skipped, but the tool vector is already drawn.
          if (i < firstIndex || i + 2 > lastIndex)
            continue;

          VerifyMove toMove = operation[i + 2];
          // A zero-length following move gives no direction to cross with, so no arrow is drawn.
          if (MathUtil.IsEq(ToolpathGeometry.GetLength(localMove, toMove, operation.OperationInfo, false), 0))
            continue;

          VerifyMove prevMove = operation[i];
          if (MathUtil.IsEq(ToolpathGeometry.GetLength(prevMove, localMove, operation.OperationInfo, false), 0))
          {
            // Back off past coincident moves, stopping at firstIndex; if all are coincident,
            // prevMove stays a zero-length neighbour.
            do
            {
              if (iNextValidMove != firstIndex)
                --iNextValidMove;
              else 
                break;
              prevMove = operation[iNextValidMove];
            }
            while (MathUtil.IsEq(ToolpathGeometry.GetLength(prevMove, localMove, operation.OperationInfo, false), 0));
          }

          // The arrow lies in the plane normal to the wire axis.
          Vectorf wireHolderAxis = new Vectorf(localMove.MoveData.Value.WireHolderAxis);
          // Get direction of the tool vector
          Vectorf vec = ToolpathGeometry.GetDirection(prevMove, localMove, true, false);
          Vectorf toMoveDir = ToolpathGeometry.GetDirection(localMove, toMove, false, false);
          // (vec × toMoveDir) is along the turn axis; crossing with the wire axis gives a vector
          // across the wire axis, perpendicular to the turn axis.
          Vectorf shrinkVec = vec.CrossProduct(toMoveDir).CrossProduct(wireHolderAxis);
          // The arrow length is a tenth of the tool vector length, e.g. 5 gives 0.5.
          shrinkVec.MultiplyThis(wireHolderVectorLength / 10);
          // CutComp_ON flips the arrow to the opposite side.
          if (ccDir == CutterCompensationDir.CutComp_ON)
            shrinkVec.MultiplyThis(-1);

          Vectorf vectorHead = toolPosition + shrinkVec;

          // Draw Arrow
          Tuple<Vectorf, Vectorf> arrowhead = ToolpathGeometry.GetArrowHeadVectors(toolPosition, vectorHead, wireHolderAxis);

          // Three segments follow: shaft, then the head's two barbs, each starting at vectorHead.
          colorData.HandleRenderData(colR, colG, colB);
          vertexData.HandleRenderData(toolPosition.X, toolPosition.Y, toolPosition.Z);

          colorData.HandleRenderData(colR, colG, colB);
          vertexData.HandleRenderData(vectorHead.X, vectorHead.Y, vectorHead.Z);

          colorData.HandleRenderData(colR, colG, colB);
          vertexData.HandleRenderData(vectorHead.X, vectorHead.Y, vectorHead.Z);

          colorData.HandleRenderData(colR, colG, colB);
          vertexData.HandleRenderData(arrowhead.Item1.X, arrowhead.Item1.Y, arrowhead.Item1.Z);

          colorData.HandleRenderData(colR, colG, colB);
          vertexData.HandleRenderData(vectorHead.X, vectorHead.Y, vectorHead.Z);

          colorData.HandleRenderData(colR, colG, colB);
          vertexData.HandleRenderData(arrowhead.Item2.X, arrowhead.Item2.Y, arrowhead.Item2.Z);
        }
      }
    }

    protected override BoundingBoxf CalculateBoundingBox(int firstIndex, int lastIndex)
    {
      BoundingBoxCalculator calculator = new BoundingBoxCalculator();

      // As in GenerateRenderData, the operation is indexed by move index; unlike there, lastIndex
      // itself is excluded.
      for (int i = firstIndex; i < lastIndex; ++i)
      {
        VerifyMove localMove = container.Operation[i] as VerifyMove;
        if (localMove == null)
          continue;

        // Get tool position and offset wire holder position.
        Vectorf toolPosition = localMove.GetPosition(false);
        Vectorf wireHolderPosition = localMove.GetPosition(true);

        // Add them to the bounding box
        calculator.Add(wireHolderPosition);
        calculator.Add(toolPosition);
      }

      // With an empty range, the calculator's default box is returned.
      return calculator.BoundingBox;
    }

    #endregion
  }
}
