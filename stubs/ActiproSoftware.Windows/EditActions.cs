// Stands in for the editor library's WPF side: the edit actions a view executes.
using System;
using System.Globalization;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions
{
    public interface IEditAction
    {
        bool CanExecute(IEditorView view);
        void Execute(IEditorView view);
    }

    public abstract class EditActionBase : IEditAction
    {
        public virtual bool CanExecute(IEditorView view) => view != null;
        public abstract void Execute(IEditorView view);

        internal static EditorView Of(IEditorView view) => (EditorView)view;

        internal static EditorDocument DocumentOf(IEditorView view) => (EditorDocument)view.SyntaxEditor.Document;

        /// <summary>The lines of the selection, or the caret's line.</summary>
        internal static TextSnapshotRange LinesOf(IEditorView view)
        {
            var range = view.Selection.SnapshotRange;
            return new TextSnapshotRange(range.Snapshot, range.StartLine.StartOffset, Math.Max(range.EndOffset, range.StartLine.EndOffset));
        }
    }

    public class SelectAllAction : EditActionBase
    {
        public override void Execute(IEditorView view)
        {
            Of(view).SelectRange(0, view.CurrentSnapshot.Length);
            if (view.SyntaxEditor.ScrollToCaretOnSelectAll)
                view.Scroller.ScrollToCaret();
        }
    }

    /// <summary>Replaces the selection with the typed text.</summary>
    public class TypingAction : EditActionBase
    {
        private readonly string text;

        public TypingAction(string text, bool isOverwriteModeActive)
        {
            this.text = text ?? string.Empty;
            IsOverwriteModeActive = isOverwriteModeActive;
        }

        public bool IsOverwriteModeActive { get; }

        public override bool CanExecute(IEditorView view) => base.CanExecute(view) && !view.SyntaxEditor.Document.IsReadOnly;

        public override void Execute(IEditorView view)
        {
            var editorView = Of(view);
            if (IsOverwriteModeActive && view.Selection.SnapshotRange.Length == 0)
            {
                int caret = view.Selection.EndSnapshotOffset.Offset;
                int end = Math.Min(caret + text.Length, view.CurrentSnapshotLine.EndOffset);
                editorView.SelectRange(caret, end);
            }
            editorView.ReplaceSelection(TextChangeTypes.Typing, text);
        }
    }

    /// <summary>Changes the case of the selected text and keeps it selected.</summary>
    public abstract class CaseActionBase : EditActionBase
    {
        public override bool CanExecute(IEditorView view)
            => base.CanExecute(view) && view.Selection.SnapshotRange.Length > 0 && !view.SyntaxEditor.Document.IsReadOnly;

        public override void Execute(IEditorView view)
        {
            var range = view.Selection.SnapshotRange;
            if (Of(view).ReplaceSelection(TextChangeTypes.Custom, Convert(range.Text)))
                Of(view).SelectRange(range.StartOffset, range.EndOffset);
        }

        protected abstract string Convert(string text);
    }

    public class MakeUppercaseAction : CaseActionBase
    {
        protected override string Convert(string text) => text.ToUpper(CultureInfo.CurrentCulture);
    }

    public class MakeLowercaseAction : CaseActionBase
    {
        protected override string Convert(string text) => text.ToLower(CultureInfo.CurrentCulture);
    }

    /// <summary>Upper-cases the first letter of each word and lower-cases the rest.</summary>
    public class CapitalizeAction : CaseActionBase
    {
        protected override string Convert(string text)
            => new string(text.Select((c, i) => i == 0 || !char.IsLetterOrDigit(text[i - 1]) ? char.ToUpper(c, CultureInfo.CurrentCulture) : char.ToLower(c, CultureInfo.CurrentCulture)).ToArray());
    }

    public class ToggleCharacterCasingAction : CaseActionBase
    {
        protected override string Convert(string text)
            => new string(text.Select(c => char.IsUpper(c) ? char.ToLower(c, CultureInfo.CurrentCulture) : char.ToUpper(c, CultureInfo.CurrentCulture)).ToArray());
    }

    /// <summary>Comments the selected lines with the language's line commenter.</summary>
    public class CommentLinesAction : EditActionBase
    {
        public override bool CanExecute(IEditorView view)
            => base.CanExecute(view) && !view.SyntaxEditor.Document.IsReadOnly && view.SyntaxEditor.Document.Language.GetService<ILineCommenter>() != null;

        public override void Execute(IEditorView view)
            => view.SyntaxEditor.Document.Language.GetService<ILineCommenter>().Comment(LinesOf(view), new TextChangeOptions { CheckReadOnly = true });
    }

    public class UncommentLinesAction : EditActionBase
    {
        public override bool CanExecute(IEditorView view)
            => base.CanExecute(view) && !view.SyntaxEditor.Document.IsReadOnly && view.SyntaxEditor.Document.Language.GetService<ILineCommenter>() != null;

        public override void Execute(IEditorView view)
            => view.SyntaxEditor.Document.Language.GetService<ILineCommenter>().Uncomment(LinesOf(view), new TextChangeOptions { CheckReadOnly = true });
    }

    /// <summary>Asks the language's completion provider to open a session.</summary>
    public class RequestIntelliPromptCompletionSessionAction : EditActionBase
    {
        public override bool CanExecute(IEditorView view) => base.CanExecute(view) && view.SyntaxEditor.Document.Language.GetService<ICompletionProvider>() != null;

        public override void Execute(IEditorView view) => view.SyntaxEditor.Document.Language.GetService<ICompletionProvider>().RequestSession(view, true);
    }

    /// <summary>Collapses the selection into an outlining node of its own.</summary>
    public class HideSelectionAction : EditActionBase
    {
        private static readonly OutliningNodeDefinition HiddenSelection = new OutliningNodeDefinition("HiddenSelection");

        public override bool CanExecute(IEditorView view) => base.CanExecute(view) && view.Selection.SnapshotRange.Length > 0;

        /// <summary>
        /// The node is added only to the document's cached node list. The next text change or
        /// outlining mode change drops that list, so the hidden text shows again. The library keeps
        /// a hidden selection collapsed across edits.
        /// </summary>
        public override void Execute(IEditorView view)
            => DocumentOf(view).OutliningNodes.Add(new OutliningNode(HiddenSelection, view.Selection.SnapshotRange) { IsExpanded = false });
    }

    /// <summary>Toggles the innermost outlining node at the caret.</summary>
    public class ToggleOutliningExpansionAction : EditActionBase
    {
        public override void Execute(IEditorView view)
        {
            int caret = view.Selection.EndSnapshotOffset.Offset;
            var node = DocumentOf(view).OutliningNodes.Where(n => n.SnapshotRange.StartOffset <= caret && caret <= n.SnapshotRange.EndOffset)
                                                      .OrderBy(n => n.SnapshotRange.Length).FirstOrDefault();
            if (node != null)
                node.IsExpanded = !node.IsExpanded;
        }
    }

    /// <summary>Collapses all outlining nodes when any is expanded, else expands them all.</summary>
    public class ToggleAllOutliningExpansionAction : EditActionBase
    {
        public override void Execute(IEditorView view)
        {
            var nodes = DocumentOf(view).OutliningNodes;
            bool expand = nodes.All(n => !n.IsExpanded);
            foreach (var node in nodes)
                node.IsExpanded = expand;
        }
    }

    public class StopOutliningAction : EditActionBase
    {
        public override void Execute(IEditorView view) => view.SyntaxEditor.Document.OutliningMode = OutliningMode.None;
    }

    public class StartAutomaticOutliningAction : EditActionBase
    {
        public override void Execute(IEditorView view) => view.SyntaxEditor.Document.OutliningMode = OutliningMode.Automatic;
    }
}
