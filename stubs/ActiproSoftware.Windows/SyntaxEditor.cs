// Stands in for the editor library's WPF side: the syntax editor control with its view, view lines, caret,
// selection, scroller, searcher, margins, hit tests, IntelliPrompt and language event sinks. Nothing is drawn:
// lines are laid out at a fixed height from the font size.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.Text.Searching.Implementation;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Margins;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    public enum WordWrapMode
    {
        None,
        Word,
        Character,
    }

    public enum HitTestResultType
    {
        None,
        Text,
        LineNumberMargin,
        ViewMargin,
    }

    public enum EditorSearchScope
    {
        Document,
        Selection,
    }

    public class EditorSearchOptions : SearchOptions
    {
        public EditorSearchScope Scope { get; set; }
    }

    public class EditorSnapshotChangedEventArgs : TextSnapshotChangedEventArgs
    {
        public EditorSnapshotChangedEventArgs(TextSnapshotChangedEventArgs e)
            : base(e.OldSnapshot, e.NewSnapshot, e.TextChange, e.ChangedRange)
        {
            if (e.TextChange.Type == TextChangeTypes.Typing && e.OldSnapshot.Length < e.NewSnapshot.Length)
            {
                TypedText = e.NewSnapshot.GetSubstring(e.ChangedRange);
                int start = e.ChangedRange.StartOffset;
                IsTypedWordStart = TypedText.Length == 1 && (char.IsLetter(TypedText[0]) || TypedText[0] == '_')
                                   && (start == 0 || !IsWordCharacter(e.NewSnapshot.Text[start - 1]));
            }
        }

        /// <summary>The text typed by this change, or null.</summary>
        public string TypedText { get; }
        /// <summary>Whether a letter was typed where no word went before.</summary>
        public bool IsTypedWordStart { get; }

        internal static bool IsWordCharacter(char c) => char.IsLetterOrDigit(c) || c == '_';
    }

    public class EditorSnapshotChangingEventArgs : EventArgs
    {
    }

    public class EditorViewChangedEventArgs : EventArgs
    {
        public EditorViewChangedEventArgs(IEditorView oldView, IEditorView newView)
        {
            OldView = oldView;
            NewView = newView;
        }

        public IEditorView OldView { get; }
        public IEditorView NewView { get; }
    }

    public class TextViewEventArgs : EventArgs
    {
        public TextViewEventArgs(ITextView view) => View = view;
        public ITextView View { get; }
    }

    public class TextViewTextAreaLayoutEventArgs : EventArgs
    {
        public TextViewTextAreaLayoutEventArgs(IEditorView view) => View = view;
        public IEditorView View { get; }
    }

    /// <summary>A language that implements this hears of text changes in the editors that show its documents.</summary>
    public interface IEditorDocumentTextChangeEventSink
    {
        void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e);
        /// <summary>
        /// The stub never calls this method, and its event args carry nothing; the library calls it
        /// before each change of the document's text.
        /// </summary>
        void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e);
    }

    public interface IActiveEditorViewChangeEventSink
    {
        void NotifyActiveEditorViewChanged(SyntaxEditor editor, EditorViewChangedEventArgs e);
    }

    /// <summary>A language that implements this hears of the mouse in the editors that show its documents.</summary>
    public interface IEditorViewMouseInputEventSink
    {
        void NotifyMouseDown(IEditorView view, MouseButtonEventArgs e);
        void NotifyMouseEnter(IEditorView view, MouseEventArgs e);
        /// <summary>
        /// This stub never calls this method, unlike the library, which calls it when the mouse
        /// rests over a view.
        /// </summary>
        void NotifyMouseHover(IEditorView view, MouseEventArgs e);
        void NotifyMouseLeave(IEditorView view, MouseEventArgs e);
        void NotifyMouseMove(IEditorView view, MouseEventArgs e);
        void NotifyMouseUp(IEditorView view, MouseButtonEventArgs e);
        void NotifyMouseWheel(IEditorView view, MouseWheelEventArgs e);
    }

    public struct TextBounds
    {
        public TextBounds(Rect rect) => Rect = rect;
        public Rect Rect { get; }
        public double Left => Rect.Left;
        public double Top => Rect.Top;
        public double Bottom => Rect.Bottom;
    }

    public interface ITextViewLine
    {
        int DisplayLineNumber { get; }
        bool IsLastLine { get; }
        Rect Bounds { get; }
        double TopMargin { get; }
        double BottomMargin { get; }
        TextBounds GetCharacterBounds(int offset);
    }

    public interface IEditorViewLine : ITextViewLine
    {
        string Text { get; }
        int StartOffset { get; }
        TextSnapshotRange SnapshotRange { get; }
    }

    public interface ITextView
    {
        PropertyDictionary Properties { get; }
    }

    public interface ICaret
    {
        int Offset { get; set; }
        TextPosition Position { get; set; }
    }

    public interface IEditorViewSelection
    {
        TextSnapshotRange SnapshotRange { get; }
        TextPosition StartPosition { get; }
        TextSnapshotOffset EndSnapshotOffset { get; }
        void SelectRange(TextPositionRange range);
    }

    public interface IEditorViewScroller
    {
        void ScrollToCaret();
        void ScrollLineToVisibleMiddle();
        void ScrollVerticallyByPixels(double pixels);
    }

    public interface IEditorSearcher
    {
        /// <summary>Finds and selects the next match after the selection, wrapping to the start.</summary>
        ISearchResultSet FindNext(EditorSearchOptions options);
    }

    public interface IHitTestResult
    {
        HitTestResultType Type { get; }
        int Offset { get; }
        ITextViewMargin ViewMargin { get; }
        IEditorViewLine ViewLine { get; }
        ITextSnapshotReader GetReader();
    }

    public interface IEditorView : ITextView
    {
        SyntaxEditor SyntaxEditor { get; }
        FrameworkElement VisualElement { get; }
        bool IsActive { get; }
        ITextSnapshot CurrentSnapshot { get; }
        ITextSnapshotLine CurrentSnapshotLine { get; }
        IEditorViewLine CurrentViewLine { get; }
        IList<IEditorViewLine> VisibleViewLines { get; }
        Rect TextAreaViewportBounds { get; }
        IEditorViewSelection Selection { get; }
        IEditorViewScroller Scroller { get; }
        IEditorSearcher Searcher { get; }
        ITextViewMarginCollection Margins { get; }
        string SelectedText { get; }
        event EventHandler<TextViewTextAreaLayoutEventArgs> TextAreaLayout;
        ITextSnapshotReader GetReader();
        IEditorViewLine GetViewLine(TextPosition position);
        IAdornmentLayer GetAdornmentLayer(AdornmentLayerDefinition definition);
        void ExecuteEditAction(IEditAction action);
        void CopyToClipboard();
        void CutToClipboard();
        void CopyAndAppendToClipboard();
        void CutAndAppendToClipboard();
        void InsertFile(string path);
        string GetCurrentWordText();
        TextRange GetCurrentWordTextRange();
        int FindPreviousWordStart();
    }

    /// <summary>The editor control: one view over one document.</summary>
    public class SyntaxEditor : Control
    {
        private IEditorDocument document;
        private IHighlightingStyleRegistry highlightingStyleRegistry = AmbientHighlightingStyleRegistry.Instance;

        public SyntaxEditor()
        {
            Focusable = true;
            IntelliPrompt = new IntelliPromptManager();
            Document = new EditorDocument();
            ActiveView = new EditorView(this);
            Caret = (ICaret)ActiveView.Selection;
            Loaded += (sender, e) => ViewOpened?.Invoke(this, new TextViewEventArgs(ActiveView));
        }

        public IEditorDocument Document
        {
            get => document;
            set
            {
                if (document != null)
                {
                    document.TextChanged -= OnDocumentTextChanged;
                    document.IsModifiedChanged -= OnDocumentIsModifiedChanged;
                    document.ParseDataChanged -= OnDocumentParseDataChanged;
                }
                document = value ?? new EditorDocument();
                document.TextChanged += OnDocumentTextChanged;
                document.IsModifiedChanged += OnDocumentIsModifiedChanged;
                document.ParseDataChanged += OnDocumentParseDataChanged;
                (ActiveView as EditorView)?.SelectRange(0, 0);
                (ActiveView as EditorView)?.OnLayoutChanged();
            }
        }

        /// <summary>
        /// One view is made in the constructor and never replaced, so
        /// IActiveEditorViewChangeEventSink is never notified and the split settings below add no
        /// view; in the library, splitting the editor makes further views and the active view
        /// changes among them.
        /// </summary>
        public IEditorView ActiveView { get; }
        public ICaret Caret { get; }
        public IntelliPromptManager IntelliPrompt { get; }

        public IHighlightingStyleRegistry HighlightingStyleRegistry
        {
            get => highlightingStyleRegistry;
            set => highlightingStyleRegistry = value ?? AmbientHighlightingStyleRegistry.Instance;
        }

        /// <summary>
        /// Apart from ZoomLevel, which scales LineHeight and CharacterWidth, this stub only stores
        /// these settings and acts on none of them; in the library they change what the editor
        /// shows and allows, such as margins, word wrap, whitespace, splits and selection colours.
        /// </summary>
        public bool AreLineModificationMarksVisible { get; set; }
        public bool AreWordWrapGlyphsVisible { get; set; }
        public bool CanCutCopyBlankLineWhenNoSelection { get; set; } = true;
        public bool CanCutCopyDragWithHtml { get; set; }
        public bool CanCutCopyDragWithRtf { get; set; }
        public bool CanScrollPastDocumentEnd { get; set; }
        public bool CanSplitHorizontally { get; set; }
        public bool CanSplitVertically { get; set; }
        public bool HasHorizontalSplit { get; set; }
        public bool HasVerticalSplit { get; set; }
        public bool IsCurrentLineHighlightingEnabled { get; set; }
        public bool IsDelimiterHighlightingEnabled { get; set; }
        public bool IsIndicatorMarginVisible { get; set; } = true;
        public bool IsLineNumberMarginVisible { get; set; } = true;
        public bool IsRulerMarginVisible { get; set; }
        public bool IsSelectionMarginVisible { get; set; } = true;
        public bool IsWhitespaceVisible { get; set; }
        public bool ScrollToCaretOnSelectAll { get; set; }
        public WordWrapMode WordWrapMode { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; } = ScrollBarVisibility.Auto;
        public double ZoomLevel { get; set; } = 1.0;
        public Brush CaretBrush { get; set; }
        public Brush SelectionBackgroundActive { get; set; }
        public Brush SelectionBackgroundInactive { get; set; }
        public Brush SelectionBorderActiveBrush { get; set; }
        public Brush SelectionBorderInactiveBrush { get; set; }
        public Brush SelectionMarginBackground { get; set; }
        public Brush OutliningMarginBackground { get; set; }
        public Brush LineNumberMarginBackground { get; set; }
        public Brush LineNumberMarginForeground { get; set; }
        public FontFamily LineNumberMarginFontFamily { get; set; }
        public double LineNumberMarginFontSize { get; set; }

        public event EventHandler<EditorSnapshotChangedEventArgs> DocumentTextChanged;
        public event EventHandler DocumentIsModifiedChanged;
        public event EventHandler<RoutedEventArgs> DocumentParseDataChanged;
        public event EventHandler<TextViewEventArgs> ViewOpened;

        /// <summary>The height of a line, from the font size and zoom.</summary>
        internal double LineHeight => Math.Ceiling(FontSize * 1.3) * ZoomLevel;

        internal double CharacterWidth => FontSize * 0.6 * ZoomLevel;

        public IHitTestResult HitTest(Point point) => ((EditorView)ActiveView).HitTest(point);

        public string GetWordUnderCursor(IHitTestResult result)
        {
            if (result == null || result.Type != HitTestResultType.Text)
                return string.Empty;
            return ((EditorView)ActiveView).WordAt(result.Offset) is TextRange r ? Document.CurrentSnapshot.GetSubstring(r) : string.Empty;
        }

        public void InvalidateViews() => (ActiveView as EditorView)?.OnLayoutChanged();

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            (Document.Language as IEditorViewMouseInputEventSink)?.NotifyMouseDown(ActiveView, e);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            (Document.Language as IEditorViewMouseInputEventSink)?.NotifyMouseUp(ActiveView, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            (Document.Language as IEditorViewMouseInputEventSink)?.NotifyMouseMove(ActiveView, e);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            (Document.Language as IEditorViewMouseInputEventSink)?.NotifyMouseEnter(ActiveView, e);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            (Document.Language as IEditorViewMouseInputEventSink)?.NotifyMouseLeave(ActiveView, e);
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            (Document.Language as IEditorViewMouseInputEventSink)?.NotifyMouseWheel(ActiveView, e);
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            InvalidateViews();
        }

        private void OnDocumentTextChanged(object sender, TextSnapshotChangedEventArgs e)
        {
            var args = new EditorSnapshotChangedEventArgs(e);
            ((EditorView)ActiveView).OnTextChanged(e);
            DocumentTextChanged?.Invoke(this, args);
            (Document.Language as IEditorDocumentTextChangeEventSink)?.NotifyDocumentTextChanged(this, args);
        }

        private void OnDocumentIsModifiedChanged(object sender, EventArgs e) => DocumentIsModifiedChanged?.Invoke(this, e);

        private void OnDocumentParseDataChanged(object sender, EventArgs e) => DocumentParseDataChanged?.Invoke(this, new RoutedEventArgs());
    }
}
