using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>Gives the toolpath polyline of each move of a range.</summary>
    public interface IToolpathLineCreator
    {
        Task<IReadOnlyList<Optional<IEnumerable<Vectorf>>>> GetPolylinesAsync(int opIdx, int fromMoveIdx, int toMoveIdx);
    }

    /// <summary>Gives the tool position at the end of each move of a range.</summary>
    public interface IToolpathPointCreator
    {
        Task<IReadOnlyList<Optional<Vectorf>>> GetPointsAsync(int opIdx, int fromMoveIdx, int toMoveIdx);
    }

    /// <summary>Gives the tool orientation at the end of each move of a range.</summary>
    public interface IToolpathVectorCreator
    {
        Task<IReadOnlyList<Optional<Vectorf>>> GetOrientationsAsync(int opIdx, int fromMoveIdx, int toMoveIdx);
    }

    /// <summary>Gives the wire direction (tool orientation) of wire moves.</summary>
    public interface IToolpathWireVectorCreator : IToolpathVectorCreator
    {
    }

    /// <summary>Gives the swept geometry of single moves for the quick verification view.</summary>
    public interface IQuickVerifyCreator
    {
        Optional<Geometry3d> GetGeometry(int opIdx, int toMoveIdx);
    }

    /// <summary>
    /// The toolpath of one operation as a backplotter draws it.
    /// </summary>
    public interface IToolpathRenderer
    {
        RenderingOptions Options { get; set; }
        int PositionToStartFrom { get; set; }
        int PositionToStopAfter { get; set; }
        bool RenderIfPreprocessed();
        void FreeResources();
        BoundingBoxf GetBoundingBox(bool visibleOnly);
        void GetToolpathSection(ICollection<Geometry3dView> sections);
    }

    /// <summary>
    /// The toolpath of an operation that draws nothing (an operation without a tool).
    /// </summary>
    public class EmptyToolpathRenderer : IToolpathRenderer
    {
        public RenderingOptions Options { get; set; }
        public int PositionToStartFrom { get; set; }
        public int PositionToStopAfter { get; set; }
        public bool RenderIfPreprocessed() { return true; }
        public void FreeResources() { }
        public BoundingBoxf GetBoundingBox(bool visibleOnly) { return null; }
        public void GetToolpathSection(ICollection<Geometry3dView> sections) { }
    }

    /// <summary>
    /// Cuts an operation into slices of moves, each drawn by its own slice renderer.
    /// </summary>
    public partial class SlicingToolpathRenderer
    {
        /// <summary>Moves per slice.</summary>
        public const int SliceSize = 1000;

        public SlicingToolpathRenderer(IOperation<IMove> operation, int opIdx, int toolColorIdx, int moveIdxOffset,
            ISimStreamParameterAdapter parameters, IPickingColorTable pickingColorTable, Optional<ArmOrTurretAxisGroup> armOrTurretAxisGroup)
        {
            m_operation = operation;
            m_opIdx = opIdx;
            m_toolColorIdx = toolColorIdx;
            m_moveIdxOffset = moveIdxOffset;
            Parameters = parameters;
            m_pickingColorTable = pickingColorTable;
            m_armOrTurretAxisGroup = armOrTurretAxisGroup;
            m_slices = new List<ToolpathSliceRenderer>();
            m_slicesLock = new AutoPointerHolder();
            m_boundingBoxCache = new ObjectCache<BoundingBoxf, Tuple<int, int, bool>>();
        }

        /// <summary>
        /// Cuts the operation into slices of at most <see cref="SliceSize"/> moves, one slice
        /// renderer for each creator that is set. Neighbouring slices share their end move, as a
        /// move is drawn from the move before it. A slice is cut once the operation holds its last
        /// move or is complete; in between the preparation yields. It ends once the operation is
        /// complete and cut, or when stopPreparation is set.
        /// </summary>
        protected override void InternalPreprocessObject()
        {
            int first = 0;
            while (!stopPreparation)
            {
                // Read before the count: a complete operation's count is final.
                bool isComplete = m_operation.IsComplete;
                int last = System.Math.Min(first + SliceSize, m_operation.Count - 1);
                if (last < first + SliceSize && !isComplete)
                {
                    System.Threading.Thread.Yield();
                    continue;
                }
                if (last <= first)
                {
                    break;
                }
                var slices = new List<ToolpathSliceRenderer>();
                if (LineCreator != null)
                {
                    slices.Add(new ToolpathSliceLinesRenderer(this, first, last));
                }
                if (QuickVerifyCreator != null)
                {
                    slices.Add(new ToolpathSliceQuickVerifyRenderer(this, m_operation.Tool.Value, first, last));
                }
                if (WireVectorCreator != null)
                {
                    slices.Add(new ToolpathSliceWireVectorRenderer(this, first, last));
                }
                foreach (ToolpathSliceRenderer slice in slices)
                {
                    slice.PreprocessObject(true);
                }
                lock (m_slices)
                {
                    m_slices.AddRange(slices);
                    m_boundingBoxCache.Clear();
                }
                first = last;
            }
        }

        /// <summary>
        /// Draws the slices of the drawn range; a slice that is not ready is prepared for a later frame.
        /// </summary>
        protected override void InternalDoRendering()
        {
            lock (m_slices)
            {
                foreach (ToolpathSliceRenderer slice in m_slices)
                {
                    if (IsInDrawnRange(slice))
                    {
                        slice.Render(false);
                    }
                }
            }
        }

        /// <summary>
        /// The box of the slices, of the drawn range only when <paramref name="visibleOnly"/>. Waits
        /// for the slices of a complete operation first, so that the view can fit to the toolpath
        /// before it is drawn; while the operation grows it gives the box of the slices made so far.
        /// </summary>
        public BoundingBoxf GetBoundingBox(bool visibleOnly)
        {
            PreprocessObject(m_operation.IsComplete);
            var key = Tuple.Create(visibleOnly ? PositionToStartFrom : 0, visibleOnly ? PositionToStopAfter : -1, visibleOnly);
            lock (m_slices)
            {
                return m_boundingBoxCache.GetOrAdd(key, k =>
                {
                    var calc = new BoundingBoxCalculator();
                    foreach (ToolpathSliceRenderer slice in m_slices)
                    {
                        if (!visibleOnly || IsInDrawnRange(slice))
                        {
                            calc.Add(slice.BoundingBox);
                        }
                    }
                    return calc.BoundingBox;
                });
            }
        }

        private bool IsInDrawnRange(ToolpathSliceRenderer slice)
        {
            return slice.LastIndex >= PositionToStartFrom && (PositionToStopAfter < 0 || slice.FirstIndex <= PositionToStopAfter);
        }

        /// <summary>
        /// Adds the geometry of each move of the operation, in the tool's colour.
        /// </summary>
        public void GetToolpathSection(ICollection<Geometry3dView> sections)
        {
            if (QuickVerifyCreator == null)
            {
                return;
            }
            for (int i = 1; i < m_operation.Count; i++)
            {
                Optional<Geometry3d> g = QuickVerifyCreator.GetGeometry(m_opIdx, i);
                if (g.HasValue)
                {
                    sections.Add(new Geometry3dView(g.Value, Parameters == null ? System.Drawing.Color.Blue : Parameters.GetToolVectorColor(), 1));
                }
            }
        }
    }
}

namespace MeldeRix.ToolpathCreation
{
    /// <summary>
    /// A range of moves of one operation asked of a toolpath creator.
    /// </summary>
    public class Request
    {
        public Request(int operationIndex, int fromMoveIndex, int toMoveIndex)
        {
            OperationIndex = operationIndex;
            FromMoveIndex = fromMoveIndex;
            ToMoveIndex = toMoveIndex;
        }

        public int OperationIndex { get; private set; }
        public int FromMoveIndex { get; private set; }
        public int ToMoveIndex { get; private set; }
    }
}

namespace MeldeRix
{
    /// <summary>
    /// The toolpath of machine operations: the tool tip is the point of the linear axes X, Y and Z
    /// of each segment, and the tool points along Z.
    /// </summary>
    public partial class MachineOperationToolpathCreator
    {
        private List<List<Result>> ProcessMoves()
        {
            var result = new List<List<Result>>();
            Vectorf previous = null;
            int opIdx = 0;
            while (!m_cancelToken.IsCancellationRequested)
            {
                if (opIdx >= m_operations.Count)
                {
                    if (m_operations.IsComplete && opIdx >= m_operations.Count)
                    {
                        break;
                    }
                    Thread.Sleep(10);
                    continue;
                }
                MachineOperation op = m_operations[opIdx];
                var moves = new List<Result>();
                int moveIdx = 0;
                while (!m_cancelToken.IsCancellationRequested && (moveIdx < op.Count || !op.IsComplete))
                {
                    if (moveIdx >= op.Count)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    var polyline = new List<Vectorf>();
                    if (previous != null)
                    {
                        polyline.Add(previous);
                    }
                    foreach (MachineMoveSegment segment in op[moveIdx].Segments)
                    {
                        polyline.Add(TipOf(segment));
                    }
                    Vectorf point = polyline.Count > 0 ? polyline[polyline.Count - 1] : previous ?? new Vectorf();
                    moves.Add(new Result { Point = point, Polyline = polyline, Orientation = Vectorf.UnitZ });
                    previous = point;
                    moveIdx++;
                }
                result.Add(moves);
                opIdx++;
            }
            m_cancelToken.ThrowIfCancellationRequested();
            return result;
        }

        /// <summary>
        /// The straight line from the tool tip of the previous move to that of the move.
        /// </summary>
        public virtual Optional<Geometry3d> GetGeometry(int opIdx, int toMoveIdx)
        {
            MachineOperation op = m_operations[opIdx];
            if (toMoveIdx < 1 || op[toMoveIdx].Segments.Count == 0 || op[toMoveIdx - 1].Segments.Count == 0)
            {
                return Optional.None<Geometry3d>();
            }
            List<MachineMoveSegment> from = op[toMoveIdx - 1].Segments, to = op[toMoveIdx].Segments;
            return Optional.Some<Geometry3d>(new Line3d(TipOf(from[from.Count - 1]), TipOf(to[to.Count - 1])));
        }

        private static Vectorf TipOf(MachineMoveSegment segment)
        {
            var tip = new Vectorf();
            foreach (AxisValue v in segment.AxisValues)
            {
                if (v.Name == "X") tip.X = (float)v.Value;
                else if (v.Name == "Y") tip.Y = (float)v.Value;
                else if (v.Name == "Z") tip.Z = (float)v.Value;
            }
            return tip;
        }
    }
}
