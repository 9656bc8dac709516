/*
 * Tests MeldeRix simulation parts built from the Moves helpers. SimulationPosition walks an
 * operation list both by a global move index and by operation and move index, skipping empty
 * operations. Move lengths, durations and interpolators are checked against worked geometry,
 * EnrichedSimulationConditions decide when a step stops, and CollisionSummary merges reported
 * collisions into move intervals. Full runs feed a DataProvider's settings, operations, kinematics
 * and IOF data into CollisionCheckingSimulation or MachineSimulation and call Step until it
 * returns no value. The last tests cover picking colours and ToolpathGeometry positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MeldeRix;
using MeldeRix.Util;
using Xunit;

namespace MeldeRix.Tests
{
    public class PositionTests
    {
        /// <summary>
        /// Three operations of 2, 0 and 3 moves give global indices 0 to 4. Index 2 is operation 2,
        /// move 0, because operation 1 is empty. The tip goes around a 10 by 10 square.
        /// </summary>
        private static readonly OperationList<VerifyOperation, VerifyMove> Ops = Moves.List(
            new[] { Moves.Linear(0, 0, 0), Moves.Linear(10, 0, 0) },
            new VerifyMove[0],
            new[] { Moves.Linear(10, 10, 0), Moves.Linear(0, 10, 0), Moves.Linear(0, 0, 0) });

        [Fact]
        public void StepsThroughAllMovesAndAccumulatesLength()
        {
            var seen = new List<string>();
            Optional<SimulationPosition> p = Optional.Some(SimulationPosition.FromIndex(Ops, 0));
            while (p.HasValue)
            {
                seen.Add(p.Value.ToString());
                // Next returns no value after the last move, which ends the walk. Five positions
                // means the empty operation added none.
                p = p.Value.Next(0);
            }
            Assert.Equal(5, seen.Count);
            SimulationPosition last = SimulationPosition.FromIndex(Ops, 4);
            Assert.Equal(30.0, last.ElapsedLength, 3);
        }

        [Fact]
        public void NextAndPreviousSkipEmptyOperations()
        {
            // Move 1 is the last of operation 0, so Next lands on operation 2, move 0, global
            // index 2, and Previous goes back over the empty operation.
            SimulationPosition end = SimulationPosition.FromOperationMoveIndices(Ops, 0, 1);
            SimulationPosition next = end.Next(0).Value;
            Assert.Equal((2, 0, 2), (next.OperationIndex, next.MoveIndex, next.Index));
            SimulationPosition back = next.Previous().Value;
            Assert.Equal((0, 1), (back.OperationIndex, back.MoveIndex));
            // The first position has no previous one and the last has no next one.
            Assert.False(SimulationPosition.FromIndex(Ops, 0).Previous().HasValue);
            Assert.False(SimulationPosition.FromIndex(Ops, 4).Next(0).HasValue);
        }

        /// <summary>
        /// Index 2 resolves to operation 2 because operation 1 holds no moves, and index 4 is the
        /// third move there.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0)]
        [InlineData(2, 2, 0)]
        [InlineData(4, 2, 2)]
        public void GoToFindsOperationAndMove(int index, int op, int move)
        {
            SimulationPosition p = SimulationPosition.FromIndex(Ops, 0).GoTo(index).Value;
            Assert.Equal((op, move), (p.OperationIndex, p.MoveIndex));
        }

        [Fact]
        public void IndexOutsideListThrows()
        {
            // Valid indices run from 0 to 4, so 5 is one past the end.
            Assert.Throws<ArgumentOutOfRangeException>(() => SimulationPosition.FromIndex(Ops, 5));
        }
    }

    public class LengthAndInterpolationTests
    {
        [Fact]
        public void ArcMoveLengthFollowsTheArc()
        {
            // The arc runs from (10, 0) to (0, 10) about the origin, with radius 10 and sweep 90.
            // Its length is therefore a quarter of 20π, which is 5π, and at the default feed of
            // 100 its duration is 5π / 100.
            var ops = Moves.List(new[] { Moves.Linear(10, 0, 0), Moves.Arc(0, 10, new Vectorf(0, 0, 0), 90) });
            Assert.Equal(5 * System.Math.PI, ops[0].GetLength(1), 3);
            Assert.Equal(5 * System.Math.PI / 100, ops[0].GetDuration(1), 5);
        }

        /// <summary>
        /// Halfway along a sweep of 90 from (10, 0), the tip is at 45 degrees: 10 · cos 45 = √50 ≈
        /// 7.071 on each axis. Counterclockwise ends at (0, 10), so Y is positive; clockwise ends
        /// at (0, -10), so Y is negative.
        /// </summary>
        [Theory]
        [InlineData(false, 0, 10)]
        [InlineData(true, 0, -10)]
        public void ArcInterpolationTurnsWithItsDirection(bool clockwise, float x, float y)
        {
            var interpolator = new VerifyMoveInterpolator(Moves.Linear(10, 0, 0), Moves.Arc(x, y, new Vectorf(0, 0, 0), 90, clockwise));
            Vectorf half = interpolator.GetInterpolatedMove(0.5f).GetPosition(false);
            float r = (float)System.Math.Sqrt(50);
            Assert.Equal(r, half.X, 3);
            Assert.Equal(clockwise ? -r : r, half.Y, 3);
        }

        [Fact]
        public void RotaryAngleIsInterpolated()
        {
            VerifyMove from = Moves.Linear(0, 0, 0), to = Moves.Linear(10, 0, 0);
            from.MoveData.Value.RotaryData = Optional.Some(new RotaryData { Angle = 0, Axis = Vectorf.UnitX, BasePoint = new Vectorf() });
            to.MoveData.Value.RotaryData = Optional.Some(new RotaryData { Angle = 90, Axis = Vectorf.UnitX, BasePoint = new Vectorf() });
            // A quarter of the way along, the angle is 0.25 × 90 = 22.5 and X is 0.25 × 10 = 2.5.
            // A turn about the X axis leaves a point on that axis where it is.
            VerifyMove quarter = new VerifyMoveInterpolator(from, to).GetInterpolatedMove(0.25f);
            Assert.Equal(22.5f, quarter.MoveData.Value.RotaryData.Value.Angle, 3);
            Assert.Equal(2.5f, quarter.GetPosition(false).X, 3);
        }

        [Fact]
        public void InterpolationFactorOutsideRangeThrows()
        {
            var interpolator = new VerifyMoveInterpolator(Moves.Linear(0, 0, 0), Moves.Linear(1, 0, 0));
            // The factor 1.5 lies past the end of the move and is rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => interpolator.GetInterpolatedMove(1.5f));
        }

        [Fact]
        public void MachineMoveIsCutBetweenSegments()
        {
            // Four segments end at X = 10, 20, 30 and 40, starting from X = 0.
            var segs = Enumerable.Range(1, 4).Select(i => new MachineMoveSegment(new List<AxisValue> { new AxisValue("X", i * 10) })).ToList();
            var move = new MachineMove(new MoveInfo(1, 1), segs, 0);
            // Over the path of length 40, 0.25 falls at X = 10 and 0.6 at X = 24. The part
            // therefore holds the segment ending at 20 and the cut one ending at 24.
            MachineMove part = new MachineMoveInterpolator(Moves.Axes(0), move).GetInterpolatedMove(0.25f, 0.6f);
            Assert.Equal(new[] { 20.0, 24.0 }, part.Segments.Select(s => System.Math.Round(s.AxisValues[0].Value, 3)));
        }

        [Fact]
        public void MoveLengthCalculatorMeasuresTipTravelAndRotaryTurns()
        {
            var ops = new OperationList<MachineOperation, MachineMove>();
            // The calculator exists before any move is added, so it must pick up operations
            // completed later. Walking is waited on for up to 5 seconds before the lengths are
            // read.
            using (var calculator = new MoveLengthCalculator(ops, ExceptionHandler.GlobalInstance))
            {
                var op = new MachineOperation { OperationInfo = new OperationInfo(1, "Op") };
                ops.AddOperation(op);
                op.AddMove(Moves.Axes(0, 0, 0, 0));
                op.AddMove(Moves.Axes(3, 4, 0, 0));
                op.AddMove(Moves.Axes(3, 4, 0, 45));
                op.Complete();
                ops.Complete();
                Assert.True(calculator.Walking.Wait(5000));
                // The first move has length 0, and (0, 0) to (3, 4) is 5. Turning C by 45 with the
                // tip standing still adds 45, for a total of 50.
                Assert.Equal(new[] { 0.0, 5.0, 45.0 }, Enumerable.Range(0, 3).Select(i => op.GetLength(i)));
                Assert.Equal(50.0, op.TotalLength);
            }
        }

        [Fact]
        public void EachRotaryAxisCountsItsOwnTurn()
        {
            // The DataProvider's LengthCalculator measures its MachineOperations without any
            // explicit setup.
            using (var data = new DataProvider())
            {
                var op = new MachineOperation { OperationInfo = new OperationInfo(1, "Op") };
                data.MachineOperations.AddOperation(op);
                foreach (double[] v in new[] { new double[] { 0, 0, 0, 0, 0 }, new double[] { 6, 8, 0, 0, 0 }, new double[] { 6, 8, 0, 30, 30 }, new double[] { 6, 8, 0, 40, 20 } })
                {
                    var axes = new List<AxisValue> { new AxisValue("X", v[0]), new AxisValue("Y", v[1]), new AxisValue("Z", v[2]), new AxisValue("A", v[3]), new AxisValue("C", v[4]) };
                    op.AddMove(new MachineMove(new MoveInfo(1, 1), new List<MachineMoveSegment> { new MachineMoveSegment(axes) }, 0));
                }
                op.Complete();
                data.MachineOperations.Complete();
                Assert.True(data.LengthCalculator.Walking.Wait(5000));
                // The first move is 0, and (6, 8) from the origin is 10. A and C each turn 30,
                // adding 60. A goes +10 and C goes -10, adding 20 because each turn counts by its
                // size. The total is 90.
                Assert.Equal(new[] { 0.0, 10.0, 60.0, 20.0 }, Enumerable.Range(0, 4).Select(i => op.GetLength(i)));
                Assert.Equal(90.0, op.TotalLength);
            }
        }
    }

    public class StopConditionTests
    {
        /// <summary>
        /// Builds a two-move operation from X = 0 to X = 1 with the given operation number. It
        /// returns the conditions CheckStep reports for a step at moveIndex whose tip moved along X
        /// from prevX to x.
        /// </summary>
        private static SimulationConditions Check(EnrichedSimulationConditions c, int moveIndex, float prevX, float x, int opNo = 1)
        {
            var ops = Moves.List(new[] { Moves.Linear(0, 0, 0), Moves.Linear(1, 0, 0) });
            ops[0].OperationInfo.OperationNo = opNo;
            var pos = SimulationPosition.FromOperationMoveIndices(ops, 0, moveIndex);
            var result = new SimulationStepResult(pos, ops[0], ops[0][moveIndex],
                Optional.Some(new Vectorf(prevX, 0, 0)), Optional.Some(new Vectorf(x, 0, 0)), false);
            return c.CheckStep(pos, result);
        }

        /// <summary>
        /// With the limit at 5, crossing it in either direction fires, ending exactly on 5 fires,
        /// and staying below it does not.
        /// </summary>
        [Theory]
        [InlineData(4f, 6f, true)]
        [InlineData(6f, 4f, true)]
        [InlineData(1f, 4f, false)]
        [InlineData(4f, 5f, true)]
        public void XValueExceededFiresWhenCrossingOrReaching(float prev, float x, bool fires)
        {
            var c = new EnrichedSimulationConditions { Conditions = SimulationConditions.XValueExceeded, XValue = 5 };
            Assert.Equal(fires ? SimulationConditions.XValueExceeded : SimulationConditions.None, Check(c, 1, prev, x));
        }

        /// <summary>
        /// Operation 3 lies in the range 2 to 4 and fires on move 0, while operation 9 lies
        /// outside. At move 1 the same operation 3 does not fire, so the match is tied to an
        /// operation's first move.
        /// </summary>
        [Theory]
        [InlineData(3, 0, true)]
        [InlineData(9, 0, false)]
        [InlineData(3, 1, false)]
        public void OperationNumberMatchesRangesOnFirstMove(int opNo, int moveIndex, bool fires)
        {
            var c = new EnrichedSimulationConditions
            {
                Conditions = SimulationConditions.OpNoMatch,
                OperationNumbers = new List<Range<int>> { new Range<int>(2, 4) },
            };
            Assert.Equal(fires, Check(c, moveIndex, 0, 0, opNo) == SimulationConditions.OpNoMatch);
        }

        [Fact]
        public void StepMatchUsesOneBasedStep()
        {
            // Step number 2 matches move index 1 and not move index 0.
            var c = new EnrichedSimulationConditions { Conditions = SimulationConditions.StepMatch, StepNumber = 2 };
            Assert.Equal(SimulationConditions.StepMatch, Check(c, 1, 0, 1));
            Assert.Equal(SimulationConditions.None, Check(c, 0, 0, 1));
        }
    }

    public class CollisionSummaryTests
    {
        /// <summary>
        /// A simulation whose engine hooks do nothing, so collisions can be fed straight into its
        /// summary through the protected ReportCollision.
        /// </summary>
        private sealed class ReportingSimulation : Simulation
        {
            public ReportingSimulation(IOperationList<IOperation<IMove>, IMove> ops)
                : base(default(SimulationType), null, ops, null, null)
            {
            }

            public void Collide(int move, MachinePart a, MachinePart b)
            {
                ReportCollision(move, a, b);
            }

            public override void Flush() { }
            protected override List<Stock> InternalInitializeSimulation() { return new List<Stock>(); }
            protected override void InternalResetSimulation() { }
            protected override void InternalRecreateEngine() { }
            protected override void InternalNextStep(SimulationPosition currentPos, SimulationPosition nextPos, out Optional<Vectorf> previousToolTipPos, out Optional<Vectorf> toolTipPos)
            {
                previousToolTipPos = Optional.None<Vectorf>();
                toolTipPos = Optional.None<Vectorf>();
            }
            protected override void InternalJumpTo(SimulationPosition curPos, SimulationPosition newPosition) { }
            public override BoundingBoxf GetBoundingBox(SimulationBoundingBoxType bboxType) { return new BoundingBoxf(); }
        }

        /// <summary>
        /// Collects the summary's intervals by enumerating it.
        /// </summary>
        private static List<CollisionMoveInterval> Intervals(CollisionSummary summary)
        {
            var result = new List<CollisionMoveInterval>();
            foreach (CollisionMoveInterval i in summary)
            {
                result.Add(i);
            }
            return result;
        }

        [Fact]
        public void ContiguousMovesWithSamePairsMergeIntoOneInterval()
        {
            var sim = new ReportingSimulation(Moves.List(new[] { Moves.Linear(0, 0, 0) }));
            // Moves 3, 4, 5 and 8 collide tool with fixture. Move 4 also collides holder with
            // stock, reported after move 8.
            foreach (int move in new[] { 3, 4, 5, 8 })
            {
                sim.Collide(move, MachinePart.Tool, MachinePart.Fixture);
            }
            sim.Collide(4, MachinePart.Holder, MachinePart.Stock);
            var intervals = Intervals(sim.CollisionReport);
            // Move 4 has two pairs, so it cannot merge with 3 or 5, and 8 is not adjacent to 5.
            // The result is four single-move intervals.
            Assert.Equal(new[] { (3, 3, 1), (4, 4, 2), (5, 5, 1), (8, 8, 1) }, intervals.Select(i => (i.From, i.To, i.CollisionPairs.Count)));

            sim.CollisionReport.Reset();
            sim.Collide(1, MachinePart.Tool, MachinePart.Fixture);
            sim.Collide(2, MachinePart.Tool, MachinePart.Fixture);
            // After Reset the summary is empty, and moves 1 and 2 with the same pair merge into
            // one interval from 1 to 2.
            Assert.Equal((1, 2), Intervals(sim.CollisionReport).Select(i => (i.From, i.To)).Single());
        }

        [Fact]
        public void EnumerationStopsWhenSummaryChanges()
        {
            var sim = new ReportingSimulation(Moves.List(new[] { Moves.Linear(0, 0, 0) }));
            sim.Collide(1, MachinePart.Tool, MachinePart.Machine);
            sim.Collide(5, MachinePart.Tool, MachinePart.Machine);
            using (IEnumerator<CollisionMoveInterval> e = sim.CollisionReport.GetEnumerator())
            {
                Assert.True(e.MoveNext());
                // A collision reported during enumeration makes the next MoveNext return false
                // instead of continuing.
                sim.Collide(9, MachinePart.Tool, MachinePart.Machine);
                Assert.False(e.MoveNext());
            }
        }
    }
}

namespace MeldeRix.Tests
{
    public class SteppingTests
    {
        /// <summary>
        /// Makes a mesh of six vertices, three at z = -half and three at z = +half, with x and y at
        /// ±half.
        /// </summary>
        private static Meshf Cube(float half)
        {
            var v = new List<float>();
            foreach (float z in new[] { -half, half })
            {
                v.AddRange(new[] { -half, -half, z, half, -half, z, half, half, z });
            }
            return Meshf.FromVertices(v.ToArray());
        }

        [Fact]
        public void SteppingReportsToolTipsAndFixtureCollisions()
        {
            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                // The tip goes down from Z = 10 to the origin and then out to X = 5. The fixture
                // mesh spans ±1 and the stock mesh ±3.
                data.VerifyOperations = Moves.List(new[] { Moves.Linear(0, 0, 10), Moves.Linear(0, 0, 0), Moves.Linear(5, 0, 0) });
                data.Kinematics.AddFixture(LatheComponents.LEFT_CHUCK, Cube(1));
                data.Kinematics.AddStock(LatheComponents.LEFT_STOCK, Cube(3));
                var sim = new CollisionCheckingSimulation(data, new SimulationSettingsParameterAdapter(data.Settings), null) { CollisionCheckingEnabled = true };
                sim.Initialize();
                // The stock added through the kinematics gives exactly one stock after Initialize.
                Assert.Single(sim.Stocks);

                var tips = new List<Vectorf>();
                var collided = new List<bool>();
                Optional<SimulationStepResult> r;
                while ((r = sim.Step(0)).HasValue)
                {
                    tips.Add(r.Value.ToolTipPosition.Value);
                    collided.Add(r.Value.IsInCollision);
                }
                Assert.Equal(new[] { new Vectorf(0, 0, 10), new Vectorf(0, 0, 0), new Vectorf(5, 0, 0) }, tips);
                // Z = 10 is clear of the fixture. The second move ends inside it and the third
                // leaves from it, so both collide and form the single interval 1 to 2.
                Assert.Equal(new[] { false, true, true }, collided);
                Assert.Equal((1, 2), Intervals(sim.CollisionReport));
                // CurrentPosition stays on the last move after Step returns no value. Reset clears
                // both it and the collision report.
                Assert.Equal(2, sim.CurrentPosition.Index);

                sim.Reset();
                Assert.Null(sim.CurrentPosition);
                Assert.Equal(0, sim.CollisionReport.Count);
            }
        }

        [Fact]
        public void FixtureCrossedInTheMiddleOfALineOrAnArcIsFound()
        {
            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                data.Settings.Instance.Tolerances.ArcInterpolationTolerance = 0.01f;
                // The second move crosses the origin from X = -10 to 10, and the third stays at X
                // = 10. The counterclockwise arc about (0, -10) from (10, -10) to (-10, -10)
                // passes (0, 0) at its midpoint. So the line and the arc collide even though their
                // end points are clear.
                data.VerifyOperations = Moves.List(new[]
                {
                    Moves.Linear(-10, 0, 0), Moves.Linear(10, 0, 0), Moves.Linear(10, -10, 0), Moves.Arc(-10, -10, new Vectorf(0, -10, 0), 180),
                });
                data.Kinematics.AddFixture(LatheComponents.LEFT_CHUCK, Cube(1));
                var sim = new CollisionCheckingSimulation(data, new SimulationSettingsParameterAdapter(data.Settings), null) { CollisionCheckingEnabled = true };
                sim.Initialize();
                var collided = new List<bool>();
                Optional<SimulationStepResult> r;
                while ((r = sim.Step(0)).HasValue)
                {
                    collided.Add(r.Value.IsInCollision);
                }
                Assert.Equal(new[] { false, true, false, true }, collided);
            }
        }

        /// <summary>
        /// Gives the first interval of the summary, or (-1, -1) when it has none.
        /// </summary>
        private static (int, int) Intervals(CollisionSummary summary)
        {
            foreach (CollisionMoveInterval i in summary)
            {
                return (i.From, i.To);
            }
            return (-1, -1);
        }

        [Fact]
        public void MachineSimulationHasAStockForEachStockOfTheIOFData()
        {
            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                Meshf blank = Meshf.FromVertices(new float[] { 0, 0, 0, 10, 0, 0, 10, 10, 10 });
                // Each named mesh in IOFData.Stocks becomes an IOFStock with that name and the
                // same mesh instance.
                data.IOFData.Stocks = new Dictionary<string, Meshf> { { "blank", blank } };
                var op = new MachineOperation { OperationInfo = new OperationInfo(1, "Op") };
                data.IOFData.Operations.AddOperation(op);
                op.AddMove(Moves.Axes(0, 0, 10));
                op.AddMove(Moves.Axes(10, 0, 0));
                op.Complete();
                data.IOFData.Operations.Complete();
                var simulation = new MachineSimulation(data, new SimulationSettingsParameterAdapter(data.Settings), null);
                simulation.Initialize();
                var stock = Assert.IsAssignableFrom<IOFStock>(Assert.Single(simulation.Stocks).Value);
                Assert.Equal("blank", stock.Name);
                Assert.Same(blank, stock.GetMesh(0));
                data.IOFData.Stocks = null;
                // Initialize builds the stocks again, so with no IOF stocks the list is empty.
                simulation.Initialize();
                Assert.Empty(simulation.Stocks);
            }
        }

        [Fact]
        public void PickingColoursIdentifyTheirObjects()
        {
            var table = new MeldeRix.Graphics.OpenGL.PickingColorTable();
            object a = new object(), b = new object();
            // Each object gets its own colour, and the same one on every request. The id read from
            // a colour maps back to its object. The expected ids for the first two objects are
            // 1100 and 1200, and an unassigned id gives null.
            System.Drawing.Color ca = table.GetPickingColor(a), cb = table.GetPickingColor(b);
            Assert.NotEqual(ca, cb);
            Assert.Equal(ca, table.GetPickingColor(a));
            Assert.Same(b, table.GetItem(MeldeRix.Graphics.OpenGL.OpenGLUtilities.ColorToId(cb)));
            Assert.Equal(new[] { 1100, 1200 }, new[] { ca, cb }.Select(MeldeRix.Graphics.OpenGL.OpenGLUtilities.ColorToId));
            Assert.Null(table.GetItem(999));
        }
    }
}

namespace MeldeRix.Tests
{
    public class ToolpathPositionTests
    {
        [Fact]
        public void PositionAppliesWireHeightToolCenterOffsetAndRotaryTurnInOrder()
        {
            VerifyMove move = Moves.Linear(10, 0, 0);
            move.MoveData.Value.UpperWireHolderZENNOMEXData = Optional.Some(new ZENNOMEXData { Position = new Vectorf(10, 0, 10), Orientation = Vectorf.UnitZ });
            var info = new OperationInfo(1, "Wire") { XYWireHeight = 0.5f, toolCenterCompOffset = 2f };
            // Half the wire height between Z 0 and the upper holder's Z 10 gives 5, and the offset
            // of 2 along the +Z orientation brings it to 7.
            Vectorf p = ToolpathGeometry.GetPosition(move, info, false);
            Assert.Equal(new Vectorf(10, 0, 7), p);

            move.MoveData.Value.RotaryData = Optional.Some(new RotaryData { Angle = 90, Axis = Vectorf.UnitZ, BasePoint = new Vectorf() });
            // Without wire data the point is the move's own (10, 0, 0), and a turn of 90 about +Z
            // from the origin is expected to land at (0, -10).
            Vectorf turned = ToolpathGeometry.GetPosition(move, new OperationInfo(1, "Rotary"), false);
            Assert.Equal(0f, turned.X, 4);
            Assert.Equal(-10f, turned.Y, 4);

            // A direction turns about the axis alone: a base point off the origin does not shift it.
            move.MoveData.Value.RotaryData = Optional.Some(new RotaryData { Angle = 90, Axis = Vectorf.UnitZ, BasePoint = new Vectorf(5, 0, 0) });
            Vectorf orientation = ToolpathGeometry.GetOrientation(move, false);
            Assert.Equal((0f, 0f, 1f), ((float)System.Math.Round(orientation.X, 4), (float)System.Math.Round(orientation.Y, 4), orientation.Z));
        }

        [Fact]
        public void VerifyCreatorGivesTheToolPointsAndLines()
        {
            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                data.VerifyOperations = Moves.List(new[] { Moves.Linear(10, 0, 20), Moves.Linear(10, 0, 5), Moves.Linear(0, 0, 5), Moves.Linear(0, 0, 20) });
                // The points for operation 0, moves 0 to 3 inclusive, are the four move positions.
                // Moves 0 to 1 give one polyline through the first two positions.
                VerifyOperationToolpathCreator creator = new ToolpathCreatorProvider(data).GetVerifyTPCreator();
                Assert.Equal(new[] { new Vectorf(10, 0, 20), new Vectorf(10, 0, 5), new Vectorf(0, 0, 5), new Vectorf(0, 0, 20) },
                    creator.GetPointsAsync(0, 0, 3).Result.Select(p => p.Value));
                Assert.Equal(new[] { new Vectorf(10, 0, 20), new Vectorf(10, 0, 5) }, creator.GetPolylinesAsync(0, 0, 1).Result.Single().Value);
            }
        }

        [Theory]
        [InlineData(new string[0], "[]")]
        [InlineData(new[] { "X" }, "[(X, 1.5)]")]
        [InlineData(new[] { "X", "C" }, "[(X, 1.5);(C, 1.5)]")]
        public void AxisValuesAreListedInBrackets(string[] axes, string expected)
        {
            var values = axes.Select(a => new Pair<string, float>(a, 1.5f)).ToList();
            // The invariant culture makes 1.5 print with a point. Entries are joined by ; without
            // spaces, and an empty list gives [].
            System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            Assert.Equal(expected, Module1.FormatAxisValues(values));
        }
    }
}
