/*
 * Verification operation that measures each move's length as the toolpath length from the previous
 * move. Its duration is that length divided by the move's feed rate.
 */
using System.Collections.Generic;

namespace MeldeRix
{
    /// <summary>
    /// Length and duration for verification moves, worked out from ZENNOMEX feed rate and toolpath
    /// geometry.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class VerifyOperation : Operation<VerifyMove>
    {
        public VerifierStockSpindleMode StockSpindleMode { get; private set; }

        public Dictionary<LatheComponents, Meshf> MeshReplacements { get; set; }



        protected override double GetDurationInternal(int moveIdx)
        {
            var verifyMove = this[moveIdx];

            if (!verifyMove.MoveData.HasValue)
            {
                return 0.0;
            }

            float feedRate = verifyMove.MoveData.Value.ZENNOMEXData.FeedRate;
            // A zero feed rate yields 0 rather than a division by zero. Otherwise a length of 12
            // at feed rate 4 gives 3.
            if (feedRate == 0)
            {
                return 0.0;
            }

            var res = GetLengthInternal(moveIdx) / feedRate;
            return res;
        }

        protected override double GetLengthInternal(int moveIdx)
        {
            // Move 0 has no predecessor, so the operation's first move always has zero length, and
            // with it zero duration.
            if (moveIdx <= 0)
            {
                return 0.0;
            }

            var verifyMove = this[moveIdx];
            var prevVerifyMove = this[moveIdx - 1];

            // Both this move and the previous one need data, because the geometry is measured
            // between the two.
            if (!verifyMove.MoveData.HasValue || !prevVerifyMove.MoveData.HasValue)
            {
                return 0.0;
            }

            double res = ToolpathGeometry.GetLength(prevVerifyMove, verifyMove, this.OperationInfo, false);
            return res;
        }
    }
}
