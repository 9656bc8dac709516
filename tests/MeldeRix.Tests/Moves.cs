/*
 * Builds MeldeRix test data. Linear and Arc make VerifyMoves that all share one static
 * component-position table. List packs arrays of these moves into completed operations of a
 * completed OperationList. Axes makes a one-segment MachineMove from axis values.
 */
using System;
using System.Collections.Generic;
using MeldeRix;
using MeldeRix.Util;

namespace MeldeRix.Tests
{
    /// <summary>
    /// Builds operation lists of verification and machine moves.
    /// </summary>
    internal static class Moves
    {
        /// <summary>
        /// Holds one default ManagedTransformationMatrix per LatheComponents value, and the same
        /// dictionary is passed to every VerifyMove built here.
        /// </summary>
        private static readonly Dictionary<LatheComponents, ManagedTransformationMatrix> Position = Create();

        private static Dictionary<LatheComponents, ManagedTransformationMatrix> Create()
        {
            var result = new Dictionary<LatheComponents, ManagedTransformationMatrix>();
            foreach (LatheComponents c in Enum.GetValues(typeof(LatheComponents)))
            {
                result[c] = new ManagedTransformationMatrix();
            }
            return result;
        }

        /// <summary>
        /// Orientation is +Z and every move gets MoveInfo(1, 1). With the default feed of 100, a
        /// move of length 5π has a duration of 5π/100.
        /// </summary>
        public static VerifyMove Linear(float x, float y, float z, float feed = 100, MoveFlags flags = 0)
        {
            var data = new VerifyMoveData
            {
                ZENNOMEXData = new ZENNOMEXData { Position = new Vectorf(x, y, z), Orientation = Vectorf.UnitZ, FeedRate = feed },
            };
            return new VerifyMove(Optional.Some(new MoveInfo(1, 1)), flags, Optional.Some(data), Position);
        }

        /// <summary>
        /// The end point is a linear move at Z = height, and the arc data is attached to its move
        /// data. The move is then rebuilt with MoveFlags.Arc alone, so an arc carries no other
        /// flags. The tests give the sweep in degrees: a sweep of 90 about the origin from (10, 0)
        /// is a quarter circle of length 5π.
        /// </summary>
        public static VerifyMove Arc(float x, float y, Vectorf center, float sweep, bool clockwise = false, float height = 0)
        {
            VerifyMove m = Linear(x, y, height);
            m.MoveData.Value.ArcData = Optional.Some(new ArcData
            {
                Center = center, Normal = Vectorf.UnitZ, SweepAngle = sweep, IsClockwise = clockwise, HeightChange = height,
            });
            return new VerifyMove(m.MoveInfo, MoveFlags.Arc, m.MoveData, Position);
        }

        /// <summary>
        /// A list of operations holding the given moves; an empty array gives an empty operation.
        /// </summary>
        public static OperationList<VerifyOperation, VerifyMove> List(params VerifyMove[][] operations)
        {
            var list = new OperationList<VerifyOperation, VerifyMove>();
            // Operation numbers start at 1 and advance for each array, empty ones included. Each
            // operation is completed after its moves, and the list after all operations.
            int no = 1;
            foreach (VerifyMove[] moves in operations)
            {
                var op = new VerifyOperation { OperationInfo = new OperationInfo(no++, "Op") };
                list.AddOperation(op);
                foreach (VerifyMove m in moves)
                {
                    op.AddMove(m);
                }
                op.Complete();
            }
            list.Complete();
            return list;
        }

        /// <summary>
        /// Values map to X, Y, Z and C in that order, so at most four are accepted; fewer values
        /// give fewer axes.
        /// </summary>
        public static MachineMove Axes(params double[] xyzc)
        {
            string[] names = { "X", "Y", "Z", "C" };
            var values = new List<AxisValue>();
            for (int i = 0; i < xyzc.Length; i++)
            {
                values.Add(new AxisValue(names[i], xyzc[i]));
            }
            return new MachineMove(new MoveInfo(1, 1), new List<MachineMoveSegment> { new MachineMoveSegment(values) }, 0);
        }
    }
}
