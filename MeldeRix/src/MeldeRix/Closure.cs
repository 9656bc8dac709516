/*
 * Turns moves of one operation into positions and orientations. Each instance is bound to a
 * creator, an operation index and a starting move offset given at construction. GetPolyline
 * interpolates from a stored move to a caller-supplied move and maps each resulting move through
 * GetPosition.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections;
using System;
using MeldeRix;
using OpenTK;
using System.Linq;
using MeldeRix.Util;

namespace MeldeRix
{
	internal class Closure
	{
        private readonly VerifyOperationToolpathCreator m_creator;
        private readonly int m_opIdx;
        private readonly int m_idxOffset;

        public Closure(VerifyOperationToolpathCreator creator, int opIdx, int fromMoveIdx) {
            this.m_creator = creator;
            this.m_opIdx = opIdx;
            this.m_idxOffset = fromMoveIdx;
        }

		/// <summary>
		/// The start move is the stored move at offset plus idx, e.g. offset 10 and idx 3 reads
		/// move 13. Arc moves get a segment count from the creator's arc tolerance; other moves use
		/// one interpolation. The start move leads the returned sequence, and the result is empty
		/// when either move lacks move data.
		/// </summary>
		public Optional<IEnumerable<Vectorf>> GetPolyline(int idx, VerifyMove toMove)
		{
            var fromMove = this.m_creator.m_operations[this.m_opIdx][this.m_idxOffset + idx];
            if (fromMove.MoveData.HasValue && toMove.MoveData.HasValue) {
                var interpolator = new VerifyMoveInterpolator(fromMove,toMove);
                int numInterpolations = 1;
                if (toMove.Flags.HasFlag(MoveFlags.MOVE_ARC))
                    numInterpolations = interpolator.GetNumArcSegments(this.m_creator.m_arcInterpolationTolerance);
                var interpolatedMoves = interpolator.GetInterpolatedMoves(numInterpolations);
                var allMoves = new VerifyMove[] { fromMove }.Concat(interpolatedMoves);
                return Optional.Some(allMoves.Select(this.GetPosition));
            }
            return new Optional<IEnumerable<Vectorf>>();
        }

        public Optional<Vectorf> GetPosition(int unused, VerifyMove move) {
            if (move.MoveData.HasValue) {
                return Optional.Some(this.GetPosition(move));
            }
            return new Optional<Vectorf>();
        }

        public Vectorf GetPosition(VerifyMove move) {
            return ToolpathGeometry.GetPosition(move, this.m_creator.m_operations[this.m_opIdx].OperationInfo, this.m_creator.m_isUpperWireHolder);
        }

        /// <summary>
        /// Gives an orientation only for moves that have move data and no lathe matrix; the integer
        /// argument is ignored.
        /// </summary>
        public Optional<Vectorf> GetOrientation(int unused, VerifyMove move) {
            if (move.MoveData.HasValue && move.LatheMatrix == null) {
                return Optional.Some(ToolpathGeometry.GetOrientation(move, false));
            }
            return new Optional<Vectorf>();
        }

    }
}
