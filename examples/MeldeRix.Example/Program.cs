/*
 * Builds a verify operation list with one tool and four moves (a rapid approach, a plunge, a
 * straight cut and a quarter arc), completes it and walks its positions, printing move and elapsed
 * lengths. The same list then feeds a collision-checking simulation with a stock box and a chuck
 * box. After that the arc is interpolated, and a separate machine-move list has its lengths
 * computed by a background calculator. Last, the operation's stream calls are serialized into
 * memory and replayed into a handler that keeps each call's method name. The move builders share
 * the static move counter and the single machine-position dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using MeldeRix;
using MeldeRix.Util;

namespace MeldeRix.Example
{
    /// <summary>
    /// The host's part: builds an operation list with a tool and a few moves, steps through it,
    /// computes move lengths and interpolated positions, records the stream calls, serialises them
    /// and reads them back.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            // Both the default for new threads and the current thread use the invariant culture,
            // so numbers print with a decimal point whatever the machine's settings.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            var tool = new ToolWithMetaData
            {
                ToolId = 1,
                Type = UBVSToolType.UBVS_MILL,
                ToolInfo = new ToolInfo { ToolNumber = 7, Name = "Flat end mill D10" },
            };
            var operations = new OperationList<VerifyOperation, VerifyMove>();
            var operation = new VerifyOperation
            {
                OperationInfo = new OperationInfo(1, "Pocket"),
                Tool = Optional.Some(tool),
                ToolChange = Optional.Some(new ToolChangeInfo(true)),
            };
            operations.AddOperation(operation);
            operation.AddMove(Move(0, 0, 10, 1000, rapid: true));
            operation.AddMove(Move(0, 0, 0, 500));
            operation.AddMove(Move(20, 0, 0, 500));
            // The arc starts where the straight cut ends, (20, 0, 0), and ends at (0, 20, 0)
            // around the origin, which gives radius 20 and a 90 degree sweep.
            operation.AddMove(ArcMove(new Vectorf(0, 20, 0), new Vectorf(0, 0, 0), 90, 500));
            // The operation and then the list are completed after every move is added and before
            // any count, duration or position is read.
            operation.Complete();
            operations.Complete();

            Console.WriteLine("Moves: " + operations.NumMoves + ", duration " + operations.Duration.ToString("0.####") + " min");
            Optional<SimulationPosition> position = Optional.Some(SimulationPosition.FromIndex(operations, 0));
            while (position.HasValue)
            {
                SimulationPosition p = position.Value;
                VerifyMove move = operations[p.OperationIndex][p.MoveIndex];
                Console.WriteLine("Step " + p + ": tool at " + move.GetPosition(false)
                    + ", move length " + operations[p.OperationIndex].GetLength(p.MoveIndex).ToString("0.###")
                    + ", elapsed length " + p.ElapsedLength.ToString("0.###"));
                position = p.Next(0);
            }

            using (var data = new DataProvider())
            {
                data.Settings = new SimulationSettingsProvider(new SimulationSettings());
                data.VerifyOperations = operations;
                // The stock box spans 30 by 30 in X and Y and 20 in Z, with its top face at Z 0;
                // the chuck is a cube of side 2 centred on the origin.
                data.Kinematics.AddStock(LatheComponents.LEFT_STOCK, Box(-5, -5, -20, 25, 25, 0));
                data.Kinematics.AddFixture(LatheComponents.LEFT_CHUCK, Box(-1, -1, -1, 1, 1, 1));
                data.Kinematics.SetTool(tool.ToolId, tool);
                var simulation = new CollisionCheckingSimulation(data, new SimulationSettingsParameterAdapter(data.Settings), null)
                {
                    CollisionCheckingEnabled = true,
                };
                // Initialize runs once before stepping, and Step is then repeated until it returns
                // no value.
                simulation.Initialize();
                Console.WriteLine("Simulation stocks: " + simulation.Stocks.Count);
                Optional<SimulationStepResult> step;
                while ((step = simulation.Step(0)).HasValue)
                {
                    Console.WriteLine("Simulated " + step.Value.Position + ": tool tip " + step.Value.ToolTipPosition
                        + (step.Value.IsInCollision ? " (collision)" : ""));
                }
                Console.Write("Collision summary:" + Environment.NewLine + simulation.CollisionReport.Report);
            }

            var interpolator = new VerifyMoveInterpolator(operation[2], operation[3]);
            foreach (VerifyMove m in interpolator.GetInterpolatedMoves(3))
            {
                Console.WriteLine("Arc point: " + m.GetPosition(false));
            }

            var machineMoves = new OperationList<MachineOperation, MachineMove>();
            // The calculator is attached to the still empty list before the moves are added, and
            // Walking is awaited before any length is read. The second move spans 30 in X and 40
            // in Y, a straight distance of 50; the third changes only C, from 0 to 90.
            using (var calculator = new MoveLengthCalculator(machineMoves, ExceptionHandler.GlobalInstance))
            {
                var machineOperation = new MachineOperation { OperationInfo = new OperationInfo(1, "Posted") };
                machineMoves.AddOperation(machineOperation);
                machineOperation.AddMove(AxisMove(0, 0, 0, 0));
                machineOperation.AddMove(AxisMove(30, 40, 0, 0));
                machineOperation.AddMove(AxisMove(30, 40, 0, 90));
                machineOperation.Complete();
                machineMoves.Complete();
                calculator.Walking.Wait();
                Console.WriteLine("Machine move lengths: " + machineOperation.GetLength(1) + ", " + machineOperation.GetLength(2)
                    + " (total " + machineOperation.TotalLength + ")");
            }

            byte[] recorded;
            using (var buffer = new MemoryStream())
            {
                // Calls go in the order operation, each move's data and info, end of toolpath, end
                // of session; the bytes are copied out before the buffer is disposed.
                var logger = new SimulationStreamSerializer(buffer);
                logger.AddOperation(operation.OperationInfo);
                for (int i = 0; i < operation.Count; i++)
                {
                    // Every move built by Move carries Some for both MoveData and MoveInfo, so
                    // Value is present for each of them.
                    logger.AddMove(operation[i].MoveData.Value, operation[i].MoveInfo.Value);
                }
                logger.EndOfToolpath();
                logger.EndSession();
                recorded = buffer.ToArray();
            }
            Console.WriteLine("Recorded stream: " + recorded.Length + " bytes");
            var replay = new ReplayedCalls();
            SimulationStreamSerializer.Deserialize(new MemoryStream(recorded), replay);
            Console.WriteLine("Read back: " + string.Join(", ", replay.Calls));
            return 0;
        }

        /// <summary>
        /// Holds one matrix from the parameterless constructor for each LatheComponents value,
        /// built before Main runs; every VerifyMove made here shares this same dictionary.
        /// </summary>
        private static readonly Dictionary<LatheComponents, ManagedTransformationMatrix> MachinePosition = CreateMachinePosition();

        private static Dictionary<LatheComponents, ManagedTransformationMatrix> CreateMachinePosition()
        {
            var result = new Dictionary<LatheComponents, ManagedTransformationMatrix>();
            foreach (LatheComponents c in Enum.GetValues(typeof(LatheComponents)))
            {
                result[c] = new ManagedTransformationMatrix();
            }
            return result;
        }

        /// <summary>
        /// Shared by Move and AxisMove and incremented before each use, so numbering runs on across
        /// both lists: the four verify moves get 1 to 4 and the machine moves 5 to 7.
        /// </summary>
        private static int s_moveNo;

        /// <summary>
        /// The twelve triangles of an axis-aligned box.
        /// </summary>
        private static Meshf Box(float x0, float y0, float z0, float x1, float y1, float z1)
        {
            float[][] c =
            {
                new[] { x0, y0, z0 }, new[] { x1, y0, z0 }, new[] { x1, y1, z0 }, new[] { x0, y1, z0 },
                new[] { x0, y0, z1 }, new[] { x1, y0, z1 }, new[] { x1, y1, z1 }, new[] { x0, y1, z1 },
            };
            // Thirty-six corner indices give three per triangle and two triangles per face;
            // corners 0 to 3 lie at z0 and 4 to 7 at z1, so the flat vertex array ends up with 108
            // floats.
            int[] faces = { 0, 2, 1, 0, 3, 2, 4, 5, 6, 4, 6, 7, 0, 1, 5, 0, 5, 4, 1, 2, 6, 1, 6, 5, 2, 3, 7, 2, 7, 6, 3, 0, 4, 3, 4, 7 };
            var v = new List<float>();
            foreach (int i in faces)
            {
                v.AddRange(c[i]);
            }
            return Meshf.FromVertices(v.ToArray());
        }

        private static VerifyMove Move(float x, float y, float z, float feed, bool rapid = false)
        {
            var data = new VerifyMoveData
            {
                ZENNOMEXData = new ZENNOMEXData { Position = new Vectorf(x, y, z), Orientation = Vectorf.UnitZ, FeedRate = feed, IsRapid = rapid },
            };
            // The increment happens before the second argument is evaluated, so the first move
            // gets number 1 and second value 10.
            return new VerifyMove(Optional.Some(new MoveInfo(++s_moveNo, s_moveNo * 10)), rapid ? MoveFlags.Rapid : 0, Optional.Some(data), MachinePosition);
        }

        private static VerifyMove ArcMove(Vectorf end, Vectorf center, float sweep, float feed)
        {
            VerifyMove m = Move(end.X, end.Y, end.Z, feed);
            // A plain move is built first, its data gets the arc geometry, and the same info and
            // data are wrapped in a move flagged Arc, so the arc keeps the number Move already
            // took.
            m.MoveData.Value.ArcData = Optional.Some(new ArcData { Center = center, Normal = Vectorf.UnitZ, SweepAngle = sweep });
            return new VerifyMove(m.MoveInfo, MoveFlags.Arc, m.MoveData, MachinePosition);
        }

        private static MachineMove AxisMove(double x, double y, double z, double c)
        {
            var axes = new List<AxisValue> { new AxisValue("X", x), new AxisValue("Y", y), new AxisValue("Z", z), new AxisValue("C", c) };
            return new MachineMove(new MoveInfo(++s_moveNo, 0), new List<MachineMoveSegment> { new MachineMoveSegment(axes) }, 0);
        }

        /// <summary>
        /// The host's stream handler: accepts the operations and notes each call it receives.
        /// </summary>
        private sealed class ReplayedCalls : SimulationStreamLogger
        {
            public readonly List<string> Calls = new List<string>();

            public override bool AddOperation(OperationInfo operationInfo)
            {
                // The base logger handles the operation, and the operation is then accepted
                // whatever the base returns.
                base.AddOperation(operationInfo);
                return true;
            }

            protected override void Log(MethodBase method, params object[] @params)
            {
                // Only the method's name is kept; the call's arguments are not recorded.
                Calls.Add(method.Name);
            }
        }
    }
}
