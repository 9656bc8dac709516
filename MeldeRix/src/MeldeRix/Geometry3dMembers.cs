namespace MeldeRix
{
    /// <summary>
    /// A straight segment, kept in a native line block.
    /// </summary>
    public partial class Line3d
    {
        public unsafe Line3d(Vectorf start, Vectorf end)
        {
            ppLine = (misc.NativeLine*)Module1.@new(16ul);
            NativeHeap.SetPayload(ppLine, new[] { start.X, start.Y, start.Z, end.X, end.Y, end.Z });
            Start = start;
            End = end;
        }

        public Vectorf Start { get; private set; }
        public Vectorf End { get; private set; }
    }

    /// <summary>
    /// A circular arc, kept in a native arc block. A negative sweep turns against the normal.
    /// </summary>
    public partial class Arc3d
    {
        public unsafe Arc3d(Vectorf start, Vectorf end, Vectorf center, Vectorf normal, float sweepAngle)
        {
            ppArc = (misc.NativeArc*)Module1.@new(16ul);
            NativeHeap.SetPayload(ppArc, new[] { start.X, start.Y, start.Z, center.X, center.Y, center.Z, normal.X, normal.Y, normal.Z, sweepAngle });
            Start = start;
            End = end;
            Center = center;
            Normal = normal;
            SweepAngle = sweepAngle;
        }

        public Vectorf Start { get; private set; }
        public Vectorf End { get; private set; }
        public Vectorf Center { get; private set; }
        public Vectorf Normal { get; private set; }
        public float SweepAngle { get; private set; }
    }
}
