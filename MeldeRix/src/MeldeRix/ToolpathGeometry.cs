using System;
using MeldeRix;

namespace MeldeRix
{
  /// <summary>
  /// Toolpath-Manipulation class providing a set of functions to manipulate toolpath information regarding
  /// position, direction of movement and orientation.
  /// </summary>
  public partial class ToolpathGeometry
  {
    /// <summary>
    /// Get the position of a move in global coordinates taking wire height, tool center compensation and
    /// rotary transformations into account.
    /// </summary>
    public static Vectorf GetPosition(VerifyMove move, OperationInfo operation, bool isUpperWireHolder)
    {
      // Copied so the offsets below, which modify vec, leave the move's own position untouched.
      Vectorf vec = new Vectorf(move.GetPosition(isUpperWireHolder));
      // The order is wire height, then tool center compensation, then rotary transform last, so
      // the offsets are applied before rotation.
      Module1.OffsetPointByWireHeight(vec, move, operation, isUpperWireHolder);
      Module1.OffsetPointByToolCenterComp(vec, move, operation);
      Module1.ApplyRotaryTransform(vec, move);

      return vec;
    }

    /// <summary>
    /// Get the position of a move in global coordinates taking wire height, tool center compensation and
    /// rotary transformations into account but using offset.
    /// </summary>
    public static Vectorf GetBlockDrillPosition(VerifyMove move, Point2d<float> offset, float zOffset, OperationInfo operation)
    {
      Vectorf vec = new Vectorf(move.GetBlockDrillPosition(offset, zOffset));
      // Block drill positions always use the lower holder for the wire height offset.
      Module1.OffsetPointByWireHeight(vec, move, operation, false);
      Module1.OffsetPointByToolCenterComp(vec, move, operation);
      Module1.ApplyRotaryTransform(vec, move);

      return vec;
    }

    /// <summary>
    /// Get the orientation of the tool during the provided move with the rotary transformation applied.
    /// </summary>
    public static Vectorf GetOrientation(VerifyMove move, bool isUpperWireHolder)
    {
      Vectorf orientation = new Vectorf(move.GetOrientation(isUpperWireHolder));
      Module1.ApplyRotaryTransformToVector(orientation, move);
      return orientation;
    }

    /// <summary>
    /// Get the direction of the move from the first move to the second move. The direction is taken from the
    /// start of the first move or from the end of the second move depending on the input values. In case the two
    /// moves are arcs, the tangential vector of the arc at the appropriate point (start of first or end of second
    /// move) is returned.
    /// </summary>
    public static Vectorf GetDirection(VerifyMove fromMove, VerifyMove toMove, bool atEnd, bool isUpperWireHolder)
    {
      Vectorf fromPosition = fromMove.GetPosition(isUpperWireHolder);
      Vectorf toPosition = toMove.GetPosition(isUpperWireHolder);
      Vectorf result;

      // For arcs, the tangent is normal × radius at the chosen end; this is only the travel
      // direction for arcs that run counter-clockwise about the normal.
      if (toMove.MoveData.Value.ArcData.HasValue)
      {
        ArcData arc = toMove.MoveData.Value.ArcData.Value;
        Vectorf arcNormal = arc.Normal;
        Vectorf radius = (atEnd ? toPosition : fromPosition) - arc.Center;
        result = Vectorf.CrossProduct(arcNormal, radius);
      }
      else
        result = toPosition - fromPosition;

      // Only the rotary transform is applied: a direction is unaffected by translational offsets.
      Module1.ApplyRotaryTransformToVector(result, toMove);

      // The result is unit length; a zero-length linear move yields a zero vector to normalize.
      result.Normalize();

      return result;
    }
  }
}
