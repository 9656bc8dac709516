// Stands in for the editor library's text model: documents, snapshots, lines and text changes.
using System;
using System.Collections;
using System.Collections.Generic;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Text
{
    /// <summary>A document whose text is held in immutable snapshots.</summary>
    public interface ITextDocument
    {
        ITextSnapshot CurrentSnapshot { get; }
        string FileName { get; set; }
        bool IsModified { get; set; }
        bool IsReadOnly { get; set; }
        int TabSize { get; set; }
        bool AutoConvertTabsToSpaces { get; set; }
        WhitespaceTrimModes WhitespaceTrimModes { get; set; }
        PropertyDictionary Properties { get; }
        event EventHandler<TextSnapshotChangedEventArgs> TextChanged;
        event EventHandler IsModifiedChanged;
        ITextChange CreateTextChange(TextChangeType type, ITextChangeOptions options);
        bool SetText(string text);
        bool SetText(TextChangeType type, string text);
        bool AppendText(TextChangeType type, string text);
        bool InsertText(TextChangeType type, int offset, string text, ITextChangeOptions options);
    }

    /// <summary>A document with a language, tokens and parse data.</summary>
    public interface ICodeDocument : ITextDocument, IParseTarget
    {
        ISyntaxLanguage Language { get; set; }
        IParseData ParseData { get; }
        event EventHandler ParseDataChanged;
        void QueueParseRequest();
    }

    /// <summary>Which trailing whitespace is trimmed.</summary>
    [Flags]
    public enum WhitespaceTrimModes
    {
        None = 0,
        TrailingOnPaste = 1,
        TrailingOnTextReplacement = 2,
    }

    /// <summary>One immutable version of a document's text.</summary>
    public interface ITextSnapshot
    {
        ITextDocument Document { get; }
        string Text { get; }
        int Length { get; }
        ITextSnapshotLineCollection Lines { get; }
        TextSnapshotRange SnapshotRange { get; }
        string GetSubstring(TextRange range);
        TextPosition OffsetToPosition(int offset);
        int PositionToOffset(TextPosition position);
        ITextSnapshotReader GetReader(int offset);
        ITextChange CreateTextChange(TextChangeType type, ITextChangeOptions options);
    }

    public interface ITextSnapshotLineCollection : IReadOnlyList<ITextSnapshotLine>
    {
    }

    /// <summary>One line of a snapshot; its end offset lies before the line terminator.</summary>
    public interface ITextSnapshotLine
    {
        ITextSnapshot Snapshot { get; }
        int Index { get; }
        int StartOffset { get; }
        int EndOffset { get; }
        int Length { get; }
        string Text { get; }
        int FirstNonWhitespaceCharacterOffset { get; }
        bool IsLastLine { get; }
        TextRange TextRange { get; }
        TextSnapshotRange SnapshotRange { get; }
    }

    /// <summary>How the offsets of later operations in one change are read.</summary>
    public enum TextChangeOffsetDelta
    {
        /// <summary>Each offset refers to the text as left by the operations before it.</summary>
        None,
        /// <summary>Offsets refer to the change's snapshot; each is shifted by the operations before it at lower offsets.</summary>
        SequentialOnly,
    }

    public interface ITextChangeOptions
    {
        TextChangeOffsetDelta OffsetDelta { get; set; }
        bool CheckReadOnly { get; set; }
        bool RetainSelection { get; set; }
    }

    public class TextChangeOptions : ITextChangeOptions
    {
        public TextChangeOffsetDelta OffsetDelta { get; set; }
        public bool CheckReadOnly { get; set; }
        public bool RetainSelection { get; set; }
    }

    /// <summary>The kind of a text change.</summary>
    public class TextChangeType
    {
        public TextChangeType(string key) => Key = key;
        public string Key { get; }
        public override string ToString() => Key;
    }

    public static class TextChangeTypes
    {
        public static readonly TextChangeType Backspace = new TextChangeType("Backspace");
        public static readonly TextChangeType CommentLines = new TextChangeType("CommentLines");
        public static readonly TextChangeType Custom = new TextChangeType("Custom");
        public static readonly TextChangeType Typing = new TextChangeType("Typing");
        public static readonly TextChangeType UncommentLines = new TextChangeType("UncommentLines");
    }

    /// <summary>A set of insert and delete operations against one snapshot, applied together.</summary>
    public interface ITextChange
    {
        ITextSnapshot Snapshot { get; }
        TextChangeType Type { get; }
        void InsertText(int offset, string text);
        void DeleteText(int offset, int length);
        bool Apply();
    }

    public class TextSnapshotChangedEventArgs : EventArgs
    {
        public TextSnapshotChangedEventArgs(ITextSnapshot oldSnapshot, ITextSnapshot newSnapshot, ITextChange change, TextRange changedRange)
        {
            OldSnapshot = oldSnapshot;
            NewSnapshot = newSnapshot;
            TextChange = change;
            ChangedRange = changedRange;
        }

        public ITextSnapshot OldSnapshot { get; }
        public ITextSnapshot NewSnapshot { get; }
        public ITextChange TextChange { get; }
        /// <summary>The changed text in the new snapshot.</summary>
        public TextRange ChangedRange { get; }
        public TextSnapshotRange ChangedSnapshotRange => new TextSnapshotRange(NewSnapshot, ChangedRange);
    }
}
