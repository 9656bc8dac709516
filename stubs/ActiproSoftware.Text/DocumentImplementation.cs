// Stands in for the editor library's text model: document, snapshot and text change implementations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Text.Implementation
{
    public class TextDocument : ITextDocument
    {
        private bool isModified;

        public TextDocument()
        {
            CurrentSnapshot = new TextSnapshot(this, string.Empty);
        }

        public TextDocument(string text) : this()
        {
            SetText(text);
        }

        public ITextSnapshot CurrentSnapshot { get; private set; }
        public string FileName { get; set; }
        public bool IsReadOnly { get; set; }
        public int TabSize { get; set; } = 4;
        public bool AutoConvertTabsToSpaces { get; set; }
        public WhitespaceTrimModes WhitespaceTrimModes { get; set; }
        public PropertyDictionary Properties { get; } = new PropertyDictionary();

        public bool IsModified
        {
            get => isModified;
            set
            {
                if (isModified == value)
                    return;
                isModified = value;
                IsModifiedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler<TextSnapshotChangedEventArgs> TextChanged;
        public event EventHandler IsModifiedChanged;

        public ITextChange CreateTextChange(TextChangeType type, ITextChangeOptions options) => new TextChange(this, CurrentSnapshot, type, options);

        /// <summary>Replaces all text without marking the document modified.</summary>
        public bool SetText(string text)
        {
            bool modified = IsModified;
            bool applied = SetText(TextChangeTypes.Custom, text);
            IsModified = modified;
            return applied;
        }

        public bool SetText(TextChangeType type, string text)
        {
            ITextChange change = CreateTextChange(type, null);
            change.DeleteText(0, CurrentSnapshot.Length);
            change.InsertText(0, text ?? string.Empty);
            return change.Apply();
        }

        public bool AppendText(TextChangeType type, string text) => InsertText(type, CurrentSnapshot.Length, text, null);

        public bool InsertText(TextChangeType type, int offset, string text, ITextChangeOptions options)
        {
            ITextChange change = CreateTextChange(type, options);
            change.InsertText(offset, text);
            return change.Apply();
        }

        internal bool Apply(TextChange change)
        {
            if (change.Snapshot != CurrentSnapshot || (change.Options?.CheckReadOnly == true && IsReadOnly))
                return false;

            var oldSnapshot = (TextSnapshot)CurrentSnapshot;
            var text = new StringBuilder(oldSnapshot.Text);
            var applied = new List<(int Offset, int Deleted, int Inserted)>();
            bool sequential = change.Options?.OffsetDelta == TextChangeOffsetDelta.SequentialOnly;
            var done = new List<(int Offset, int Delta)>();
            foreach (var op in change.Operations)
            {
                int offset = op.Offset;
                if (sequential)
                    offset += done.Where(d => d.Offset <= op.Offset).Sum(d => d.Delta);
                offset = Math.Max(0, Math.Min(offset, text.Length));
                int deleted = Math.Min(op.Length, text.Length - offset);
                text.Remove(offset, deleted).Insert(offset, op.Text);
                applied.Add((offset, deleted, op.Text.Length));
                done.Add((op.Offset, op.Text.Length - deleted));
            }

            var newSnapshot = new TextSnapshot(this, text.ToString());
            oldSnapshot.Link(newSnapshot, applied);
            CurrentSnapshot = newSnapshot;
            IsModified = true;

            string oldText = oldSnapshot.Text, newText = newSnapshot.Text;
            int prefix = 0;
            while (prefix < oldText.Length && prefix < newText.Length && oldText[prefix] == newText[prefix])
                prefix++;
            int suffix = 0;
            while (suffix < oldText.Length - prefix && suffix < newText.Length - prefix
                   && oldText[oldText.Length - 1 - suffix] == newText[newText.Length - 1 - suffix])
                suffix++;
            OnTextChanged(new TextSnapshotChangedEventArgs(oldSnapshot, newSnapshot, change, new TextRange(prefix, newText.Length - suffix)));
            return true;
        }

        protected virtual void OnTextChanged(TextSnapshotChangedEventArgs e) => TextChanged?.Invoke(this, e);
    }

    /// <summary>
    /// A code document: it lexes with its language's lexer and parses with its language's parser after each change.
    /// (Named apart from the module's own CodeDocument model, which the same files import.)
    /// </summary>
    public class CodeTextDocument : TextDocument, ICodeDocument
    {
        private ISyntaxLanguage language = SyntaxLanguage.PlainText;

        public CodeTextDocument()
        {
        }

        public CodeTextDocument(string text) : base(text)
        {
        }

        public ISyntaxLanguage Language
        {
            get => language;
            set
            {
                language = value ?? SyntaxLanguage.PlainText;
                QueueParseRequest();
            }
        }

        public IParseData ParseData { get; private set; }

        public event EventHandler ParseDataChanged;

        /// <summary>Parses the current snapshot at once (there is no worker thread here).</summary>
        public void QueueParseRequest()
        {
            IParser parser = language.GetService<IParser>();
            if (parser == null)
                return;
            ParseData = parser.Parse(new ParseRequest(language, CurrentSnapshot, this));
            ParseDataChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(TextSnapshotChangedEventArgs e)
        {
            base.OnTextChanged(e);
            QueueParseRequest();
        }
    }

    internal class TextSnapshot : ITextSnapshot
    {
        private readonly int[] lineStarts;
        private TextSnapshot next;
        private List<(int Offset, int Deleted, int Inserted)> nextOperations;
        private IList<IToken> tokens;
        private ILexer tokensLexer;
        private int tokensLexerVersion;

        public TextSnapshot(ITextDocument document, string text)
        {
            Document = document;
            Text = text;
            // This stub counts "\r\n", "\n" and "\r" each as one line break and keeps them in the
            // text, whereas Actipro's text model stores every line break as a single "\n", so
            // offsets after "\r\n" input differ from the library's.
            var starts = new List<int> { 0 };
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    i++;
                if (text[i] == '\n' || text[i] == '\r')
                    starts.Add(i + 1);
            }
            lineStarts = starts.ToArray();
            Lines = new LineCollection(this);
        }

        public ITextDocument Document { get; }
        public string Text { get; }
        public int Length => Text.Length;
        public ITextSnapshotLineCollection Lines { get; }
        public TextSnapshotRange SnapshotRange => new TextSnapshotRange(this, 0, Length);

        public string GetSubstring(TextRange range)
        {
            int first = Math.Max(0, Math.Min(range.FirstOffset, Length));
            int last = Math.Max(first, Math.Min(range.LastOffset, Length));
            return Text.Substring(first, last - first);
        }

        public TextPosition OffsetToPosition(int offset)
        {
            offset = Math.Max(0, Math.Min(offset, Length));
            int line = Array.BinarySearch(lineStarts, offset);
            if (line < 0)
                line = ~line - 1;
            return new TextPosition(line, offset - lineStarts[line]);
        }

        public int PositionToOffset(TextPosition position)
        {
            var line = Lines[Math.Max(0, Math.Min(position.Line, Lines.Count - 1))];
            return Math.Min(line.StartOffset + Math.Max(0, position.Character), line.EndOffset);
        }

        public ITextSnapshotReader GetReader(int offset) => new TextSnapshotReader(this, offset);

        public ITextChange CreateTextChange(TextChangeType type, ITextChangeOptions options) => new TextChange((TextDocument)Document, this, type, options);

        /// <summary>The tokens of the whole text, from the document language's lexer; cached until the lexer changes.</summary>
        internal IList<IToken> Tokens
        {
            get
            {
                ILexer lexer = (Document as ICodeDocument)?.Language?.GetService<ILexer>() ?? DynamicLexer.Fallback;
                if (tokens == null || tokensLexer != lexer || tokensLexerVersion != lexer.Version)
                {
                    tokensLexer = lexer;
                    tokensLexerVersion = lexer.Version;
                    tokens = lexer.Lex(Text);
                }
                return tokens;
            }
        }

        internal void Link(TextSnapshot nextSnapshot, List<(int Offset, int Deleted, int Inserted)> operations)
        {
            next = nextSnapshot;
            nextOperations = operations;
        }

        /// <summary>Maps an offset of this snapshot onto a later snapshot of the same document.</summary>
        internal int TranslateOffset(int offset, ITextSnapshot target, bool towardEnd)
        {
            for (TextSnapshot s = this; s != target && s.next != null; s = s.next)
            {
                foreach (var op in s.nextOperations)
                {
                    if (offset > op.Offset + op.Deleted || (offset == op.Offset + op.Deleted && op.Deleted > 0 && towardEnd))
                        offset += op.Inserted - op.Deleted;
                    else if (offset > op.Offset || (offset == op.Offset && towardEnd))
                        offset = op.Offset + (towardEnd ? op.Inserted : 0);
                }
            }
            return Math.Max(0, Math.Min(offset, target.Length));
        }

        private class LineCollection : ITextSnapshotLineCollection
        {
            private readonly TextSnapshot snapshot;

            public LineCollection(TextSnapshot snapshot) => this.snapshot = snapshot;

            public int Count => snapshot.lineStarts.Length;

            public ITextSnapshotLine this[int index]
            {
                get
                {
                    if (index < 0 || index >= Count)
                        throw new ArgumentOutOfRangeException(nameof(index));
                    return new TextSnapshotLine(snapshot, index, snapshot.lineStarts[index],
                        index + 1 < Count ? snapshot.lineStarts[index + 1] : snapshot.Length);
                }
            }

            public IEnumerator<ITextSnapshotLine> GetEnumerator()
            {
                for (int i = 0; i < Count; i++)
                    yield return this[i];
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    internal class TextSnapshotLine : ITextSnapshotLine
    {
        public TextSnapshotLine(ITextSnapshot snapshot, int index, int startOffset, int nextStartOffset)
        {
            Snapshot = snapshot;
            Index = index;
            StartOffset = startOffset;
            int end = nextStartOffset;
            if (index + 1 < snapshot.Lines.Count)
            {
                // Each line but the last ends with one terminator: "\r\n", "\n" or "\r".
                if (snapshot.Text[end - 1] == '\n')
                    end--;
                if (end > startOffset && snapshot.Text[end - 1] == '\r')
                    end--;
            }
            EndOffset = end;
        }

        public ITextSnapshot Snapshot { get; }
        public int Index { get; }
        public int StartOffset { get; }
        public int EndOffset { get; }
        public int Length => EndOffset - StartOffset;
        public string Text => Snapshot.Text.Substring(StartOffset, Length);
        public bool IsLastLine => Index == Snapshot.Lines.Count - 1;
        public TextRange TextRange => new TextRange(StartOffset, EndOffset);
        public TextSnapshotRange SnapshotRange => new TextSnapshotRange(Snapshot, StartOffset, EndOffset);

        public int FirstNonWhitespaceCharacterOffset
        {
            get
            {
                int offset = StartOffset;
                while (offset < EndOffset && char.IsWhiteSpace(Snapshot.Text[offset]))
                    offset++;
                return offset;
            }
        }
    }

    internal class TextChange : ITextChange
    {
        private readonly TextDocument document;

        public TextChange(TextDocument document, ITextSnapshot snapshot, TextChangeType type, ITextChangeOptions options)
        {
            this.document = document;
            Snapshot = snapshot;
            Type = type;
            Options = options;
        }

        public ITextSnapshot Snapshot { get; }
        public TextChangeType Type { get; }
        public ITextChangeOptions Options { get; }
        internal List<(int Offset, int Length, string Text)> Operations { get; } = new List<(int, int, string)>();

        public void InsertText(int offset, string text)
        {
            if (!string.IsNullOrEmpty(text))
                Operations.Add((offset, 0, text));
        }

        public void DeleteText(int offset, int length)
        {
            if (length > 0)
                Operations.Add((offset, length, string.Empty));
        }

        public bool Apply() => document != null && document.Apply(this);
    }
}
