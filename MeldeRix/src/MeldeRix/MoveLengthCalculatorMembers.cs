using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MeldeRix
{
    /// <summary>
    /// The per-move part of the move length calculator: a move's length is the distance its tool
    /// tip travels, taken from the linear axes X, Y and Z of each segment; where the tip does not
    /// move, the turns of the rotary axes A, B and C in degrees count instead.
    /// </summary>
    public partial class MoveLengthCalculator
    {
        const int TipKey = 0;
        static readonly string[] RotaryAxes = { "A", "B", "C" };

        /// <summary>
        /// Starts computing the lengths of the moves of <paramref name="operations"/> as they
        /// arrive; exceptions of the computation go to <paramref name="exceptionHandler"/>.
        /// </summary>
        public MoveLengthCalculator(OperationList<MachineOperation, MachineMove> operations, Util.ExceptionHandler exceptionHandler)
            : base(operations)
        {
            m_engine = new NativeEngineHandle();
            m_relevantAxisValues = new Dictionary<int, RelevantMovementValues>();
            Start(exceptionHandler);
        }

        protected override Task OperationStarted(CancellationToken token, MachineOperation operation, int opIdx)
        {
            m_currentOperationMoveLengths = new List<double>();
            m_currentOperationTotalLength = 0.0;
            ResetToolNames(m_relevantAxisValues);
            return Task.CompletedTask;
        }

        protected override Task MoveVisited(CancellationToken token, MachineOperation operation, int opIdx, MachineMove move, int moveIdx)
        {
            double moveLength = 0.0;
            for (int segIdx = 0; segIdx < move.Segments.Count; segIdx++)
            {
                MachineMoveSegment segment = move.Segments[segIdx];
                var current = new RelevantMovementValues
                {
                    TipPosition = new Point3d<float>(AxisOf(segment, "X"), AxisOf(segment, "Y"), AxisOf(segment, "Z")),
                    MovementValuesComputed = true,
                };
                double turn = TurnOfRotaryAxes(segment);
                RelevantMovementValues previous;
                if (m_relevantAxisValues.TryGetValue(TipKey, out previous) && previous.MovementValuesComputed
                    && !(IsTheFirstAxisChangeInCurrentOperation(moveIdx, segIdx) && previous.ToolName == null && opIdx > 0 && m_iofFlavour))
                {
                    float dx = current.TipPosition.X - previous.TipPosition.X;
                    float dy = current.TipPosition.Y - previous.TipPosition.Y;
                    float dz = current.TipPosition.Z - previous.TipPosition.Z;
                    current.LengthUsingTipPosition = System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
                    current.LengthUsingAngle = turn;
                    moveLength += current.LengthUsingTipPosition > 0.0 ? current.LengthUsingTipPosition : current.LengthUsingAngle;
                }
                current.ToolName = operation.OperationInfo == null ? string.Empty : operation.OperationInfo.Name ?? string.Empty;
                m_relevantAxisValues[TipKey] = current;
            }
            m_currentOperationMoveLengths.Add(moveLength);
            m_currentOperationTotalLength += moveLength;
            return Task.CompletedTask;
        }

        static float AxisOf(MachineMoveSegment segment, string name)
        {
            foreach (AxisValue v in segment.AxisValues)
            {
                if (string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return (float)v.Value;
                }
            }
            return 0f;
        }

        /// <summary>
        /// The turn in degrees of the rotary axes A, B and C since their values before, each axis
        /// counting its own change; each axis keeps its value under its own key after the tip's.
        /// </summary>
        double TurnOfRotaryAxes(MachineMoveSegment segment)
        {
            double turn = 0.0;
            foreach (AxisValue v in segment.AxisValues)
            {
                int key = Array.IndexOf(RotaryAxes, v.Name) + 1;
                if (key > TipKey)
                {
                    RelevantMovementValues previous;
                    if (m_relevantAxisValues.TryGetValue(key, out previous))
                    {
                        turn += System.Math.Abs(v.Value - previous.Angle.Value);
                    }
                    m_relevantAxisValues[key] = new RelevantMovementValues { Angle = Util.Optional.Some((float)v.Value), MovementValuesComputed = true };
                }
            }
            return turn;
        }
    }
}
