// Stands in for the editor library's WPF side: adornment layers, adornments and the managers that fill them
// from tags on each layout of the view. Adornments are kept, not drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments
{
    public class AdornmentLayerDefinition
    {
        public AdornmentLayerDefinition(string key, params Ordering[] orderings)
        {
            Key = key;
            Orderings = orderings ?? Array.Empty<Ordering>();
        }

        public string Key { get; }
        public IReadOnlyList<Ordering> Orderings { get; }
    }

    public static class AdornmentLayerDefinitions
    {
        public static readonly AdornmentLayerDefinition TextBackground = new AdornmentLayerDefinition("TextBackground");
        public static readonly AdornmentLayerDefinition Highlight = new AdornmentLayerDefinition("Highlight");
        public static readonly AdornmentLayerDefinition Selection = new AdornmentLayerDefinition("Selection");
        public static readonly AdornmentLayerDefinition CollapsedRegion = new AdornmentLayerDefinition("CollapsedRegion");
        public static readonly AdornmentLayerDefinition Squiggle = new AdornmentLayerDefinition("Squiggle");
        public static readonly AdornmentLayerDefinition TextForeground = new AdornmentLayerDefinition("TextForeground");
        public static readonly AdornmentLayerDefinition Caret = new AdornmentLayerDefinition("Caret");
    }

    public interface IAdornment
    {
        UIElement VisualElement { get; }
        Point Location { get; }
        TextSnapshotRange? SnapshotRange { get; }
        object Tag { get; }
    }

    public interface IAdornmentLayer
    {
        AdornmentLayerDefinition Definition { get; }
        IEnumerable<IAdornment> FindAdornments(Func<IAdornment, bool> predicate);
        IAdornment AddAdornment(UIElement adornment, Point location, object tag);
        IAdornment AddAdornment(UIElement adornment, Point location, ITextViewLine viewLine, TextSnapshotRange range, TextRangeTrackingModes trackingMode, Action<IAdornment> onRemoved = null);
        void RemoveAllAdornments();
    }

    public interface IAdornmentManager
    {
    }

    /// <summary>A language service that gives each editor view its adornment manager.</summary>
    public interface IAdornmentManagerProvider
    {
        IAdornmentManager GetAdornmentManager(ITextView view);
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation
{
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;

    internal class AdornmentLayer : IAdornmentLayer
    {
        private readonly List<Adornment> adornments = new List<Adornment>();

        public AdornmentLayer(AdornmentLayerDefinition definition) => Definition = definition;

        public AdornmentLayerDefinition Definition { get; }

        public IEnumerable<IAdornment> FindAdornments(Func<IAdornment, bool> predicate) => adornments.Where(predicate).ToList();

        public IAdornment AddAdornment(UIElement adornment, Point location, object tag) => Add(new Adornment(adornment, location, null, tag, null));

        /// <summary>
        /// This stub only stores the element and range in a list. It ignores viewLine and
        /// trackingMode and leaves Tag null. In the editor library, the layer shows the element in
        /// the view.
        /// </summary>
        public IAdornment AddAdornment(UIElement adornment, Point location, ITextViewLine viewLine, TextSnapshotRange range, TextRangeTrackingModes trackingMode, Action<IAdornment> onRemoved = null)
            => Add(new Adornment(adornment, location, range, null, onRemoved));

        public void RemoveAllAdornments()
        {
            var removed = adornments.ToList();
            adornments.Clear();
            foreach (var adornment in removed)
                adornment.OnRemoved?.Invoke(adornment);
        }

        private IAdornment Add(Adornment adornment)
        {
            if (adornment.VisualElement == null)
                throw new ArgumentNullException("adornment");
            adornments.Add(adornment);
            return adornment;
        }

        private class Adornment : IAdornment
        {
            public Adornment(UIElement visualElement, Point location, TextSnapshotRange? snapshotRange, object tag, Action<IAdornment> onRemoved)
            {
                VisualElement = visualElement;
                Location = location;
                SnapshotRange = snapshotRange;
                Tag = tag;
                OnRemoved = onRemoved;
            }

            public UIElement VisualElement { get; }
            public Point Location { get; }
            public TextSnapshotRange? SnapshotRange { get; }
            public object Tag { get; }
            public Action<IAdornment> OnRemoved { get; }
        }
    }

    /// <summary>
    /// Base of the managers that fill one adornment layer of a view from the tags of type TTag that the
    /// document's tagger providers give, anew on each layout of the view. Disposing closes the manager.
    /// </summary>
    public abstract class AdornmentManagerBase<TView, TTag> : IAdornmentManager, IDisposable
        where TView : class, ITextView
        where TTag : ITag
    {
        protected AdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isHorizontalScrollEnabled)
        {
            View = view ?? throw new ArgumentNullException(nameof(view));
            EditorView = view as IEditorView ?? throw new ArgumentException("The view must be an editor view.", nameof(view));
            AdornmentLayer = EditorView.GetAdornmentLayer(layerDefinition);
            IsHorizontalScrollEnabled = isHorizontalScrollEnabled;
            EditorView.TextAreaLayout += OnTextAreaLayout;
        }

        public TView View { get; }
        public IAdornmentLayer AdornmentLayer { get; }
        public bool IsHorizontalScrollEnabled { get; }
        private IEditorView EditorView { get; }

        public void Dispose()
        {
            EditorView.TextAreaLayout -= OnTextAreaLayout;
            OnClosed();
        }

        protected virtual void OnClosed()
        {
        }

        internal abstract void Place(ITextViewLine viewLine, TagSnapshotRange<TTag> tagRange, TextBounds bounds);

        private void OnTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e)
        {
            AdornmentLayer.RemoveAllAdornments();
            ICodeDocument document = EditorView.SyntaxEditor.Document;
            var taggers = document.Language.GetServices<ICodeDocumentTaggerProvider>().Select(p => p.GetTagger<TTag>(document)).Where(t => t != null).ToList();
            if (taggers.Count == 0)
                return;
            foreach (IEditorViewLine line in EditorView.VisibleViewLines)
            {
                var ranges = new NormalizedTextSnapshotRangeCollection(line.SnapshotRange);
                foreach (var tagRange in taggers.SelectMany(t => t.GetTags(ranges, null)))
                {
                    TextBounds first = line.GetCharacterBounds(Math.Max(tagRange.SnapshotRange.StartOffset, line.StartOffset));
                    TextBounds last = line.GetCharacterBounds(Math.Min(tagRange.SnapshotRange.EndOffset, line.SnapshotRange.EndOffset));
                    Place(line, tagRange, new TextBounds(new Rect(first.Rect.TopLeft, new Point(last.Rect.Left, first.Rect.Bottom))));
                }
            }
        }
    }

    /// <summary>Adds an adornment over each tagged range of the visible lines.</summary>
    public abstract class DecorationAdornmentManagerBase<TView, TTag> : AdornmentManagerBase<TView, TTag>
        where TView : class, ITextView
        where TTag : ITag
    {
        protected DecorationAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isHorizontalScrollEnabled)
            : base(view, layerDefinition, isHorizontalScrollEnabled)
        {
        }

        protected abstract void AddAdornment(ITextViewLine viewLine, TagSnapshotRange<TTag> tagRange, TextBounds bounds);

        internal override void Place(ITextViewLine viewLine, TagSnapshotRange<TTag> tagRange, TextBounds bounds) => AddAdornment(viewLine, tagRange, bounds);
    }

    /// <summary>Adds adornments for the intra-line spacer tags of the visible lines.</summary>
    public abstract class IntraLineAdornmentManagerBase<TView, TTag> : AdornmentManagerBase<TView, TTag>
        where TView : class, ITextView
        where TTag : IIntraLineSpacerTag
    {
        protected IntraLineAdornmentManagerBase(TView view, AdornmentLayerDefinition layerDefinition, bool isHorizontalScrollEnabled)
            : base(view, layerDefinition, isHorizontalScrollEnabled)
        {
        }

        protected abstract void AddAdornment(ITextViewLine viewLine, TagSnapshotRange<TTag> tagRange);

        internal override void Place(ITextViewLine viewLine, TagSnapshotRange<TTag> tagRange, TextBounds bounds) => AddAdornment(viewLine, tagRange);
    }
}
