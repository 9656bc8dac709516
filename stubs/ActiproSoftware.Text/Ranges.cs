// Stands in for the editor library's text model: positions, offsets and ranges.
using System;

namespace ActiproSoftware.Text
{
    /// <summary>A zero-based line and character.</summary>
    public struct TextPosition : IComparable<TextPosition>, IEquatable<TextPosition>
    {
        public TextPosition(int line, int character)
        {
            Line = line;
            Character = character;
        }

        public int Line { get; }
        public int Character { get; }

        public int CompareTo(TextPosition other) => Line != other.Line ? Line.CompareTo(other.Line) : Character.CompareTo(other.Character);
        public bool Equals(TextPosition other) => CompareTo(other) == 0;
        public override bool Equals(object obj) => obj is TextPosition p && Equals(p);
        public override int GetHashCode() => (Line * 397) ^ Character;
        public override string ToString() => $"({Line},{Character})";

        public static bool operator ==(TextPosition a, TextPosition b) => a.Equals(b);
        public static bool operator !=(TextPosition a, TextPosition b) => !a.Equals(b);
        public static bool operator <(TextPosition a, TextPosition b) => a.CompareTo(b) < 0;
        public static bool operator >(TextPosition a, TextPosition b) => a.CompareTo(b) > 0;
        public static bool operator <=(TextPosition a, TextPosition b) => a.CompareTo(b) <= 0;
        public static bool operator >=(TextPosition a, TextPosition b) => a.CompareTo(b) >= 0;
    }

    /// <summary>A range between two positions.</summary>
    public struct TextPositionRange
    {
        public TextPositionRange(TextPosition startPosition, TextPosition endPosition)
        {
            StartPosition = startPosition;
            EndPosition = endPosition;
        }

        public TextPosition StartPosition { get; }
        public TextPosition EndPosition { get; }
    }

    /// <summary>A range between two offsets; the end may lie before the start.</summary>
    public struct TextRange
    {
        public TextRange(int startOffset, int endOffset)
        {
            StartOffset = startOffset;
            EndOffset = endOffset;
        }

        public int StartOffset { get; }
        public int EndOffset { get; }
        public int FirstOffset => Math.Min(StartOffset, EndOffset);
        public int LastOffset => Math.Max(StartOffset, EndOffset);
        public int Length => LastOffset - FirstOffset;
    }

    /// <summary>How a range follows edits at its edges.</summary>
    [Flags]
    public enum TextRangeTrackingModes
    {
        Default = 0,
        ExpandFirstEdge = 1,
        ExpandLastEdge = 2,
        ExpandBothEdges = ExpandFirstEdge | ExpandLastEdge,
    }

    /// <summary>A range of one snapshot.</summary>
    public struct TextSnapshotRange
    {
        public TextSnapshotRange(ITextSnapshot snapshot, int startOffset, int endOffset)
        {
            Snapshot = snapshot ?? throw new ArgumentNullException(nameof(snapshot));
            StartOffset = Math.Max(0, Math.Min(startOffset, snapshot.Length));
            EndOffset = Math.Max(0, Math.Min(endOffset, snapshot.Length));
        }

        public TextSnapshotRange(ITextSnapshot snapshot, TextRange range) : this(snapshot, range.StartOffset, range.EndOffset)
        {
        }

        public static TextSnapshotRange FromSpan(ITextSnapshot snapshot, int offset, int length) => new TextSnapshotRange(snapshot, offset, offset + length);

        public ITextSnapshot Snapshot { get; }
        public int StartOffset { get; }
        public int EndOffset { get; }
        public int Length => TextRange.Length;
        public TextRange TextRange => new TextRange(StartOffset, EndOffset);
        public string Text => Snapshot.GetSubstring(TextRange);
        public TextPosition StartPosition => Snapshot.OffsetToPosition(StartOffset);
        public TextPosition EndPosition => Snapshot.OffsetToPosition(EndOffset);
        public ITextSnapshotLine StartLine => Snapshot.Lines[StartPosition.Line];
        public ITextSnapshotLine EndLine => Snapshot.Lines[EndPosition.Line];

        /// <summary>Whether the offset lies in the range (an empty range holds its own offset).</summary>
        public bool IntersectsWith(int offset) => offset >= TextRange.FirstOffset && (offset < TextRange.LastOffset || offset == TextRange.FirstOffset);

        public bool IntersectsWith(TextSnapshotRange other)
        {
            TextRange a = TextRange, b = other.TextRange;
            return a.FirstOffset < b.LastOffset && b.FirstOffset < a.LastOffset
                || IntersectsWith(b.FirstOffset) || other.IntersectsWith(a.FirstOffset);
        }

        public override string ToString() => $"{StartOffset}-{EndOffset}";
    }

    /// <summary>An offset of one snapshot.</summary>
    public struct TextSnapshotOffset
    {
        public TextSnapshotOffset(ITextSnapshot snapshot, int offset)
        {
            Snapshot = snapshot;
            Offset = offset;
        }

        public ITextSnapshot Snapshot { get; }
        public int Offset { get; }
        public TextPosition Position => Snapshot.OffsetToPosition(Offset);
        public ITextSnapshotLine Line => Snapshot.Lines[Position.Line];
    }
}
