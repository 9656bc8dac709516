// Stands in for the editor library's WPF side: the editor view, its lines, caret and selection, scroller,
// searcher, margins, hit tests, adornment layers and the view taggers of its language (the spacers of its
// lines). Lines are laid out at a fixed height; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.Text.Searching.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Margins;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    internal class EditorView : IEditorView, IEditorViewSelection, ICaret, IEditorViewScroller, IEditorSearcher
    {
        private readonly Dictionary<string, AdornmentLayer> adornmentLayers = new Dictionary<string, AdornmentLayer>();
        private readonly List<IAdornmentManager> adornmentManagers = new List<IAdornmentManager>();
        private readonly List<ITagger<IIntraLineSpacerTag>> spacerTaggers = new List<ITagger<IIntraLineSpacerTag>>();
        private readonly MarginCollection margins;
        private ISyntaxLanguage managersLanguage;
        private int anchorOffset;
        private int caretOffset;
        private double verticalOffset;

        public EditorView(SyntaxEditor editor)
        {
            SyntaxEditor = editor;
            margins = new MarginCollection(editor);
        }

        public SyntaxEditor SyntaxEditor { get; }
        public FrameworkElement VisualElement => SyntaxEditor;
        public bool IsActive => SyntaxEditor.ActiveView == this;
        public PropertyDictionary Properties { get; } = new PropertyDictionary();
        public ITextSnapshot CurrentSnapshot => SyntaxEditor.Document.CurrentSnapshot;
        public ITextSnapshotLine CurrentSnapshotLine => CurrentSnapshot.Lines[Position.Line];
        public IEditorViewLine CurrentViewLine => GetViewLine(Position);
        public IEditorViewSelection Selection => this;
        public IEditorViewScroller Scroller => this;
        public IEditorSearcher Searcher => this;
        public ITextViewMarginCollection Margins => margins;
        public string SelectedText => SnapshotRange.Text;

        public Rect TextAreaViewportBounds
        {
            get
            {
                double left = margins.Width;
                double width = Math.Max(0, SyntaxEditor.ActualWidth - left);
                // When the control has not been laid out, this stub reports a height of thirty
                // lines; the library takes these bounds from its measured text area.
                double height = SyntaxEditor.ActualHeight > 0 ? SyntaxEditor.ActualHeight : 30 * SyntaxEditor.LineHeight;
                return new Rect(left, 0, width, height);
            }
        }

        internal double VerticalOffset => verticalOffset;

        private int FirstVisibleLine => Math.Min((int)(verticalOffset / SyntaxEditor.LineHeight), CurrentSnapshot.Lines.Count - 1);

        public IList<IEditorViewLine> VisibleViewLines
        {
            get
            {
                int count = (int)Math.Ceiling(TextAreaViewportBounds.Height / SyntaxEditor.LineHeight);
                int first = FirstVisibleLine;
                return Enumerable.Range(first, Math.Max(1, Math.Min(count, CurrentSnapshot.Lines.Count - first)))
                                 .Select(i => (IEditorViewLine)new EditorViewLine(this, CurrentSnapshot.Lines[i])).ToList();
            }
        }

        public event EventHandler<TextViewTextAreaLayoutEventArgs> TextAreaLayout;

        public ITextSnapshotReader GetReader() => CurrentSnapshot.GetReader(caretOffset);

        public IEditorViewLine GetViewLine(TextPosition position)
            => new EditorViewLine(this, CurrentSnapshot.Lines[Math.Max(0, Math.Min(position.Line, CurrentSnapshot.Lines.Count - 1))]);

        public IAdornmentLayer GetAdornmentLayer(AdornmentLayerDefinition definition)
        {
            if (!adornmentLayers.TryGetValue(definition.Key, out AdornmentLayer layer))
                adornmentLayers[definition.Key] = layer = new AdornmentLayer(definition);
            return layer;
        }

        public void ExecuteEditAction(IEditAction action)
        {
            if (action != null && action.CanExecute(this))
                action.Execute(this);
        }

        #region Caret and selection

        int ICaret.Offset
        {
            get => caretOffset;
            set => SelectRange(value, value);
        }

        public TextPosition Position
        {
            get => CurrentSnapshot.OffsetToPosition(caretOffset);
            set => SelectRange(CurrentSnapshot.PositionToOffset(value), CurrentSnapshot.PositionToOffset(value));
        }

        public TextSnapshotRange SnapshotRange => new TextSnapshotRange(CurrentSnapshot, Math.Min(anchorOffset, caretOffset), Math.Max(anchorOffset, caretOffset));
        public TextPosition StartPosition => CurrentSnapshot.OffsetToPosition(Math.Min(anchorOffset, caretOffset));
        public TextSnapshotOffset EndSnapshotOffset => new TextSnapshotOffset(CurrentSnapshot, caretOffset);

        public void SelectRange(TextPositionRange range)
            => SelectRange(CurrentSnapshot.PositionToOffset(range.StartPosition), CurrentSnapshot.PositionToOffset(range.EndPosition));

        /// <summary>Selects from the anchor to the caret offset.</summary>
        internal void SelectRange(int anchor, int caret)
        {
            anchorOffset = Math.Max(0, Math.Min(anchor, CurrentSnapshot.Length));
            caretOffset = Math.Max(0, Math.Min(caret, CurrentSnapshot.Length));
        }

        /// <summary>Replaces the selection (or inserts at the caret) and puts the caret after the new text.</summary>
        internal bool ReplaceSelection(TextChangeType type, string text)
        {
            var range = SnapshotRange;
            ITextChange change = SyntaxEditor.Document.CreateTextChange(type, new TextChangeOptions { CheckReadOnly = true });
            change.DeleteText(range.StartOffset, range.Length);
            change.InsertText(range.StartOffset, text);
            if (!change.Apply())
                return false;
            SelectRange(range.StartOffset + text.Length, range.StartOffset + text.Length);
            return true;
        }

        internal void OnTextChanged(TextSnapshotChangedEventArgs e)
        {
            int Map(int offset) => new TextVersionRange(new TextSnapshotRange(e.OldSnapshot, offset, offset), TextRangeTrackingModes.Default).Translate(e.NewSnapshot).StartOffset;
            SelectRange(Map(anchorOffset), Map(caretOffset));
            OnLayoutChanged();
        }

        #endregion

        #region Words and clipboard

        /// <summary>The word (letters, digits and underscores) at or just before the offset.</summary>
        internal TextRange? WordAt(int offset)
        {
            string text = CurrentSnapshot.Text;
            int start = offset, end = offset;
            while (start > 0 && EditorSnapshotChangedEventArgs.IsWordCharacter(text[start - 1]))
                start--;
            while (end < text.Length && EditorSnapshotChangedEventArgs.IsWordCharacter(text[end]))
                end++;
            return end > start ? new TextRange(start, end) : (TextRange?)null;
        }

        public string GetCurrentWordText() => WordAt(caretOffset) is TextRange r ? CurrentSnapshot.GetSubstring(r) : string.Empty;

        public TextRange GetCurrentWordTextRange() => WordAt(caretOffset) ?? new TextRange(caretOffset, caretOffset);

        public int FindPreviousWordStart()
        {
            string text = CurrentSnapshot.Text;
            int offset = caretOffset;
            while (offset > 0 && !EditorSnapshotChangedEventArgs.IsWordCharacter(text[offset - 1]))
                offset--;
            while (offset > 0 && EditorSnapshotChangedEventArgs.IsWordCharacter(text[offset - 1]))
                offset--;
            return offset;
        }

        /// <summary>The selection, or the caret's whole line when nothing is selected and that is allowed.</summary>
        private TextSnapshotRange? ClipboardRange()
        {
            if (SnapshotRange.Length > 0)
                return SnapshotRange;
            if (!SyntaxEditor.CanCutCopyBlankLineWhenNoSelection)
                return null;
            var line = CurrentSnapshotLine;
            int end = line.IsLastLine ? line.EndOffset : CurrentSnapshot.Lines[line.Index + 1].StartOffset;
            return new TextSnapshotRange(CurrentSnapshot, line.StartOffset, end);
        }

        private void ToClipboard(bool cut, bool append)
        {
            if (!(ClipboardRange() is TextSnapshotRange range))
                return;
            Clipboard.SetText((append && Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty) + range.Text);
            if (cut)
            {
                SelectRange(range.StartOffset, range.EndOffset);
                ReplaceSelection(TextChangeTypes.Custom, string.Empty);
            }
        }

        public void CopyToClipboard() => ToClipboard(false, false);
        public void CutToClipboard() => ToClipboard(true, false);
        public void CopyAndAppendToClipboard() => ToClipboard(false, true);
        public void CutAndAppendToClipboard() => ToClipboard(true, true);

        public void InsertFile(string path) => ReplaceSelection(TextChangeTypes.Custom, File.ReadAllText(path));

        #endregion

        #region Scrolling, searching and hit tests

        public void ScrollToCaret()
        {
            double top = Position.Line * SyntaxEditor.LineHeight;
            double height = TextAreaViewportBounds.Height;
            if (top < verticalOffset)
                ScrollTo(top);
            else if (top + SyntaxEditor.LineHeight > verticalOffset + height)
                ScrollTo(top + SyntaxEditor.LineHeight - height);
        }

        public void ScrollLineToVisibleMiddle() => ScrollTo(Position.Line * SyntaxEditor.LineHeight - TextAreaViewportBounds.Height / 2);

        public void ScrollVerticallyByPixels(double pixels) => ScrollTo(verticalOffset + pixels);

        private void ScrollTo(double offset)
        {
            double max = Math.Max(0, (CurrentSnapshot.Lines.Count - 1) * SyntaxEditor.LineHeight);
            verticalOffset = Math.Max(0, Math.Min(offset, max));
            OnLayoutChanged();
        }

        public ISearchResultSet FindNext(EditorSearchOptions options)
        {
            var results = new SearchResultSet();
            Regex regex = (options.PatternProvider ?? SearchPatternProviders.Normal).GetRegex(options);
            string text = CurrentSnapshot.Text;
            int first = 0, last = text.Length;
            if (options.Scope == EditorSearchScope.Selection)
                (first, last) = (SnapshotRange.StartOffset, SnapshotRange.EndOffset);
            Match match = regex.Match(text.Substring(0, last), Math.Max(first, Math.Min(caretOffset, last)));
            if (!match.Success || match.Length == 0)
                match = regex.Match(text.Substring(0, last), first);
            if (match.Success && match.Length > 0)
            {
                SelectRange(match.Index, match.Index + match.Length);
                results.Results.Add(new SearchResult(new TextSnapshotRange(CurrentSnapshot, match.Index, match.Index + match.Length)));
            }
            return results;
        }

        internal IHitTestResult HitTest(Point point)
        {
            // Every character is taken as CharacterWidth wide, so a point maps to an offset by
            // plain division; the library finds the offset from the measured text of the line.
            int line = Math.Min(CurrentSnapshot.Lines.Count - 1, FirstVisibleLine + (int)Math.Max(0, point.Y / SyntaxEditor.LineHeight));
            var viewLine = new EditorViewLine(this, CurrentSnapshot.Lines[line]);
            ITextViewMargin margin = margins.At(point.X);
            int offset = margin != null
                ? viewLine.StartOffset
                : Math.Min(viewLine.SnapshotRange.EndOffset, viewLine.StartOffset + (int)Math.Round(Math.Max(0, point.X - margins.Width) / SyntaxEditor.CharacterWidth));
            HitTestResultType type = margin == null ? HitTestResultType.Text
                : margin.Key == MarginCollection.LineNumberKey ? HitTestResultType.LineNumberMargin : HitTestResultType.ViewMargin;
            return new HitTestResult(this, type, offset, margin, viewLine);
        }

        #endregion

        /// <summary>Re-creates the adornment managers and spacer taggers of a new language and raises the layout event.</summary>
        internal void OnLayoutChanged()
        {
            ISyntaxLanguage language = SyntaxEditor.Document.Language;
            if (managersLanguage != language)
            {
                foreach (var closing in adornmentManagers.OfType<IDisposable>().Concat(spacerTaggers.OfType<IDisposable>()))
                    closing.Dispose();
                adornmentManagers.Clear();
                spacerTaggers.Clear();
                managersLanguage = language;
                adornmentManagers.AddRange(language.GetServices<IAdornmentManagerProvider>().Select(p => p.GetAdornmentManager(this)).Where(m => m != null));
                spacerTaggers.AddRange(language.GetServices<ITextViewTaggerProvider>().Select(p => p.GetTagger<IIntraLineSpacerTag>(this)).Where(t => t != null));
            }
            TextAreaLayout?.Invoke(this, new TextViewTextAreaLayoutEventArgs(this));
        }

        /// <summary>The space that the spacer tags of the line ask for above or below it.</summary>
        internal double SpacerMargin(ITextSnapshotLine line, Func<IIntraLineSpacerTag, double> margin)
            => spacerTaggers.SelectMany(t => t.GetTags(new NormalizedTextSnapshotRangeCollection(line.SnapshotRange), null)).Sum(r => margin(r.Tag));

        private class HitTestResult : IHitTestResult
        {
            private readonly EditorView view;

            public HitTestResult(EditorView view, HitTestResultType type, int offset, ITextViewMargin margin, IEditorViewLine viewLine)
            {
                this.view = view;
                Type = type;
                Offset = offset;
                ViewMargin = margin;
                ViewLine = viewLine;
            }

            public HitTestResultType Type { get; }
            public int Offset { get; }
            public ITextViewMargin ViewMargin { get; }
            public IEditorViewLine ViewLine { get; }
            public ITextSnapshotReader GetReader() => view.CurrentSnapshot.GetReader(Offset);
        }
    }

    internal class EditorViewLine : IEditorViewLine
    {
        private readonly EditorView view;
        private readonly ITextSnapshotLine line;

        public EditorViewLine(EditorView view, ITextSnapshotLine line)
        {
            this.view = view;
            this.line = line;
        }

        private double Height => view.SyntaxEditor.LineHeight;
        private double Top => line.Index * Height - view.VerticalOffset;

        public int DisplayLineNumber => line.Index + 1;
        public bool IsLastLine => line.IsLastLine;
        public Rect Bounds => new Rect(view.TextAreaViewportBounds.Left, Top, Math.Max(0, view.TextAreaViewportBounds.Width), Height);
        public double TopMargin => view.SpacerMargin(line, tag => tag.TopMargin);
        public double BottomMargin => view.SpacerMargin(line, tag => tag.BottomMargin);
        public string Text => line.Text;
        public int StartOffset => line.StartOffset;
        public TextSnapshotRange SnapshotRange => line.SnapshotRange;

        /// <summary>
        /// Bounds assume a fixed character width, as in HitTest; the library gives the measured
        /// bounds of the rendered character.
        /// </summary>
        public TextBounds GetCharacterBounds(int offset)
        {
            double width = view.SyntaxEditor.CharacterWidth;
            return new TextBounds(new Rect(Bounds.Left + (offset - line.StartOffset) * width, Top, width, Height));
        }
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Margins
{
    public interface ITextViewMargin
    {
        string Key { get; }
        FrameworkElement VisualElement { get; }
    }

    public interface ITextViewMarginCollection : IEnumerable<ITextViewMargin>
    {
        /// <summary>The margin of the key, or null.</summary>
        ITextViewMargin this[string key] { get; }
    }

    /// <summary>The margins left of the text area, in order; a hidden margin takes no width.</summary>
    internal class MarginCollection : ITextViewMarginCollection
    {
        internal const string LineNumberKey = "LineNumber";
        private readonly SyntaxEditor editor;
        private readonly List<Margin> margins;

        public MarginCollection(SyntaxEditor editor)
        {
            this.editor = editor;
            // Each margin has a fixed width here, raised only by its element's MinWidth. In the
            // library, the line number margin widens to fit the number of digits it shows.
            margins = new List<Margin>
            {
                new Margin("Indicator", 20, () => editor.IsIndicatorMarginVisible),
                new Margin(LineNumberKey, 40, () => editor.IsLineNumberMarginVisible),
                new Margin("Selection", 5, () => editor.IsSelectionMarginVisible),
                new Margin("Outlining", 12, () => editor.Document.OutliningMode != Outlining.OutliningMode.None),
                new Margin("Word-Wrap Glyph", 0, () => editor.AreWordWrapGlyphsVisible),
            };
        }

        public ITextViewMargin this[string key] => margins.FirstOrDefault(m => m.Key == key);

        public double Width => margins.Where(m => m.IsVisible()).Sum(m => m.Width);

        public ITextViewMargin At(double x)
        {
            double left = 0;
            foreach (var margin in margins.Where(m => m.IsVisible()))
            {
                if (x >= left && x < left + margin.Width)
                    return margin;
                left += margin.Width;
            }
            return null;
        }

        public IEnumerator<ITextViewMargin> GetEnumerator() => margins.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        private class Margin : ITextViewMargin
        {
            private readonly double width;

            public Margin(string key, double width, Func<bool> isVisible)
            {
                Key = key;
                this.width = width;
                IsVisible = isVisible;
            }

            public string Key { get; }
            public Func<bool> IsVisible { get; }
            public double Width => Math.Max(width, VisualElement.MinWidth);
            public FrameworkElement VisualElement { get; } = new Border();
        }
    }
}

namespace ActiproSoftware.Text.Tagging
{
    using ActiproSoftware.Windows.Controls.SyntaxEditor;

    /// <summary>A language service that gives an editor view its tagger of a tag type.</summary>
    public interface ITextViewTaggerProvider
    {
        ITagger<T> GetTagger<T>(ITextView view) where T : ITag;
    }
}

namespace ActiproSoftware.Text.Tagging.Implementation
{
    using ActiproSoftware.Windows.Controls.SyntaxEditor;

    /// <summary>Gives an editor view a tagger made by the factory, for the tag types that tagger serves.</summary>
    public class TextViewTaggerProvider<TTagger> : TaggerProviderBase<TTagger>, ITextViewTaggerProvider where TTagger : class
    {
        private readonly Func<IEditorView, TTagger> factory;

        public TextViewTaggerProvider(Func<IEditorView, TTagger> factory) => this.factory = factory ?? throw new ArgumentNullException(nameof(factory));

        public ITagger<T> GetTagger<T>(ITextView view) where T : ITag
            => view is IEditorView editorView && typeof(ITagger<T>).IsAssignableFrom(typeof(TTagger)) ? (ITagger<T>)factory(editorView) : null;
    }
}
