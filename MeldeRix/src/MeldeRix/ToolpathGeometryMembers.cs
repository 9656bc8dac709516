using System;
using System.Collections.Generic;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>
    /// Lengths, geometry and polylines of the toolpath between two moves.
    /// </summary>
    public partial class ToolpathGeometry
    {
        /// <summary>
        /// Length travelled from <paramref name="fromMove"/> to <paramref name="toMove"/>: along the
        /// arc for an arc move, straight otherwise.
        /// </summary>
        public static double GetLength(VerifyMove fromMove, VerifyMove toMove, OperationInfo operation, bool isUpperWireHolder)
        {
            VerifyMoveData to = toMove.MoveData.Value;
            if (to.ArcData.HasValue)
            {
                VerifyMoveData from = fromMove.MoveData.Value;
                ZENNOMEXData start = isUpperWireHolder && from.UpperWireHolderZENNOMEXData.HasValue
                    ? from.UpperWireHolderZENNOMEXData.Value
                    : from.ZENNOMEXData;
                return TAMath.MoveLengthForArcData(start, to.ArcData.Value);
            }
            return (GetPosition(toMove, operation, isUpperWireHolder) - GetPosition(fromMove, operation, isUpperWireHolder)).Length;
        }

        /// <summary>
        /// The geometry of the move: an arc for an arc move, a line otherwise.
        /// </summary>
        public static Geometry3d GetGeometry(VerifyMove fromMove, VerifyMove toMove, OperationInfo operation, bool isUpperWireHolder)
        {
            Vectorf start = GetPosition(fromMove, operation, isUpperWireHolder);
            Vectorf end = GetPosition(toMove, operation, isUpperWireHolder);
            VerifyMoveData to = toMove.MoveData.Value;
            if (to.ArcData.HasValue)
            {
                ArcData arc = to.ArcData.Value;
                return new Arc3d(start, end, arc.Center, arc.Normal, arc.IsClockwise ? -System.Math.Abs(arc.SweepAngle) : System.Math.Abs(arc.SweepAngle));
            }
            return new Line3d(start, end);
        }

        /// <summary>
        /// The points of the move from <paramref name="fromMove"/> to <paramref name="toMove"/>;
        /// an arc is split into chords no farther than <paramref name="arcTolerance"/> from it.
        /// None when either move has no motion data.
        /// </summary>
        public static Optional<IEnumerable<Vectorf>> GetPolyline(VerifyMove fromMove, VerifyMove toMove, bool isLowerWireHolder, float arcTolerance)
        {
            if (!fromMove.MoveData.HasValue || !toMove.MoveData.HasValue)
            {
                return Optional.None<IEnumerable<Vectorf>>();
            }
            var points = new List<Vectorf> { fromMove.GetPosition(!isLowerWireHolder) };
            if (toMove.MoveData.Value.ArcData.HasValue && arcTolerance > 0)
            {
                var interpolator = new VerifyMoveInterpolator(fromMove, toMove);
                int steps = interpolator.GetNumArcSegments(arcTolerance);
                foreach (VerifyMove m in interpolator.GetInterpolatedMoves(steps))
                {
                    points.Add(m.GetPosition(!isLowerWireHolder));
                }
            }
            else
            {
                points.Add(toMove.GetPosition(!isLowerWireHolder));
            }
            return Optional.Some<IEnumerable<Vectorf>>(points);
        }

        /// <summary>
        /// The end position of <paramref name="toMove"/>; None without motion data.
        /// </summary>
        public static Optional<Vectorf> GetPosition(VerifyMove fromMove, VerifyMove toMove, bool isLowerWireHolder, float arcTolerance)
        {
            return toMove.MoveData.HasValue ? Optional.Some(toMove.GetPosition(!isLowerWireHolder)) : Optional.None<Vectorf>();
        }

        /// <summary>
        /// The tool orientation at the end of <paramref name="toMove"/>; None without motion data.
        /// </summary>
        public static Optional<Vectorf> GetOrientation(VerifyMove fromMove, VerifyMove toMove, bool isLowerWireHolder, float arcTolerance)
        {
            return toMove.MoveData.HasValue ? Optional.Some(GetOrientation(toMove, !isLowerWireHolder)) : Optional.None<Vectorf>();
        }
    }
}
