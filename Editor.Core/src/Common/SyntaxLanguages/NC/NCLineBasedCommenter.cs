using System;
using ActiproSoftware.Text;

namespace Editor.Common.SyntaxLanguages.NC
{
    /// <summary>
    /// Provides a way to comment and uncomment lines in a document.
    /// </summary>
    /// <remarks>
    /// NC comments are enclosed in parentheses, so <see cref="EndDelimiter"/> terminates each commented line.
    /// </remarks>
    public class NCLineBasedCommenter : ILineCommenter
    {
        #region Data fields...

        /// <summary>
        /// Defaults to true, so blank and whitespace-only lines are wrapped too. An empty line
        /// becomes "()".
        /// </summary>
        private bool canCommentEmptyLines = true;

        #endregion

        #region Constructors...

        public NCLineBasedCommenter()
        {
            ResetDefaultDelimiters();
        }
        #endregion

        #region ILineCommenter Members

        #region Properties...

        public string StartDelimiter { get; set; }

        public string EndDelimiter { get; set; }

        public bool CanCommentEmptyLines
        {
            get { return canCommentEmptyLines; }
            set { canCommentEmptyLines = value; }
        }
        #endregion

        public void ResetDefaultDelimiters()
        {
            // For example, "G01 X10" becomes "(G01 X10)".
            StartDelimiter = "(";
            EndDelimiter = ")";
        }

        /// <summary>
        /// Comments the lines in the specified snapshot range.
        /// </summary>
        /// <param name="snapshotRange">The snapshot range whose lines are to be commented.</param>
        /// <param name="options">The current text change options.</param>
        public virtual void Comment(TextSnapshotRange snapshotRange, ITextChangeOptions options)
        {
            // Validate parameters
            if (options == null)
            {
                throw new ArgumentNullException("options");
            }

            // Don't comment if there's nothing to comment with
            if (string.IsNullOrEmpty(StartDelimiter))
            {
                return;
            }

            // Make sure the change stays up-to-date
            options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;

            // Create a change
            ITextChange change = snapshotRange.Snapshot.CreateTextChange(TextChangeTypes.CommentLines, options);

            // Get range
            TextPosition start = snapshotRange.StartPosition;
            TextPosition end = snapshotRange.EndPosition;
            // A reversed range comments nothing. The change is created but never applied.
            if (start > end)
            {
                return;
            }

            // If last line isn't selected, don't comment it
            if (start.Line < end.Line && end.Character == 0)
            {
                // For example, a selection from line 2, character 0 to line 5, character 0
                // comments lines 2 to 4 only.
                end = new TextPosition(end.Line - 1, 0);
            }

            // Comment lines
            for (int lineIndex = start.Line; lineIndex <= end.Line; lineIndex++)
            {
                // When empty lines are not allowed, a line is skipped if its first non-whitespace
                // offset equals its end, meaning it is blank or only whitespace.
                if (this.canCommentEmptyLines || (snapshotRange.Snapshot.Lines[lineIndex].FirstNonWhitespaceCharacterOffset != snapshotRange.Snapshot.Lines[lineIndex].EndOffset))
                {
                    // The start delimiter goes at the very start of the line, before any
                    // indentation, so "  X1" becomes "(  X1)". All offsets come from the original
                    // snapshot and depend on the SequentialOnly delta set above.
                    change.InsertText(snapshotRange.Snapshot.Lines[lineIndex].StartOffset, this.StartDelimiter);
                    if (!string.IsNullOrEmpty(this.EndDelimiter))
                    {
                        // EndOffset excludes the line terminator, so the closing delimiter lands
                        // before the line break.
                        change.InsertText(snapshotRange.Snapshot.Lines[lineIndex].EndOffset, this.EndDelimiter);
                    }
                }
            }

            // Apply the change
            change.Apply();
        }

        /// <summary>
        /// Uncomments the lines in the specified snapshot range.
        /// </summary>
        /// <param name="snapshotRange">The snapshot range whose lines are to be uncommented.</param>
        /// <param name="options">The current text change options.</param>
        public virtual void Uncomment(TextSnapshotRange snapshotRange, ITextChangeOptions options)
        {
            // Validate parameters
            if (options == null)
            {
                throw new ArgumentNullException("options");
            }

            // Don't uncomment if there's nothing to uncomment with
            if (string.IsNullOrEmpty(StartDelimiter))
            {
                return;
            }

            // Make sure the change stays up-to-date
            options.OffsetDelta = TextChangeOffsetDelta.SequentialOnly;

            // Create a change
            ITextChange change = snapshotRange.Snapshot.CreateTextChange(TextChangeTypes.UncommentLines, options);

            // Get range
            TextPosition start = snapshotRange.StartPosition;
            TextPosition end = snapshotRange.EndPosition;
            if (start > end)
            {
                return;
            }

            // If last line isn't selected, don't uncomment it
            if (start.Line < end.Line && end.Character == 0)
            {
                end = new TextPosition(end.Line - 1, 0);
            }

            // Uncomment lines
            ITextSnapshotReader reader = change.Snapshot.GetReader(snapshotRange.StartOffset);
            for (int lineIndex = start.Line; lineIndex <= end.Line; lineIndex++)
            {
                ITextSnapshotLine line = snapshotRange.Snapshot.Lines[lineIndex];

                // Ignore empty lines
                int offset = line.FirstNonWhitespaceCharacterOffset;
                // Blank and whitespace-only lines are skipped.
                if (offset < line.EndOffset)
                {
                    reader.Offset = offset;
                    bool startRemoved = false;
                    // The start delimiter is matched after leading whitespace, so both "  (X1)"
                    // and "(  X1)" are uncommented.
                    if (reader.PeekText(this.StartDelimiter.Length) == this.StartDelimiter)
                    {
                        // Only one delimiter pair is removed per call, so "((X1))" becomes "(X1)".
                        // An opening delimiter is removed even when no closing one ends the line,
                        // but a closing one is removed only after an opening one.
                        change.DeleteText(offset, this.StartDelimiter.Length);
                        startRemoved = true;
                    }
                    if (startRemoved && !string.IsNullOrEmpty(this.EndDelimiter))
                    {
                        // The closing delimiter must be the last characters before the line end. A
                        // line with whitespace after ")" keeps it.
                        offset = line.EndOffset - this.EndDelimiter.Length;
                        reader.Offset = offset;
                        if (reader.PeekText(this.EndDelimiter.Length) == this.EndDelimiter)
                        {
                            change.DeleteText(offset, this.EndDelimiter.Length);
                        }
                    }
                }
            }

            // Apply the change
            change.Apply();
        }

        #endregion
    }
}
