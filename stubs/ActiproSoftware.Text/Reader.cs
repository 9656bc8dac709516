// Stands in for the editor library's text model: a reader that walks a snapshot by character, line and token.
using System;
using System.Collections.Generic;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;

namespace ActiproSoftware.Text
{
    public interface ITextSnapshotReader
    {
        ITextSnapshot Snapshot { get; }
        int Offset { get; set; }
        TextPosition Position { get; }
        ITextSnapshotLine SnapshotLine { get; }
        bool IsAtSnapshotStart { get; }
        bool IsAtSnapshotEnd { get; }
        bool IsAtSnapshotLineStart { get; }
        bool IsAtSnapshotLineEnd { get; }
        /// <summary>Whether the character at the offset is whitespace.</summary>
        bool IsCharacterWhitespace { get; }
        /// <summary>The token at the offset, or null at the snapshot end.</summary>
        IToken Token { get; }
        string TokenText { get; }
        string PeekText(int length);
        bool GoToNextSnapshotLineStart();
        bool GoToCurrentSnapshotLineStart();
        bool GoToNextToken();
        /// <summary>Returns the token at the offset and moves past it.</summary>
        IToken ReadToken();
        /// <summary>Moves to the start of the token before the offset and returns it.</summary>
        IToken ReadTokenReverse();
        /// <summary>Moves back until the character has been passed; false if it was not found.</summary>
        bool ReadCharacterReverseThrough(char character);
        string ReadTextReverse(int length);
    }
}

namespace ActiproSoftware.Text.Implementation
{
    internal class TextSnapshotReader : ITextSnapshotReader
    {
        private int offset;

        public TextSnapshotReader(TextSnapshot snapshot, int offset)
        {
            Snapshot = snapshot;
            Offset = offset;
        }

        public ITextSnapshot Snapshot { get; }

        public int Offset
        {
            get => offset;
            set => offset = Math.Max(0, Math.Min(value, Snapshot.Length));
        }

        public TextPosition Position => Snapshot.OffsetToPosition(offset);
        public ITextSnapshotLine SnapshotLine => Snapshot.Lines[Position.Line];
        public bool IsAtSnapshotStart => offset == 0;
        public bool IsAtSnapshotEnd => offset >= Snapshot.Length;
        public bool IsAtSnapshotLineStart => offset == SnapshotLine.StartOffset;
        public bool IsAtSnapshotLineEnd => offset >= SnapshotLine.EndOffset;
        public bool IsCharacterWhitespace => !IsAtSnapshotEnd && char.IsWhiteSpace(Snapshot.Text[offset]);
        public IToken Token => TokenIndexAt(offset) is int i ? Tokens[i] : null;
        public string TokenText => Token is IToken token ? Snapshot.GetSubstring(new TextRange(token.StartOffset, token.EndOffset)) : string.Empty;

        private IList<IToken> Tokens => ((TextSnapshot)Snapshot).Tokens;

        private int? TokenIndexAt(int at)
        {
            IList<IToken> tokens = Tokens;
            int low = 0, high = tokens.Count - 1;
            while (low <= high)
            {
                int mid = (low + high) / 2;
                if (at < tokens[mid].StartOffset)
                    high = mid - 1;
                else if (at >= tokens[mid].EndOffset)
                    low = mid + 1;
                else
                    return mid;
            }
            return null;
        }

        public string PeekText(int length) => Snapshot.GetSubstring(new TextRange(offset, Math.Min(Snapshot.Length, offset + length)));

        public bool GoToNextSnapshotLineStart()
        {
            ITextSnapshotLine line = SnapshotLine;
            Offset = line.IsLastLine ? Snapshot.Length : Snapshot.Lines[line.Index + 1].StartOffset;
            return !line.IsLastLine;
        }

        public bool GoToCurrentSnapshotLineStart()
        {
            Offset = SnapshotLine.StartOffset;
            return true;
        }

        public bool GoToNextToken()
        {
            IToken token = Token;
            if (token == null)
                return false;
            Offset = token.EndOffset;
            return !IsAtSnapshotEnd;
        }

        public IToken ReadToken()
        {
            IToken token = Token;
            if (token != null)
                Offset = token.EndOffset;
            return token;
        }

        public IToken ReadTokenReverse()
        {
            if (offset == 0 || !(TokenIndexAt(offset - 1) is int i))
                return null;
            Offset = Tokens[i].StartOffset;
            return Tokens[i];
        }

        public bool ReadCharacterReverseThrough(char character)
        {
            int start = offset;
            while (offset > 0)
            {
                offset--;
                if (Snapshot.Text[offset] == character)
                    return true;
            }
            offset = start;
            return false;
        }

        public string ReadTextReverse(int length)
        {
            int start = offset;
            Offset = offset - length;
            return Snapshot.GetSubstring(new TextRange(offset, start));
        }
    }
}
