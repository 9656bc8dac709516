// Stands in for the editor library's WPF side: the editor document with its indicator manager (bookmarks, breakpoints).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor
{
    public interface IEditorDocument : ICodeDocument
    {
        IndicatorManager IndicatorManager { get; }
        OutliningMode OutliningMode { get; set; }
    }

    /// <summary>A tag shown in the indicator margin.</summary>
    public interface IIndicatorTag : ITag
    {
    }

    /// <summary>An indicator tag with a classification type and a glyph.</summary>
    public abstract class IndicatorClassificationTagBase : IIndicatorTag, IClassificationTag
    {
        public abstract IClassificationType ClassificationType { get; }

        /// <summary>The glyph drawn in the indicator margin; none by default.</summary>
        public virtual FrameworkElement CreateGlyph(IEditorViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rect bounds) => null;
    }

    public class BookmarkIndicatorTag : IIndicatorTag
    {
    }

    public class BreakpointIndicatorTag : IIndicatorTag
    {
        public bool IsEnabled { get; set; } = true;
    }

    /// <summary>Holds indicator tags of one type; a line holds at most one.</summary>
    public class IndicatorTagger<T> : IndicatorClassificationTaggerBase<T> where T : IIndicatorTag, new()
    {
        public IndicatorTagger(string key, ICodeDocument document) : base(key, null, document, false)
        {
        }

        private IEnumerable<TagVersionRange<T>> OnLine(int line)
            => GetInstances().Where(t => t.VersionRange.Translate(Document.CurrentSnapshot).StartPosition.Line == line).ToList();

        /// <summary>Removes the tags on the range's line, or adds the tag when there were none.</summary>
        public void Toggle(TextSnapshotRange snapshotRange, T tag)
        {
            var onLine = OnLine(snapshotRange.StartPosition.Line);
            if (onLine.Any())
                RemoveAll(onLine.Contains);
            else
                Add(snapshotRange, tag);
        }

        public void Toggle(ITextSnapshotLine line) => Toggle(line.SnapshotRange, new T());

        /// <summary>The next tag after the line (or before it when searching up), wrapping when allowed.</summary>
        public TagVersionRange<T> FindNext(ITextSnapshotLine line, TagSearchOptions<T> options)
        {
            var ordered = GetInstances().OrderBy(t => t.VersionRange.Translate(Document.CurrentSnapshot).StartOffset).ToList();
            int LineOf(TagVersionRange<T> t) => t.VersionRange.Translate(Document.CurrentSnapshot).StartPosition.Line;
            TagVersionRange<T> found = options.SearchUp
                ? ordered.LastOrDefault(t => LineOf(t) < line.Index)
                : ordered.FirstOrDefault(t => LineOf(t) > line.Index);
            if (found == null && options.CanWrap)
                found = options.SearchUp ? ordered.LastOrDefault() : ordered.FirstOrDefault();
            return found;
        }
    }

    public class BreakpointIndicatorTagger : IndicatorTagger<BreakpointIndicatorTag>
    {
        public BreakpointIndicatorTagger(ICodeDocument document) : base("Breakpoint", document)
        {
        }

        public void ToggleEnabledState(BreakpointIndicatorTag tag)
        {
            tag.IsEnabled = !tag.IsEnabled;
            OnTagsChanged(new TagsChangedEventArgs(Document.CurrentSnapshot.SnapshotRange));
        }
    }

    public class IndicatorManager
    {
        public IndicatorManager(ICodeDocument document)
        {
            Bookmarks = new IndicatorTagger<BookmarkIndicatorTag>("Bookmark", document);
            Breakpoints = new BreakpointIndicatorTagger(document);
        }

        public IndicatorTagger<BookmarkIndicatorTag> Bookmarks { get; }
        public BreakpointIndicatorTagger Breakpoints { get; }
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation
{
    /// <summary>The document of an editor; in automatic outlining mode its language's outliner gives its outlining nodes.</summary>
    public class EditorDocument : CodeTextDocument, IEditorDocument
    {
        private IList<IOutliningNode> outliningNodes;
        private OutliningMode outliningMode;

        public EditorDocument()
        {
            IndicatorManager = new IndicatorManager(this);
            TextChanged += (sender, e) => outliningNodes = null;
        }

        public IndicatorManager IndicatorManager { get; }

        public OutliningMode OutliningMode
        {
            get => outliningMode;
            set
            {
                outliningMode = value;
                outliningNodes = null;
            }
        }

        /// <summary>The outlining nodes of the current snapshot (none unless outlining is on).</summary>
        internal IList<IOutliningNode> OutliningNodes
        {
            get
            {
                if (outliningNodes == null)
                {
                    outliningNodes = OutliningMode == OutliningMode.Automatic
                        ? Language.GetService<IOutliner>()?.GetOutliningSource(CurrentSnapshot)?.GetNodes() ?? new List<IOutliningNode>()
                        : new List<IOutliningNode>();
                }
                return outliningNodes;
            }
        }
    }
}
