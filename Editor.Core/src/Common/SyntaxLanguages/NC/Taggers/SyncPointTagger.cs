/*
 * Produces a SyncPointTag for each occurrence of the NC language's sync point pattern inside the
 * ranges the editor asks about, using the same choice between regex and literal matching as the
 * parser. Unlike the parser, it searches each requested range's text as a whole rather than line
 * by line. Match positions are mapped back to the snapshot by adding the range's start offset.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class SyncPointTagger : TaggerBase<SyncPointTag>
    {
        public SyncPointTagger(ICodeDocument document) : 
            base("SyncPointTagger", null, document, true)
        {
        }

        /// <summary>Gets a collection of tags for the specified range within the view.</summary>
        /// <param name="snapshotRanges">A collection of <see cref="T:ActiproSoftware.Text.TextSnapshotRange" /> objects representing ranges of space in which to tag within the tagger's snapshot.</param>
        /// <param name="parameter">An optional user-defined parameter to pass to the method.</param>
        /// <returns>A collection of tags.</returns>
        public override IEnumerable<TagSnapshotRange<SyncPointTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            // GetTags is an iterator, so this check and its exception only run when enumeration
            // starts, not when the method is called.
            var language = Document.Language as NCSyntaxLanguage;

            if (language == null)
            {
                throw new InvalidOperationException("Sync point tagger is only usable with the NC language.");
            }
            // A null range collection produces no tags at all.
            if (snapshotRanges == null)
            {
                yield break;
            }

            var syncPointPattern = language.SyncPointPattern;
            string pattern = syncPointPattern.Text;

            foreach (TextSnapshotRange snapshotRange in snapshotRanges)
            {
                string text = snapshotRange.Text;

                if (syncPointPattern.IsRegex)
                {
                    // Singleline lets '.' match line breaks, so a match may cross lines within one
                    // range. A match that crosses the edge of a range is not found.
                    MatchCollection matches = Regex.Matches(text, pattern, RegexOptions.Compiled | RegexOptions.Singleline);

                    foreach (Match match in matches)
                    {
                        // For example, a match at index 5 in a range starting at offset 200 is
                        // tagged at 200 + 5 = 205 with the match's length.
                        yield return new TagSnapshotRange<SyncPointTag>(TextSnapshotRange.FromSpan(snapshotRange.Snapshot, snapshotRange.StartOffset + match.Index, match.Length), new SyncPointTag());
                    }
                }
                else
                {
                    // An empty literal yields no tags. Each further search starts at the end of
                    // the previous hit, so hits never overlap.
                    int indexOf = pattern.Length == 0 ? -1 : text.IndexOf(pattern, StringComparison.Ordinal);
                    while (indexOf > -1)
                    {
                        yield return new TagSnapshotRange<SyncPointTag>(TextSnapshotRange.FromSpan(snapshotRange.Snapshot, snapshotRange.StartOffset + indexOf, pattern.Length), new SyncPointTag());
                        indexOf = text.IndexOf(pattern, indexOf + pattern.Length, StringComparison.Ordinal);
                    }
                }
            }
        }
    }
}
