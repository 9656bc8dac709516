/*
 * Provides three simulation variants and an axis store. CollisionCheckingSimulation finds the tool
 * tip of each verification move and builds the tip's path from the previous step, either straight
 * or through arc points. It reports a tool–fixture collision when a segment of that path passes
 * through a fixture's bounding box. VerificationSimulation only adds a verifier to the constructor
 * chain. IOFSimulation reads machine moves, buffers each segment with its step index and pushes
 * every axis value into an AxisController, whose change event becomes a redraw request. Both
 * simulations answer bounding box queries from the tool tips of their moves.
 */
using System;
using System.Collections.Generic;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>
    /// Steps through the verification moves and checks the tool against the fixtures: a tool
    /// tip whose path from the previous tip crosses the box of a fixture is reported as a
    /// collision of the tool with it.
    /// </summary>
    public partial class CollisionCheckingSimulation
    {
        /// <summary>
        /// The public constructor fixes the type to CollisionChecking; the protected one lets
        /// derived simulations pass their own type.
        /// </summary>
        public CollisionCheckingSimulation(DataProvider data, ISimStreamParameterAdapter parameters, IExpensiveComputationHandler computationHandler)
            : this(SimulationType.CollisionChecking, data, parameters, computationHandler)
        {
        }

        protected CollisionCheckingSimulation(SimulationType type, DataProvider data, ISimStreamParameterAdapter parameters, IExpensiveComputationHandler computationHandler)
            : base(type, data, data.VerifyOperations, parameters, computationHandler)
        {
            // Both maps start empty; m_partIdMap is cleared again on every engine recreation.
            m_partIdMap = new Dictionary<string, MachinePart>();
            m_toolCompMap = new Dictionary<ToolWithMetaData, ToolCollCheckComponent>();
        }

        /// <summary>
        /// Whether steps are checked for collisions and found collisions reported.
        /// </summary>
        public bool CollisionCheckingEnabled
        {
            get { return m_collisionCheckingEnabled; }
            // Setting the property also sets whether collisions are reported, but reading it
            // returns only the checking flag.
            set { m_collisionCheckingEnabled = value; m_reportCollisions = value; }
        }

        protected override List<Stock> InternalInitializeSimulation()
        {
            m_stepNumber = 0;
            // Fixture and workpiece presence are sampled here. The collision check itself reads
            // the fixture list again on every step.
            m_hasFixture = SimulationData.Kinematics.Fixtures.Count > 0;
            m_hasWorkpiece = SimulationData.Kinematics.Workpieces.Count > 0;
            var stocks = new List<Stock>();
            foreach (KeyValuePair<LatheComponents, KinematicTree.StockInfo> stock in SimulationData.Kinematics.Stocks)
            {
                // Each stock's id is its LatheComponents value cast to int, so the ids follow the
                // enum values rather than the dictionary's order.
                stocks.Add(new VerificationSimulationStock((int)stock.Key, this, stock.Key, stock.Value.Mesh, null));
            }
            return stocks;
        }

        protected override void InternalResetSimulation()
        {
            m_stepNumber = 0;
            m_curCollisionCheckedSimulationPosition = null;
        }

        protected override void InternalRecreateEngine()
        {
            m_partIdMap.Clear();
        }

        protected override void InternalNextStep(SimulationPosition currentPos, SimulationPosition nextPos,
            out Optional<Vectorf> previousToolTipPos, out Optional<Vectorf> toolTipPos)
        {
            // With no current position, as on the first step, there is no previous tip and the
            // path starts at the new tip itself.
            previousToolTipPos = currentPos == null ? Optional.None<Vectorf>() : ToolTip(currentPos);
            toolTipPos = ToolTip(nextPos);
            m_stepNumber++;
            // Moves without move data have no tip and are not checked. This also keeps Path from
            // reading MoveData.Value on such a move.
            if (m_collisionCheckingEnabled && toolTipPos.HasValue)
            {
                CheckToolAgainstFixtures(nextPos, currentPos, previousToolTipPos, toolTipPos.Value);
            }
            // Recorded even when checking is off, so the field always holds the last position
            // stepped to.
            m_curCollisionCheckedSimulationPosition = nextPos;
        }

        protected override void InternalJumpTo(SimulationPosition curPos, SimulationPosition newPosition)
        {
            // A jump only moves the recorded position; the skipped moves are neither counted nor
            // checked.
            m_curCollisionCheckedSimulationPosition = newPosition;
        }

        /// <summary>
        /// The box around the tool tip positions of all moves.
        /// </summary>
        public override BoundingBoxf GetBoundingBox(SimulationBoundingBoxType bboxType)
        {
            // The box type is not consulted. Each call walks all moves again and adds the position
            // of every move that has move data.
            var box = new BoundingBoxf();
            foreach (VerifyOperation op in SimulationData.VerifyOperations)
            {
                for (int i = 0; i < op.Count; i++)
                {
                    if (op[i].MoveData.HasValue)
                    {
                        box.Add(op[i].GetPosition(false));
                    }
                }
            }
            return box;
        }

        public override void Flush()
        {
        }

        /// <summary>
        /// Disposes the checker and clears the field, so Destroy or a repeated call does nothing
        /// further.
        /// </summary>
        protected void DestroyEngine()
        {
            if (m_collisionChecker != null)
            {
                m_collisionChecker.Dispose();
                m_collisionChecker = null;
            }
        }

        private void Destroy()
        {
            DestroyEngine();
        }

        private Optional<Vectorf> ToolTip(SimulationPosition position)
        {
            VerifyOperation op = SimulationData.VerifyOperations[position.OperationIndex];
            VerifyMove move = op[position.MoveIndex];
            // Uses the same GetPosition call and flag as the arc points in Path, so straight and
            // arc paths share one convention.
            return move.MoveData.HasValue
                ? Optional.Some(ToolpathGeometry.GetPosition(move, op.OperationInfo, false))
                : Optional.None<Vectorf>();
        }

        /// <summary>
        /// The tool tip's path to the move at <paramref name="position"/>: from the previous tip
        /// through the interpolated points of an arc, else straight to the tip.
        /// </summary>
        private List<Vectorf> Path(SimulationPosition position, SimulationPosition previous, Optional<Vectorf> previousTip, Vectorf tip)
        {
            // The first point is the previous tip, or the tip itself when there is none. In that
            // case the path is a zero-length segment, which Crosses counts only when the tip lies
            // inside the box.
            var path = new List<Vectorf> { previousTip.HasValue ? previousTip.Value : tip };
            VerifyOperation op = SimulationData.VerifyOperations[position.OperationIndex];
            VerifyMove move = op[position.MoveIndex];
            float arcTolerance = SimulationParameters.GetArcInterpolationTolerance();
            // Arc points replace the straight endpoint only when there is a previous tip, the move
            // carries arc data and the tolerance is above 0; otherwise the path is a straight
            // segment.
            if (previousTip.HasValue && move.MoveData.Value.ArcData.HasValue && arcTolerance > 0)
            {
                // The interpolator works from the previous move to this one, with its segment
                // count taken from the tolerance. Each interpolated move's position is appended
                // after the start point.
                var interpolator = new VerifyMoveInterpolator(SimulationData.VerifyOperations[previous.OperationIndex][previous.MoveIndex], move);
                foreach (VerifyMove m in interpolator.GetInterpolatedMoves(interpolator.GetNumArcSegments(arcTolerance)))
                {
                    path.Add(ToolpathGeometry.GetPosition(m, op.OperationInfo, false));
                }
            }
            else
            {
                path.Add(tip);
            }
            return path;
        }

        /// <summary>
        /// Whether the segment from <paramref name="a"/> to <paramref name="b"/> passes through the box.
        /// </summary>
        private static bool Crosses(Vectorf a, Vectorf b, BoundingBoxf box)
        {
            float[] from = { a.X, a.Y, a.Z }, to = { b.X, b.Y, b.Z };
            float[] low = { box.LowerLeft.X, box.LowerLeft.Y, box.LowerLeft.Z }, high = { box.UpperRight.X, box.UpperRight.Y, box.UpperRight.Z };
            // enter and leave bound the parameter t along a→b (0 at a, 1 at b) that lies inside
            // every slab seen so far.
            float enter = 0f, leave = 1f;
            for (int i = 0; i < 3; i++)
            {
                float d = to[i] - from[i];
                // A segment parallel to this axis is either inside this slab for every t or misses
                // the box entirely.
                if (d == 0f)
                {
                    if (from[i] < low[i] || from[i] > high[i])
                    {
                        return false;
                    }
                    continue;
                }
                // t0 and t1 are where the line meets the two faces on this axis. Min and Max order
                // them, which handles segments running in the negative direction.
                float t0 = (low[i] - from[i]) / d, t1 = (high[i] - from[i]) / d;
                enter = System.Math.Max(enter, System.Math.Min(t0, t1));
                leave = System.Math.Min(leave, System.Math.Max(t0, t1));
            }
            // For example, take a = (0,0,0) and b = (10,0,0) with a box spanning 4..6 in x and
            // −1..1 in y and z. X gives t from 0.4 to 0.6, and Y and Z are parallel and inside, so
            // 0.4 ≤ 0.6 and the segment crosses. With the box at 12..14 in x, enter is 1.2 and
            // leave is 1, so it misses. Touching a face counts as crossing.
            return enter <= leave;
        }

        private void CheckToolAgainstFixtures(SimulationPosition position, SimulationPosition previous, Optional<Vectorf> previousTip, Vectorf tip)
        {
            List<Vectorf> path = Path(position, previous, previousTip, tip);
            foreach (KeyValuePair<LatheComponents, Meshf> fixture in SimulationData.Kinematics.Fixtures)
            {
                // Fixtures without a mesh, or whose box is empty, are skipped.
                BoundingBoxf box = fixture.Value == null ? null : fixture.Value.GetBoundingBox();
                if (box == null || box.IsEmpty)
                {
                    continue;
                }
                for (int i = 1; i < path.Count; i++)
                {
                    // m_reportCollisions is checked after Crosses. The first crossing segment
                    // reports one tool–fixture collision at this step's index and ends that
                    // fixture's scan, so each fixture is reported at most once per step.
                    if (Crosses(path[i - 1], path[i], box) && m_reportCollisions)
                    {
                        ReportCollision(position.Index, MachinePart.Tool, MachinePart.Fixture);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// A collision checking simulation whose stocks are cut by verifiers.
    /// </summary>
    public partial class VerificationSimulation
    {
        /// <summary>
        /// Passes Verification as the type to the base constructor that takes one; the verifier is
        /// only stored.
        /// </summary>
        public VerificationSimulation(DataProvider data, ISimStreamParameterAdapter parameters, IExpensiveComputationHandler computationHandler, MultiVerifier verifier)
            : base(SimulationType.Verification, data, parameters, computationHandler)
        {
            m_verifier = verifier;
        }
    }

    /// <summary>
    /// Steps through the machine moves of the IOF data: the tool tip is the point given by the
    /// linear axes of the last segment of a move.
    /// </summary>
    public partial class IOFSimulation
    {
        /// <summary>
        /// All handles and collections are created here, and the axis event is hooked up now, so
        /// axis values set during the first step already request redraws.
        /// </summary>
        public IOFSimulation(DataProvider data, ISimStreamParameterAdapter parameters, IExpensiveComputationHandler computationHandler)
            : base(SimulationType.Machine, data, data.IOFData.Operations, parameters, computationHandler)
        {
            m_engine = new NativeEngineHandle();
            m_engineListener = new EngineListenerHandle();
            m_bufferedAxisValues = new DdrHandle();
            m_moveBuffer = new List<Tuple<int, MachineMoveSegment>>();
            m_lastOperationNodesWithMeshReplacements = new List<string>();
            m_cachedBoundingBoxes = new Dictionary<SimulationBoundingBoxType, BoundingBoxf>();
            m_ignoredCollisionPairs = new List<PairAndKindOfIgnorance>();
            m_threadingRotAxisNodeNames = new List<string>();
            m_loopSpecificExtraData = new LoopSpecificExtraData(new List<string>(), new List<string>(), false, false);
            m_axisController = new AxisController();
            m_axisController.AxisValueChanged += AxisController_AxisValueChanged;
        }

        protected override List<Stock> InternalInitializeSimulation()
        {
            m_moveBuffer.Clear();
            m_cachedBoundingBoxes.Clear();
            var stocks = new List<Stock>();
            // A null stock dictionary counts as empty. Stock ids are 0, 1, 2, … in enumeration
            // order.
            foreach (KeyValuePair<string, Meshf> stock in SimulationData.IOFData.Stocks ?? new Dictionary<string, Meshf>())
            {
                stocks.Add(new IOFStock(stocks.Count, this, stock.Key, stock.Value));
            }
            return stocks;
        }

        protected override void InternalResetSimulation()
        {
            // Reset only empties the segment buffer; axis values stay as they were last set.
            m_moveBuffer.Clear();
        }

        protected override void InternalRecreateEngine()
        {
            m_cachedBoundingBoxes.Clear();
        }

        protected override void InternalNextStep(SimulationPosition currentPos, SimulationPosition nextPos,
            out Optional<Vectorf> previousToolTipPos, out Optional<Vectorf> toolTipPos)
        {
            previousToolTipPos = currentPos == null ? Optional.None<Vectorf>() : Tip(currentPos);
            toolTipPos = Tip(nextPos);
            MachineMove move = SimulationData.IOFData.Operations[nextPos.OperationIndex][nextPos.MoveIndex];
            // Each segment is buffered with the step's position index, then its axis values are
            // applied in order. Every value that differs from the stored one raises
            // AxisValueChanged and so a redraw, which means one move with several changed axes
            // requests several redraws.
            foreach (MachineMoveSegment segment in move.Segments)
            {
                m_moveBuffer.Add(Tuple.Create(nextPos.Index, segment));
                foreach (AxisValue axis in segment.AxisValues)
                {
                    m_axisController.SetValue(axis.Name, axis.Value);
                }
            }
        }

        protected override void InternalJumpTo(SimulationPosition curPos, SimulationPosition newPosition)
        {
            // A jump applies only the last segment's axis values, which are the end state of the
            // target move, and buffers nothing.
            MachineMove move = SimulationData.IOFData.Operations[newPosition.OperationIndex][newPosition.MoveIndex];
            foreach (AxisValue axis in move.Segments[move.Segments.Count - 1].AxisValues)
            {
                m_axisController.SetValue(axis.Name, axis.Value);
            }
        }

        public override BoundingBoxf GetBoundingBox(SimulationBoundingBoxType bboxType)
        {
            BoundingBoxf box;
            // A cached box is reused per box type unless it is empty, in which case it is rebuilt.
            // The cache is emptied on initialisation and on engine recreation.
            if (!m_cachedBoundingBoxes.TryGetValue(bboxType, out box) || box.IsEmpty)
            {
                box = new BoundingBoxf();
                foreach (MachineOperation op in SimulationData.IOFData.Operations)
                {
                    for (int i = 0; i < op.Count; i++)
                    {
                        // Adds TipOf for every move, including moves without segments, for which
                        // Tip would return none.
                        box.Add(TipOf(op[i]));
                    }
                }
                m_cachedBoundingBoxes[bboxType] = box;
            }
            return box;
        }

        public override void Flush()
        {
            m_moveBuffer.Clear();
        }

        protected void DestroyEngine()
        {
            m_moveBuffer.Clear();
        }

        private void AxisController_AxisValueChanged(object sender, EventArgs e)
        {
            // Turns any axis change into a RedrawRequired on this simulation.
            raise_RedrawRequired(this, EventArgs.Empty);
        }

        private Optional<Vectorf> Tip(SimulationPosition position)
        {
            MachineMove move = SimulationData.IOFData.Operations[position.OperationIndex][position.MoveIndex];
            return move.Segments.Count == 0 ? Optional.None<Vectorf>() : Optional.Some(TipOf(move));
        }

        private static Vectorf TipOf(MachineMove move)
        {
            var tip = new Vectorf();
            // Only the last segment is read. Axis names are compared exactly against X, Y and Z;
            // any other axis leaves the tip unchanged.
            if (move.Segments.Count > 0)
            {
                foreach (AxisValue v in move.Segments[move.Segments.Count - 1].AxisValues)
                {
                    if (v.Name == "X") tip.X = (float)v.Value;
                    else if (v.Name == "Y") tip.Y = (float)v.Value;
                    else if (v.Name == "Z") tip.Z = (float)v.Value;
                }
            }
            return tip;
        }
    }

    /// <summary>
    /// The current values of the machine axes, set by the simulation or by hand.
    /// </summary>
    public class AxisController : IDisposable
    {
        /// <summary>
        /// Holds the last value for each axis name; an axis appears once it is first set.
        /// </summary>
        private readonly Dictionary<string, double> m_values = new Dictionary<string, double>();

        public event EventHandler AxisValueChanged;

        public IReadOnlyDictionary<string, double> Values
        {
            get { return m_values; }
        }

        public void SetValue(string axis, double value)
        {
            double old;
            // Uses exact equality: storing the same value again raises nothing, while the first
            // value for a new axis always raises the event.
            if (m_values.TryGetValue(axis, out old) && old == value)
            {
                return;
            }
            m_values[axis] = value;
            // The handler is copied before the null check, so a subscriber removed between the
            // check and the call cannot lead to a call on null.
            EventHandler handler = AxisValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            // Dropping all subscribers stops further change notifications. The stored values are
            // kept, and SetValue still works.
            AxisValueChanged = null;
        }
    }
}
