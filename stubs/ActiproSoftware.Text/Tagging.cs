// Stands in for the editor library's text model: tags, taggers, tag ranges and tagger providers.
using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Text.Tagging
{
    public interface ITag
    {
    }

    public interface IClassificationTag : ITag
    {
        IClassificationType ClassificationType { get; }
    }

    public interface ITokenTag : ITag
    {
        IToken Token { get; }
    }

    /// <summary>Asks for space above or below the line that holds the tagged range.</summary>
    public interface IIntraLineSpacerTag : ITag
    {
        object Key { get; }
        double TopMargin { get; }
        double BottomMargin { get; }
    }

    public class TagSnapshotRange<T> where T : ITag
    {
        public TagSnapshotRange(TextSnapshotRange snapshotRange, T tag)
        {
            SnapshotRange = snapshotRange;
            Tag = tag;
        }

        public TextSnapshotRange SnapshotRange { get; }
        public T Tag { get; }
    }

    /// <summary>A range that follows the edits of its document.</summary>
    public interface ITextVersionRange
    {
        TextSnapshotRange Translate(ITextSnapshot snapshot);
    }

    public class TagVersionRange<T> where T : ITag
    {
        public TagVersionRange(ITextVersionRange versionRange, T tag)
        {
            VersionRange = versionRange;
            Tag = tag;
        }

        public ITextVersionRange VersionRange { get; }
        public T Tag { get; }
    }

    public class TagsChangedEventArgs : EventArgs
    {
        public TagsChangedEventArgs(TextSnapshotRange snapshotRange) => SnapshotRange = snapshotRange;
        public TextSnapshotRange SnapshotRange { get; }
    }

    public interface ITagger<T> where T : ITag
    {
        event EventHandler<TagsChangedEventArgs> TagsChanged;
        IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);
    }

    /// <summary>A language service that gives a document its tagger of a tag type.</summary>
    public interface ICodeDocumentTaggerProvider
    {
        ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag;
    }

    /// <summary>Snapshot ranges in offset order with overlapping and touching ranges merged.</summary>
    public class NormalizedTextSnapshotRangeCollection : IReadOnlyList<TextSnapshotRange>
    {
        private readonly List<TextSnapshotRange> ranges = new List<TextSnapshotRange>();

        public NormalizedTextSnapshotRangeCollection(IEnumerable<TextSnapshotRange> snapshotRanges)
        {
            foreach (var range in snapshotRanges.OrderBy(r => r.TextRange.FirstOffset))
            {
                int first = range.TextRange.FirstOffset, last = range.TextRange.LastOffset;
                if (ranges.Count > 0 && ranges[ranges.Count - 1].Snapshot == range.Snapshot && first <= ranges[ranges.Count - 1].EndOffset)
                {
                    var previous = ranges[ranges.Count - 1];
                    ranges[ranges.Count - 1] = new TextSnapshotRange(range.Snapshot, previous.StartOffset, Math.Max(previous.EndOffset, last));
                }
                else
                {
                    ranges.Add(new TextSnapshotRange(range.Snapshot, first, last));
                }
            }
        }

        public NormalizedTextSnapshotRangeCollection(TextSnapshotRange snapshotRange) : this(new[] { snapshotRange })
        {
        }

        public int Count => ranges.Count;
        public TextSnapshotRange this[int index] => ranges[index];
        public IEnumerator<TextSnapshotRange> GetEnumerator() => ranges.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace ActiproSoftware.Text.Tagging.Implementation
{
    using ActiproSoftware.Text.Implementation;

    public abstract class TaggerBase<T> : ITagger<T>, IDisposable where T : ITag
    {
        protected TaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
        {
            Key = key;
            Orderings = orderings?.ToArray() ?? Array.Empty<Ordering>();
            Document = document ?? throw new ArgumentNullException(nameof(document));
            IsForLanguage = isForLanguage;
        }

        public string Key { get; }
        public IReadOnlyList<Ordering> Orderings { get; }
        public ICodeDocument Document { get; }
        public bool IsForLanguage { get; }

        public event EventHandler<TagsChangedEventArgs> TagsChanged;

        public abstract IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);

        /// <summary>Closes the tagger.</summary>
        public void Dispose() => OnClosed();

        protected virtual void OnClosed()
        {
        }

        protected virtual void OnTagsChanged(TagsChangedEventArgs e) => TagsChanged?.Invoke(this, e);
    }

    /// <summary>A tagger that holds its tags; each tag range follows the document's edits.</summary>
    public class CollectionTagger<T> : TaggerBase<T> where T : ITag
    {
        private readonly List<TagVersionRange<T>> tags = new List<TagVersionRange<T>>();

        public CollectionTagger(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
            : base(key, orderings, document, isForLanguage)
        {
        }

        public int Count => tags.Count;

        public TagVersionRange<T> Add(TextSnapshotRange snapshotRange, T tag)
        {
            var tagRange = new TagVersionRange<T>(new TextVersionRange(snapshotRange, TextRangeTrackingModes.Default), tag);
            tags.Add(tagRange);
            OnTagsChanged(new TagsChangedEventArgs(snapshotRange));
            return tagRange;
        }

        public bool Remove(TagVersionRange<T> tagRange)
        {
            if (!tags.Remove(tagRange))
                return false;
            OnTagsChanged(new TagsChangedEventArgs(tagRange.VersionRange.Translate(Document.CurrentSnapshot)));
            return true;
        }

        public int RemoveAll(Predicate<TagVersionRange<T>> match)
        {
            int count = tags.RemoveAll(match);
            if (count > 0)
                OnTagsChanged(new TagsChangedEventArgs(Document.CurrentSnapshot.SnapshotRange));
            return count;
        }

        public void Clear() => RemoveAll(_ => true);

        public IEnumerable<TagVersionRange<T>> GetInstances() => tags.ToArray();

        public IEnumerable<TagVersionRange<T>> GetInstances(TextSnapshotRange snapshotRange)
            => tags.Where(t => t.VersionRange.Translate(snapshotRange.Snapshot).IntersectsWith(snapshotRange)).ToArray();

        public override IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            if (snapshotRanges == null)
                yield break;
            foreach (var tag in tags.ToArray())
            {
                foreach (var snapshotRange in snapshotRanges)
                {
                    var range = tag.VersionRange.Translate(snapshotRange.Snapshot);
                    if (range.IntersectsWith(snapshotRange))
                    {
                        yield return new TagSnapshotRange<T>(range, tag.Tag);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>A tagger that holds indicator tags, such as bookmarks.</summary>
    public class IndicatorClassificationTaggerBase<T> : CollectionTagger<T> where T : ITag
    {
        public IndicatorClassificationTaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
            : base(key, orderings, document, isForLanguage)
        {
        }
    }

    /// <summary>Tags each token of the document's lexer.</summary>
    public class TokenTagger : TaggerBase<ITokenTag>
    {
        public TokenTagger(ICodeDocument document) : base("Token", null, document, true)
        {
        }

        public override IEnumerable<TagSnapshotRange<ITokenTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            if (snapshotRanges == null)
                yield break;
            foreach (var snapshotRange in snapshotRanges)
            {
                ITextSnapshotReader reader = snapshotRange.Snapshot.GetReader(snapshotRange.StartOffset);
                while (reader.Token is IToken token && token.StartOffset < Math.Max(snapshotRange.EndOffset, snapshotRange.StartOffset + 1))
                {
                    yield return new TagSnapshotRange<ITokenTag>(new TextSnapshotRange(snapshotRange.Snapshot, token.StartOffset, token.EndOffset), new TokenTag(token));
                    reader.Offset = token.EndOffset;
                }
            }
        }

        private class TokenTag : ITokenTag
        {
            public TokenTag(IToken token) => Token = token;
            public IToken Token { get; }
        }
    }

    /// <summary>Base of a provider of one tagger type.</summary>
    public abstract class TaggerProviderBase<TTagger>
    {
    }

    /// <summary>Gives each document one tagger made by the factory, for the tag types that tagger serves.</summary>
    public class CodeDocumentTaggerProvider<TTagger> : TaggerProviderBase<TTagger>, ICodeDocumentTaggerProvider where TTagger : class
    {
        private readonly Func<ICodeDocument, TTagger> factory;

        public CodeDocumentTaggerProvider(Func<ICodeDocument, TTagger> factory) => this.factory = factory ?? throw new ArgumentNullException(nameof(factory));

        public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag
            => typeof(ITagger<T>).IsAssignableFrom(typeof(TTagger))
                ? (ITagger<T>)document.Properties.GetOrCreateSingleton(typeof(TTagger), () => factory(document))
                : null;
    }

    public class TagSearchOptions<T> where T : ITag
    {
        public bool CanWrap { get; set; }
        public bool SearchUp { get; set; }
    }
}

namespace ActiproSoftware.Text.Implementation
{
    using ActiproSoftware.Text.Tagging;

    /// <summary>A range of a snapshot, translated to later snapshots of the same document.</summary>
    public class TextVersionRange : ITextVersionRange
    {
        private readonly TextSnapshotRange range;
        private readonly TextRangeTrackingModes trackingMode;

        public TextVersionRange(TextSnapshotRange range, TextRangeTrackingModes trackingMode)
        {
            this.range = range;
            this.trackingMode = trackingMode;
        }

        public TextSnapshotRange Translate(ITextSnapshot snapshot)
        {
            if (!(range.Snapshot is TextSnapshot source) || range.Snapshot == snapshot)
                return new TextSnapshotRange(snapshot, range.StartOffset, range.EndOffset);
            bool expandFirst = (trackingMode & TextRangeTrackingModes.ExpandFirstEdge) != 0;
            bool expandLast = (trackingMode & TextRangeTrackingModes.ExpandLastEdge) != 0;
            int first = source.TranslateOffset(range.TextRange.FirstOffset, snapshot, !expandFirst);
            int last = source.TranslateOffset(range.TextRange.LastOffset, snapshot, expandLast);
            return new TextSnapshotRange(snapshot, first, Math.Max(first, last));
        }
    }
}
