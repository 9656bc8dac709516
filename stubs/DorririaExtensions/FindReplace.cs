// Stand-in for the host program's extension SDK: find and replace over a document, and the
// helper that runs it on a syntax editor. Only the members the editor module calls.
using System;
using System.Text.RegularExpressions;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;

namespace DorririaExtensions.Infrastructure.Services.FindReplace
{
    public class FindReplaceOptions
    {
        public string FindText { get; set; } = string.Empty;
        public string ReplaceText { get; set; } = string.Empty;
        public bool MatchCase { get; set; }
        public bool MatchWholeWord { get; set; }
        public bool UseRegularExpressions { get; set; }
    }

    /// <summary>A document the host's find and replace works on.</summary>
    public interface IFindReplaceSource
    {
        bool CanReplace { get; }
        string GetStartingFindText();
        bool Contains(FindReplaceOptions options);
        bool FindNext(FindReplaceOptions options, out bool wrapped);
        bool ReplaceNext(FindReplaceOptions options, out bool wrapped);
        int ReplaceAll(FindReplaceOptions options);
        void MoveToStart();
        void MoveToEnd();
    }

    /// <summary>Runs find and replace on the editor it is pointed at: from the caret, wrapping once.</summary>
    public class SyntaxEditorFindReplaceSource : IFindReplaceSource
    {
        public SyntaxEditor Editor { get; set; }

        public bool CanReplace => Editor != null && !Editor.Document.IsReadOnly;

        public string GetStartingFindText() => Editor?.ActiveView.SelectedText ?? string.Empty;

        public bool Contains(FindReplaceOptions options) => GetRegex(options).IsMatch(Editor.Document.CurrentSnapshot.Text);

        public bool FindNext(FindReplaceOptions options, out bool wrapped)
        {
            var text = Editor.Document.CurrentSnapshot.Text;
            var regex = GetRegex(options);
            var match = regex.Match(text, Math.Min(Editor.Caret.Offset, text.Length));
            wrapped = !match.Success;
            if (wrapped)
                match = regex.Match(text);
            if (!match.Success)
                return false;
            Select(match.Index, match.Length);
            return true;
        }

        public bool ReplaceNext(FindReplaceOptions options, out bool wrapped)
        {
            var selection = Editor.ActiveView.Selection.SnapshotRange;
            var regex = GetRegex(options);
            var selected = regex.Match(selection.Text);
            if (CanReplace && selected.Success && selected.Length == selection.Text.Length && selection.Length > 0)
            {
                var replacement = selected.Result(options.UseRegularExpressions ? options.ReplaceText : options.ReplaceText.Replace("$", "$$"));
                var change = Editor.Document.CreateTextChange(TextChangeTypes.Typing, null);
                change.DeleteText(selection.StartOffset, selection.Length);
                change.InsertText(selection.StartOffset, replacement);
                change.Apply();
                Editor.Caret.Offset = selection.StartOffset + replacement.Length;
            }
            return FindNext(options, out wrapped);
        }

        public int ReplaceAll(FindReplaceOptions options)
        {
            if (!CanReplace)
                return 0;
            var text = Editor.Document.CurrentSnapshot.Text;
            var regex = GetRegex(options);
            int count = regex.Matches(text).Count;
            if (count > 0)
                Editor.Document.SetText(TextChangeTypes.Custom, regex.Replace(text, options.UseRegularExpressions ? options.ReplaceText : options.ReplaceText.Replace("$", "$$")));
            return count;
        }

        public void MoveToStart() => Editor.Caret.Offset = 0;

        public void MoveToEnd() => Editor.Caret.Offset = Editor.Document.CurrentSnapshot.Length;

        private void Select(int offset, int length)
        {
            var snapshot = Editor.Document.CurrentSnapshot;
            Editor.ActiveView.Selection.SelectRange(new TextPositionRange(snapshot.OffsetToPosition(offset), snapshot.OffsetToPosition(offset + length)));
        }

        private static Regex GetRegex(FindReplaceOptions options)
        {
            var pattern = options.UseRegularExpressions ? options.FindText : Regex.Escape(options.FindText ?? string.Empty);
            if (options.MatchWholeWord)
                pattern = @"\b" + pattern + @"\b";
            return new Regex(pattern, options.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
        }
    }
}
