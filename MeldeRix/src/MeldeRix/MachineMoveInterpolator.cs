/*
 * Cuts a sub-range out of a machine move made of discrete segments. Segment i of n is the point
 * reached at factor (i+1)/n, so a factor in [0, 1] maps to an index along the segment list. Whole
 * segments inside the range are copied as they are. When the end factor falls between boundaries,
 * a final segment is built by interpolating axis values between the neighbouring segments. If the
 * end lies before the first segment, the interpolation starts from the last segment of the
 * previous move. The new move keeps the original move's info, flags and rapid, unchecked-axis,
 * ignored-pair and thread data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeRix.Util;
using MeldeRix.ZennomexSim;


namespace MeldeRix
{

	/// <summary>
	/// Description of MachineMoveInterpolator.
	/// </summary>
	public class MachineMoveInterpolator
	{
    /// <summary>
    /// Tolerance for deciding that a scaled factor sits on a segment boundary, absorbing float
    /// rounding.
    /// </summary>
    private float TOLERANCE = 0.0001f;
    private MachineMove m_previousMove;
    private MachineMove m_move;
		/// <summary>
		/// Constructor
		/// </summary>
		public MachineMoveInterpolator(MachineMove previousMove, MachineMove move)
		{
      m_previousMove = previousMove;
      m_move = move;
		}
    /// <summary>
    /// Get an interpolated move.  factor is parameter in [0, 1] that denotes how long in the
    /// move you want be. 0.1 means you will be at 10 % of the move, and 1.0 is the move itself.
    /// </summary>
    public MachineMove GetInterpolatedMove(float fromFactor, float toFactor)
    {
      // toFactor must be in (0, 1] and fromFactor in [0, toFactor]; otherwise an
      // ArgumentOutOfRangeException names the bad parameter.
      if (toFactor > 0 && toFactor <= 1)
      {
        if (fromFactor >= 0 && fromFactor <= toFactor)
        {
          MachineMove result;

          // The full range returns the same MachineMove instance, not a new one.
          if (fromFactor == 0 && toFactor == 1)
          {
            // If we just want the whole buffered move.  Just send it to output
            result = m_move;
          }
          else
          {
            // Capacity estimate: ceil(count * span) plus one for a possible interpolated end
            // segment.
            List<MachineMoveSegment> resultSegments = 
              new List<MachineMoveSegment>((int)System.Math.Ceiling((m_move.Segments.Count * (toFactor - fromFactor))) + 1);

            // Example with 4 segments and fromFactor 0.3: 1.2 floors to index 1. Segment 1 ends at
            // 0.5, so it is the first copied, and segment 0, ending at 0.25, is skipped.
            float objectPartStart = (float)m_move.Segments.Count * fromFactor;
            {
              int fromObjectIndex;
              double roundedobjectPartStart = System.Math.Round(objectPartStart);
              if (MathUtil.IsEq(objectPartStart, (float)roundedobjectPartStart, TOLERANCE))
              {
                fromObjectIndex = (int)roundedobjectPartStart;
              }
              else
              {
                fromObjectIndex = (int)System.Math.Floor(objectPartStart);
              }
              int newFromIndex = fromObjectIndex;

              float adjustedFromMark = (float)(fromObjectIndex + 1) / m_move.Segments.Count;
              // If fromFactor lies within tolerance, in factor units, of the end of segment
              // fromObjectIndex, copying starts at the next segment instead.
              if (MathUtil.IsEq(adjustedFromMark, fromFactor, TOLERANCE))
              {
                newFromIndex = fromObjectIndex + 1;
              }

              int toObjectIndex;
              {
                // Example with 4 segments and toFactor 0.6: 2.4 floors to index 2, so segments up
                // to index 1 are copied.
                float objectPartEnd = (float)m_move.Segments.Count * toFactor;
                double roundedobjectPartEnd = System.Math.Round(objectPartEnd);
                if (MathUtil.IsEq(objectPartEnd, (float)roundedobjectPartEnd, TOLERANCE))
                {
                  toObjectIndex = (int)roundedobjectPartEnd;
                }
                else
                {
                  toObjectIndex = (int)System.Math.Floor(objectPartEnd);
                }
              }
              for (int i = newFromIndex; i < toObjectIndex; ++i)
              {
                var segments = m_move.Segments;
                resultSegments.Add(segments[i]);
              }
              float equalityFromMark = (float)toObjectIndex / m_move.Segments.Count;
              // An end between boundaries adds one interpolated segment. A toFactor of 0.5 with 4
              // segments lands exactly on segment 1 and adds none.
              if (!MathUtil.IsEq(equalityFromMark, toFactor, TOLERANCE))
              {
                int interpolationIndex = toObjectIndex - 1;

                MachineMoveSegment interpolatedSegment;

                // Calculate the interpolated fraction.
                if (interpolationIndex < 0)
                {
                  // Special for case fromIndex = -1
                  interpolatedSegment = m_previousMove.Segments.Last();
                }
                else
                {
                  interpolatedSegment = m_move.Segments[interpolationIndex];
                }
                MachineMoveSegment interpolationEndSegment = m_move.Segments[interpolationIndex + 1];

                // Fraction of the way from the start segment to the end segment. Example: 4
                // segments, toFactor 0.6: 2.4 - (3 - 1) = 0.4, blending segment 1 (at 0.5) and
                // segment 2 (at 0.75).
                float factor_ = (float)((float)m_move.Segments.Count * toFactor - ((float)System.Math.Ceiling((m_move.Segments.Count * toFactor)) - 1));

                List<AxisValue> interpolated = MachineMoveUtils.GetInterpolatedAxisValues(interpolatedSegment.AxisValues, interpolationEndSegment.AxisValues, factor_);
                resultSegments.Add(new MachineMoveSegment(interpolated));
              }
              else
              {
                // Add last segment if nothing has been added.
                if (resultSegments.Count == 0)
                {
                  // A zero-length range still yields one segment. Example: from 0.5 to 0.5 with 4
                  // segments copies nothing, so segment 1, the point at 0.5, is returned alone.
                  int lastIndex = toObjectIndex - 1;
                  MachineMoveSegment lastSegment;
                  if (lastIndex < 0)
                  {
                    lastSegment = m_previousMove.Segments.Last();
                  }
                  else
                  {
                    lastSegment = m_move.Segments[lastIndex];
                  }
                  resultSegments.Add(lastSegment);
                }
              }
            }

            result = new MachineMove(m_move.MoveInfo.Value, resultSegments, m_move.Flags);
            result.RapidSpindleAxes = m_move.RapidSpindleAxes;
            result.RapidStreams = m_move.RapidStreams;
            result.UncheckedAxes = m_move.UncheckedAxes;
            result.IgnoredCollisionPairsCommands = m_move.IgnoredCollisionPairsCommands;
            result.ThreadCommands = m_move.ThreadCommands;
          }

          return result;
        }
        else
        {
          throw new ArgumentOutOfRangeException("fromFactor");
        }
      }
      else
      {
        throw new ArgumentOutOfRangeException("toFactor");
      }
    }
  }
}
