using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using DorririaExtensions.Infrastructure;
using Editor.Services.GoToNavigation;

namespace Editor.ViewModels.GoToNavigation
{
    /// <summary>
    /// The go-to dialog: a line (with a column), a block number or a bookmark to move the caret
    /// to. Lines and columns are counted from 1.
    /// </summary>
    public class GoToTargetViewModel : NotifyPropertyChangedBase
    {
        private readonly IGoToTarget target;
        private int? line;
        private int? column;

        public GoToTargetViewModel(IGoToTarget target)
        {
            this.target = target ?? throw new ArgumentNullException(nameof(target));
        }

        /// <summary>0: line and column, 1: block number, 2: bookmark.</summary>
        public int Mode { get; set; }

        public int? Line
        {
            get => this.line;
            set { this.line = value; RaisePropertyChanged(); }
        }

        public int? Column
        {
            get => this.column;
            set { this.column = value; RaisePropertyChanged(); }
        }

        /// <summary>The block number, with or without its "N".</summary>
        public string BlockNumber { get; set; }

        /// <summary>The lines that hold a bookmark, counted from 1.</summary>
        public IEnumerable<int> BookmarkLines =>
            this.target.Document.IndicatorManager.Bookmarks.GetInstances().Select(b => b.VersionRange.Translate(this.target.Document.CurrentSnapshot).StartLine.Index + 1).ToList();

        public int? SelectedBookmarkLine { get; set; }

        /// <summary>
        /// Takes "line" or "line,column", as typed in the dialog; false when the line is not a
        /// number.
        /// </summary>
        public bool SetLineAndColumn(string text)
        {
            var parts = (text ?? string.Empty).Split(',');
            Line = int.TryParse(parts[0].Trim(), out var parsedLine) ? parsedLine : (int?)null;
            Column = parts.Length == 2 && int.TryParse(parts[1].Trim(), out var parsedColumn) ? parsedColumn : (int?)null;
            return Line.HasValue;
        }

        /// <summary>
        /// Moves the caret to the target; false, leaving the caret, when there is no such line,
        /// block or bookmark.
        /// </summary>
        public bool Execute()
        {
            var snapshot = this.target.Document.CurrentSnapshot;
            int? lineIndex;
            switch (Mode)
            {
                case 1:
                    lineIndex = FindBlock(snapshot);
                    break;
                case 2:
                    lineIndex = SelectedBookmarkLine - 1;
                    break;
                default:
                    lineIndex = Line - 1;
                    break;
            }

            if (!lineIndex.HasValue || lineIndex < 0 || lineIndex >= snapshot.Lines.Count)
            {
                return false;
            }

            var lineLength = snapshot.Lines[lineIndex.Value].Length;
            var character = Mode == 0 && Column.HasValue ? Math.Max(0, Math.Min(Column.Value - 1, lineLength)) : 0;
            this.target.Caret.Position = new TextPosition(lineIndex.Value, character);
            return true;
        }

        private int? FindBlock(ITextSnapshot snapshot)
        {
            var number = (BlockNumber ?? string.Empty).Trim().TrimStart('N', 'n');
            if (number.Length == 0)
            {
                return null;
            }

            var found = snapshot.Lines.FirstOrDefault(l =>
            {
                var text = l.Text.TrimStart();
                return text.Length > number.Length && (text[0] == 'N' || text[0] == 'n')
                       && text.Substring(1).StartsWith(number, StringComparison.Ordinal)
                       && (text.Length == number.Length + 1 || !char.IsDigit(text[number.Length + 1]));
            });
            return found?.Index;
        }
    }
}
