/*
 * Inserts blank space above document lines so that matching sync points in several documents line
 * up. On each parse-data change it reads the documents from the multi-stream state and matches
 * their sync points by text. It drops deadlocked groups, then pads each stream so every member of
 * a group lands on the group's highest adjusted line. This document's offsets go into
 * lineToOffsetMap, which is shared with the OffsetLineMapper published in the view properties, and
 * GetTags turns them into spacer tags. A bottom margin makes all documents end at the same height.
 * The other documents are then reparsed, flagged so they do not trigger reparses in return.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using CodeExpert.Shared.Services.SyncPoints;
using Editor.Common.SyntaxLanguages.NC.Parser;
using Editor.Core;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class SyncPointIntraLineTagger : CollectionTagger<IIntraLineSpacerTag>
    {
        /// <summary>
        /// Document property key set on a document whose reparse another tagger queued. That
        /// document's handler removes it and does not propagate, which stops reparse ping-pong.
        /// </summary>
        public const string SkipRefreshPropagationPropertyName = "SyncPointIntraLineTagger_SkipRefreshPropagation";

        /// <summary>
        /// View property key for the line mapper; it is set in the constructor and removed in
        /// OnClosed.
        /// </summary>
        public const string LineMapperPropertyName = "SyncPointIntraLineTagger_LineMapper";

        private readonly IEditorView view;

        /// <summary>
        /// Maps a line index to the number of blank lines inserted above it; only nonzero offsets
        /// are stored.
        /// </summary>
        private Dictionary<int, int> lineToOffsetMap = new Dictionary<int, int>();

        private readonly OffsetLineMapper lineMapper;

        /// <summary>
        /// Number of blank lines added below the last line so this document matches the tallest
        /// stream.
        /// </summary>
        private int bottomLineOffset;

        /// <summary>
        /// Stays 0 until the view has been active, so margins computed before that are 0.
        /// </summary>
        private double lineHeight;
        
        /// <summary>
        /// Line height used in the previous offset pass; if it differs, every margin changes and
        /// all tags are refreshed.
        /// </summary>
        private double lastOffsetCalculationLineHeight;

        /// <summary>
        /// Two sync points are equal when their range text is equal, whatever their line or
        /// document.
        /// </summary>
        private class DocumentSyncPoint : IEquatable<DocumentSyncPoint>
        {
            private readonly TextSnapshotRange range;

            public DocumentSyncPoint(TextSnapshotRange range) => this.range = range;

            public int Line => this.range.StartLine.Index;

            public bool Equals(DocumentSyncPoint other)
            {
                if (other == null) return false;

                return Equals(this.range.Text, other.range.Text);
            }

            /// <summary>
            /// Display Line is the 1-based form of the 0-based Line.
            /// </summary>
            public override string ToString() => $"Text: {this.range.Text}, Line: {Line}, Display Line: {Line + 1}";

        }

        /// <summary>
        /// A sync point's original document line paired with the blank lines to insert above it.
        /// </summary>
        [DebuggerDisplay("Line: {Line}, Offset: {Offset}")]
        private struct OffsetLine
        {
            public OffsetLine(int line, int offset)
            {
                Line = line;
                Offset = offset;
            }

            public int Line { get; }

            public int Offset { get; }
        }

        /// <summary>
        /// The mapper is built on the same dictionary instance this field holds, then published so
        /// others can reach it by LineMapperPropertyName.
        /// </summary>
        public SyncPointIntraLineTagger(IEditorView view) : base("SyncPointIntraLineTagger", null, view.SyntaxEditor.Document, true)
        {
            this.view = view;
            this.view.TextAreaLayout += OnViewTextAreaLayout;
            this.view.SyntaxEditor.DocumentParseDataChanged += OnDocumentParseDataChanged;
            this.lineMapper = new OffsetLineMapper(this.lineToOffsetMap);
            this.view.Properties[LineMapperPropertyName] = this.lineMapper;
            UpdateLineHeight();
        }

        /// <summary>
        /// Yields a top-margin tag on a range's start line when it has an offset, and a
        /// bottom-margin tag on the last line when bottomLineOffset is positive. Example: an offset
        /// of 2 with a line height of 16 gives TopMargin 32.
        /// </summary>
        public override IEnumerable<TagSnapshotRange<IIntraLineSpacerTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            if (snapshotRanges == null)
                yield break;
            
            foreach (var snapshotRange in snapshotRanges)
            {
                var startLine = snapshotRange.StartLine.Index;
                // Only the range's start line is looked up in the offset map.
                if (this.lineToOffsetMap.TryGetValue(startLine, out int offsetLineCount))
                {
                    var topMargin = offsetLineCount * this.lineHeight;
                    var tag = new SyncPointIntraLineTag {TopMargin = topMargin};
                    // Each tag's Key is the tag itself.
                    tag.Key = tag;
                    yield return new TagSnapshotRange<IIntraLineSpacerTag>(TextSnapshotRange.FromSpan(snapshotRange.Snapshot, snapshotRange.StartLine.StartOffset, snapshotRange.StartLine.Length), tag);
                }

                if (snapshotRange.EndLine.IsLastLine && this.bottomLineOffset > 0)
                {
                    var bottomMargin = this.bottomLineOffset * this.lineHeight;
                    var tag = new SyncPointIntraLineTag { BottomMargin =  bottomMargin};
                    tag.Key = tag;
                    yield return new TagSnapshotRange<IIntraLineSpacerTag>(TextSnapshotRange.FromSpan(snapshotRange.Snapshot, snapshotRange.EndLine.StartOffset, snapshotRange.EndLine.Length), tag);
                }
            }
        }

        /// <summary>
        /// Detaches both handlers and withdraws the published mapper before the base close.
        /// </summary>
        protected override void OnClosed()
        {
            this.view.TextAreaLayout -= OnViewTextAreaLayout;
            this.view.SyntaxEditor.DocumentParseDataChanged -= OnDocumentParseDataChanged;
            this.view.Properties.Remove(LineMapperPropertyName);
            base.OnClosed();
        }

        private void UpdateLineHeight()
        {
            // When the view is inactive the previous height is kept.
            if (this.view.IsActive)
                this.lineHeight = this.view.CurrentViewLine.Bounds.Height;
        }

        private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e)
        {
            UpdateLineHeight();
        }

        private void OnDocumentParseDataChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // Compared before overwriting, so this reflects a height change since the last pass.
            var lineHeightDidChange = !this.lastOffsetCalculationLineHeight.Equals(this.lineHeight);
            this.lastOffsetCalculationLineHeight = this.lineHeight;

            // Without the aligned-sync-points state, all padding is removed. Clear empties the
            // same dictionary the mapper holds.
            if (!this.view.SyntaxEditor.Document.Properties.TryGetValue("MultiStreamAlignedSyncPointsState_Enabled", out MultiStreamAlignedSyncPointsState state))
            {
               this.lineToOffsetMap.Clear();
                this.bottomLineOffset = 0;
                RefreshAllTags();
                return;
            }

            var documents = state.StreamCodeDocuments.ToList();
            var thisIndex = documents.IndexOf(this.view.SyntaxEditor.Document);

            // This document's index selects its column in the offset containers below.
            if (thisIndex == -1)
            {
                throw new InvalidOperationException(
                    "Current document must be in the collection of associated documents.");
            }

            var equalitySyncPointComparer = new EqualMatchType<DocumentSyncPoint>();

            var unmatchedTableBuilder = new UnmatchedTableBuilder<DocumentSyncPoint>();
            foreach (var document in documents)
            {
                var builder = unmatchedTableBuilder.CreateStream();
                // Each document's parse data must be NCParseData; its sync points are fed to the
                // builder in line order.
                var syncPoints = ((NCParseData) document.ParseData).SyncPoints.OrderBy(range => range.StartLine.Index);
                builder.AddSyncPoints(syncPoints.Select(syncPoint => new DocumentSyncPoint(syncPoint)), equalitySyncPointComparer);
            }
            var table = new Matchmaker().Match(unmatchedTableBuilder.ToTable());

            var deadlockDetector = new DeadlockDetector();

            var deadlocks = deadlockDetector.FindDeadlocks(table);
            // Groups that appear in any detected deadlock are removed by MatchId before offsets
            // are computed.
            table = table.WithoutGroups(deadlocks.SelectMany(deadlock =>
                deadlock.ReducedTable.MatchedGroups.Select(group => group.MatchId)));

            // Groups are handled in order of their earliest line, so padding added for earlier
            // groups shifts later ones.
            var groupedMatchedGroups = table.MatchedGroups.OrderBy(group => group.SyncPointEntries.Min(syncPoint => syncPoint.SyncPoint.Line));


            // Running count of blank lines inserted into each stream so far.
            var streamOffsets = new int[documents.Count];

            var offsetContainers = new List<OffsetLine?[]>();

            foreach (var matchedGroup in groupedMatchedGroups)
            {
                var maxLine = 0;

                var streamLines = new Dictionary<int, int>();
                foreach (var syncPointEntry in matchedGroup.SyncPointEntries)
                {
                    var adjustedLine = syncPointEntry.SyncPoint.Line + streamOffsets[syncPointEntry.TableStreamIndex];
                    streamLines[syncPointEntry.TableStreamIndex] = adjustedLine;
                    maxLine = Math.Max(maxLine, adjustedLine);
                }

                // Streams without a member in this group stay null.
                var linesToAdjust = new OffsetLine?[documents.Count];
                foreach (var syncPointEntry in matchedGroup.SyncPointEntries)
                {
                    var offsetLine = maxLine - streamLines[syncPointEntry.TableStreamIndex];
                    // The original line is stored, not the adjusted one, because tags and the
                    // mapper key on real document lines.
                    linesToAdjust[syncPointEntry.TableStreamIndex] = new OffsetLine(syncPointEntry.SyncPoint.Line, offsetLine);
                    streamOffsets[syncPointEntry.TableStreamIndex] += offsetLine;
                }
                offsetContainers.Add(linesToAdjust);
            }

            var lineToOffsetMap = new Dictionary<int, int>();
            foreach (var offsetContainer in offsetContainers)
            {
                var offsetLine = offsetContainer[thisIndex];
                if (offsetLine != null)
                {
                    // Zero offsets are left out, so the map holds only lines that need padding.
                    if (offsetLine.Value.Offset != 0)
                        lineToOffsetMap[offsetLine.Value.Line] = offsetLine.Value.Offset;
                }
            }

            // SequenceEqual compares entries in enumeration order, so equal content enumerated
            // differently still counts as a change.
            if (!this.lineToOffsetMap.SequenceEqual(lineToOffsetMap))
            {
                var newLinesAreInResults = false;
                int[] changedLines = null;
                // After a line-height change every margin differs, so changedLines stays null and
                // all tags are refreshed.
                if (!lineHeightDidChange)
                {
                    // Takes the union of old and new keys, so lines whose padding was removed are
                    // refreshed too.
                    changedLines = this.lineToOffsetMap.Keys.Concat(lineToOffsetMap.Keys).Distinct().ToArray();
                    // If none of the changed lines has a new offset, for example when all padding
                    // was removed, a full refresh is used instead.
                    newLinesAreInResults = changedLines.Any(line => lineToOffsetMap.ContainsKey(line));
                }
                this.lineToOffsetMap = lineToOffsetMap;
                // The mapper now points at the new dictionary, since the old instance is no longer
                // updated.
                this.lineMapper.UpdateOffsets(this.lineToOffsetMap);
                if (newLinesAreInResults && changedLines != null)
                    RefreshLineTags(changedLines);
                else
                    RefreshAllTags();
            }

           
            // Each stream's final height is its line count plus inserted lines. Example: 20+3=23
            // here against 30+0=30 elsewhere gives a bottom offset of 7.
            var totalLineCounts = streamOffsets
                .Zip(
                    documents.Select(document => document.CurrentSnapshot.Lines.Count),
                    (i1, i2) => i1 + i2).ToArray();
            this.bottomLineOffset = totalLineCounts.Max() - totalLineCounts[thisIndex];
            // The last line is always refreshed because its bottom margin may have changed.
            RefreshLineTags(this.Document.CurrentSnapshot.Lines.Count - 1);

            // Remove returns true when another tagger queued this parse; stopping here keeps the
            // reparses from looping.
            if (documents[thisIndex].Properties.Remove(SkipRefreshPropagationPropertyName))
                return;

            // Marks each other document before queueing its parse, so it recomputes with this
            // document's new sync points without echoing back.
            foreach (var codeDocument in documents.Where(cs => cs != documents[thisIndex]))
            {
                codeDocument.Properties[SkipRefreshPropagationPropertyName] = true;
                codeDocument.QueueParseRequest();
            }
        }

       

        private void RefreshLineTags(IEnumerable<int> lines)
        {
            foreach (var line in lines)
            {
                this.RefreshLineTags(line);
            }
        }

        private void RefreshLineTags(int line)
        {
            // Lines beyond the current snapshot, such as keys from an older map, are ignored.
            if (line >= this.Document.CurrentSnapshot.Lines.Count)
                return;

            var lineSnapShot = this.Document.CurrentSnapshot.Lines[line];
            var range = TextSnapshotRange.FromSpan(this.Document.CurrentSnapshot, lineSnapShot.StartOffset, lineSnapShot.Length);
            OnTagsChanged(new TagsChangedEventArgs(range));
        }
       
        private void RefreshAllTags()
        {
            // Raises one change notification covering the whole current snapshot.
            OnTagsChanged(new TagsChangedEventArgs(this.Document.CurrentSnapshot.SnapshotRange));
        }

}
}
