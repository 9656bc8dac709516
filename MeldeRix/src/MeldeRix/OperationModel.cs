using System;
using System.Collections;
using System.Collections.Generic;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>
    /// One move of an operation.
    /// </summary>
    public interface IMove
    {
        Optional<MoveInfo> MoveInfo { get; }
        MoveFlags Flags { get; }
    }

    /// <summary>
    /// An operation: the moves made with one tool, read in order.
    /// </summary>
    public interface IOperation<out MoveT> : IEnumerable<MoveT>
    {
        int Count { get; }
        MoveT this[int idx] { get; }
        bool IsComplete { get; }
        OperationInfo OperationInfo { get; }
        Optional<ToolWithMetaData> Tool { get; }
        Optional<ToolChangeInfo> ToolChange { get; }
        int NumMovesBefore { get; }
        double TotalDuration { get; }
        double StartupDuration { get; }
        double TotalLength { get; }
        double GetDuration(int moveIdx);
        double GetLength(int moveIdx);
        event EventHandler MoveAdded;
    }

    /// <summary>
    /// The operations of a simulation, read in order while they may still be growing.
    /// </summary>
    public interface IOperationList<out OperationT, out MoveT> : IEnumerable<OperationT>
    {
        int Count { get; }
        OperationT this[int idx] { get; }
        int NumMoves { get; }
        bool IsComplete { get; }
        IReadOnlyDictionary<int, int> ToolColorIndex { get; }
    }

    /// <summary>
    /// Identifies a move in the program it comes from.
    /// </summary>
    [Serializable]
    public partial class MoveInfo
    {
        public MoveInfo()
        {
        }

        public MoveInfo(int moveNo, int lineNo)
        {
            MoveNo = moveNo;
            LineNo = lineNo;
        }

        public int MoveNo { get; set; }
        public int LineNo { get; set; }

        public override string ToString()
        {
            return "Move " + MoveNo + " (line " + LineNo + ")";
        }
    }

    /// <summary>
    /// Identifies an operation of the program.
    /// </summary>
    [Serializable]
    public partial class OperationInfo
    {
        public OperationInfo()
        {
        }

        public OperationInfo(int operationNo, string name)
        {
            OperationNo = operationNo;
            Name = name;
        }

        public int OperationNo { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return "Operation " + OperationNo + (string.IsNullOrEmpty(Name) ? "" : " " + Name);
        }
    }

    /// <summary>
    /// Tells whether an operation starts with a tool change.
    /// </summary>
    [Serializable]
    public class ToolChangeInfo
    {
        public ToolChangeInfo()
        {
        }

        public ToolChangeInfo(bool toolChangeState)
        {
            ToolChangeState = toolChangeState;
        }

        public bool ToolChangeState { get; set; }
    }

    /// <summary>
    /// A move of a verification or machine operation.
    /// </summary>
    [Serializable]
    public class Move : IMove
    {
        public Move(Optional<MoveInfo> moveInfo, MoveFlags flags)
        {
            MoveInfo = moveInfo;
            Flags = flags;
        }

        public Optional<MoveInfo> MoveInfo { get; private set; }
        public MoveFlags Flags { get; private set; }
    }

    /// <summary>
    /// The value of one machine axis.
    /// </summary>
    [Serializable]
    public class AxisValue
    {
        public AxisValue(string name, double value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public double Value { get; set; }

        public override string ToString()
        {
            return Name + "=" + Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// One step of a machine move: the axis values reached at its end, with its length and
    /// duration.
    /// </summary>
    [Serializable]
    public partial class MachineMoveSegment
    {
        public MachineMoveSegment(List<AxisValue> axisValues)
        {
            AxisValues = axisValues;
        }

        public MachineMoveSegment(List<AxisValue> axisValues, double length, double duration)
        {
            AxisValues = axisValues;
            Length = length;
            Duration = duration;
        }

        public List<AxisValue> AxisValues { get; private set; }
        public double Length { get; set; }
        public double Duration { get; set; }
    }

    /// <summary>
    /// A move of a machine simulation: one or more segments of axis values.
    /// </summary>
    [Serializable]
    public class MachineMove : Move
    {
        public MachineMove(MoveInfo moveInfo, List<MachineMoveSegment> segments, MoveFlags flags)
            : base(Optional.Some(moveInfo), flags)
        {
            Segments = segments;
        }

        public List<MachineMoveSegment> Segments { get; private set; }
        public List<string> RapidSpindleAxes { get; set; }
        public List<string> RapidStreams { get; set; }
        public List<string> UncheckedAxes { get; set; }
        public List<string> IgnoredCollisionPairsCommands { get; set; }
        public List<string> ThreadCommands { get; set; }
    }
}

namespace MeldeRix
{
    /// <summary>
    /// Wire heights and tool center compensation of an operation.
    /// </summary>
    public partial class OperationInfo
    {
        /// <summary>Share of the wire between the lower (XY) and upper (UV) guide at which the
        /// lower contour is taken.</summary>
        public float XYWireHeight { get; set; }

        /// <summary>Share of the wire at which the upper contour is taken.</summary>
        public float UVWireHeight { get; set; }

        /// <summary>Offset of the tool center along the tool axis.</summary>
        public float toolCenterCompOffset;
    }

    /// <summary>
    /// What identifies a tool.
    /// </summary>
    [Serializable]
    public class ToolInfoBase
    {
        public int ToolNumber;
        public string Name;
    }

    /// <summary>
    /// A 2D profile (radius, height) of a tool or holder.
    /// </summary>
    [Serializable]
    public class InteropContour2dF
    {
        public InteropContour2dF()
        {
            Points = new List<Point2d<float>>();
        }

        public List<Point2d<float>> Points { get; private set; }
    }

    /// <summary>
    /// A 3D polyline.
    /// </summary>
    [Serializable]
    public class InteropPolylineF
    {
        public InteropPolylineF()
        {
            Points = new List<Vectorf>();
        }

        public List<Vectorf> Points { get; private set; }
    }

    /// <summary>
    /// The cutting geometry of a tool as handed over by the host.
    /// </summary>
    [Serializable]
    public class ManagedTool : IDisposable
    {
        public ManagedTool(InteropContour2dF profile)
        {
            Profile = profile;
        }

        public InteropContour2dF Profile { get; private set; }

        public void Dispose()
        {
            Profile = null;
        }
    }

    /// <summary>
    /// A holder as handed over by the host.
    /// </summary>
    [Serializable]
    public class ManagedHolder : ManagedTool
    {
        public ManagedHolder(InteropContour2dF profile)
            : base(profile)
        {
        }
    }
}
