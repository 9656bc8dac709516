/*
 * Scans an NC document snapshot into parse data using patterns taken from the NC language. Sync
 * points and tool callouts are found line by line, either as regular-expression matches or as
 * literal text, and turned into snapshot ranges. When the language lists extent address characters
 * for the request's target, the whole text is searched for numbers that follow each address
 * character, and the smallest and largest are recorded; comments are stripped first only when the
 * comment pattern is a regex. Everything is bundled into NCParseData.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using Editor.FindExtents;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Editor.Common.SyntaxLanguages.NC.Parser
{
    internal class NCParser : ParserBase
    {
        public NCParser() : base("NCParser")
        {
        }

        /// <summary>
        /// Builds parse data with every sync point and, when the request target has configured
        /// address characters, the extents of those axes.
        /// Every tool callout goes in as well.
        /// </summary>
        public override IParseData Parse(IParseRequest request)
        {
            // The sync point, tool callout, comment and extent settings all come from
            // NCSyntaxLanguage, so any other language is rejected with an exception rather than
            // parsed.
            var language = request.Language as NCSyntaxLanguage;
            if (language == null)
            {
                throw new InvalidOperationException("NC parser is only valid for use with the NC language.");
            }

            IList<TextSnapshotRange> syncPoints = ParseFromPattern(language.SyncPointPattern, request.Snapshot);
            IList<TextSnapshotRange> toolCallouts = ParseFromPattern(language.ToolCalloutPattern, request.Snapshot);

            IEnumerable<FindExtentsResult> extents = Enumerable.Empty<FindExtentsResult>();
            // With no entry for this target, extents stay an empty sequence and the parse data
            // carries zero extents.
            if (language.ExtentAddressCharacters.TryGetValue(request.Target, out var addressCharacters))
            {
                string text;

                // Remove comments before parsing for extents.
                if (language.CommentPattern.IsRegex)
                {
                    string pattern = language.CommentPattern.Text;
                    // Stripping keeps numbers written inside comments out of the extents. Sync
                    // points and tool callouts above were already taken from the unstripped
                    // snapshot. A literal comment pattern strips nothing.
                    text = Regex.Replace(request.Snapshot.Text, pattern, string.Empty, RegexOptions.Compiled);
                }
                else
                {
                    text = request.Snapshot.Text;
                }

                extents = ParseExtents(addressCharacters, text);
            }

            return new NCParseData(syncPoints, extents, toolCallouts);
        }

        /// <summary>
        /// Searches each line separately and shifts line-relative positions by the line's start
        /// offset. For example, a match at index 3 on a line starting at offset 120 becomes a range
        /// that starts at 123.
        /// </summary>
        private static IList<TextSnapshotRange> ParseFromPattern(NCConfiguration.CommandPattern pattern, ITextSnapshot snapshot)
        {
            var snapshotRanges = new List<TextSnapshotRange>();
            if (pattern.IsRegex)
            {
                foreach (ITextSnapshotLine line in snapshot.Lines)
                {
                    MatchCollection matches = Regex.Matches(line.Text, pattern.Text, RegexOptions.Compiled | RegexOptions.Singleline);
                    snapshotRanges.AddRange(matches.Cast<Match>().Select(m => new TextSnapshotRange(snapshot, line.StartOffset + m.Index, line.StartOffset + m.Index + m.Length)));
                }
            }
            else
            {
                foreach (ITextSnapshotLine line in snapshot.Lines)
                {
                    int offset = 0;

                    while (true)
                    {
                        // An empty literal gives -1 at once, which ends the loop instead of
                        // matching at the same position forever.
                        offset = pattern.Text.Length == 0 ? -1 : line.Text.IndexOf(pattern.Text, offset, StringComparison.Ordinal);
                        if (offset == -1)
                            break;
                        int startOffset = line.StartOffset + offset;
                        snapshotRanges.Add(new TextSnapshotRange(snapshot, startOffset, startOffset + pattern.Text.Length));
                        // Skipping past the whole match keeps matches from overlapping, so "AA" in
                        // "AAAA" is found at 0 and 2 but not at 1.
                        offset += pattern.Text.Length;
                    }
                }
            }

            return snapshotRanges;
        }

        private static IEnumerable<FindExtentsResult> ParseExtents(IEnumerable<string> extentAddressCharacters, string text)
        {
            // Materialised once so the count and the indexed loop do not enumerate the source
            // again.
            var extentAddressArray = extentAddressCharacters as string[] ?? extentAddressCharacters.ToArray();
            int count = extentAddressArray.Count();
            var results = new FindExtentsResult[count];

            for (int i = 0; i < count; i++)
            {
                results[i] = ParseExtents(extentAddressArray[i], text);
            }

            return results;
        }

        private static FindExtentsResult ParseExtents(string extent, string text)
        {
            // \x* : Where \x is the current extent being parsed and * accepts all float expressions.
            string escapedExtent = Regex.Escape(extent);
            // Regex.Escape makes characters in the address that have a regex meaning match
            // literally. The three alternatives accept a leading-point decimal ("X.5"), a
            // trailing-point or full decimal ("X1." or "X1.5") and an integer ("X12"), each with
            // an optional minus sign.
            string pattern = $"({escapedExtent}[-]?[0-9]*\\.[0-9]+)|({escapedExtent}[-]?[0-9]+\\.[0-9]*)|({escapedExtent}[-]?[0-9]+)";

            // The address prefix is cut off, and the values are ordered by their numeric value but
            // kept as the strings written. For example, "X-1.5 X2 X.25" gives "-1.5", ".25", "2".
            var parsedExtents = Regex.Matches(text, pattern, RegexOptions.Compiled)
                .Cast<Match>()
                .Select(x => x.Value.Remove(0, extent.Length))
                .OrderBy(value => double.Parse(value, CultureInfo.InvariantCulture)).ToArray();

            // In the example above, Minimum is "-1.5" and Maximum is "2". With no matches, both
            // are null.
            string minimum = parsedExtents.FirstOrDefault();
            string maximum = parsedExtents.LastOrDefault();

            return new FindExtentsResult { FindText = extent, Minimum = minimum, Maximum = maximum };
        }
    }

    /// <summary>
    /// Parse result with a read-only view of the sync points and a copy of the extents.
    /// The tool callouts are a read-only view as well.
    /// </summary>
    internal class NCParseData : IParseData
    {
        public NCParseData(IList<TextSnapshotRange> syncPoints, IEnumerable<FindExtentsResult> extents, IList<TextSnapshotRange> toolCallouts)
        {
            SyncPoints = new System.Collections.ObjectModel.ReadOnlyCollection<TextSnapshotRange>(syncPoints);
            // Copying enumerates the extents sequence exactly once, here in the constructor.
            Extents = new List<FindExtentsResult>(extents);
            ToolCallouts = new System.Collections.ObjectModel.ReadOnlyCollection<TextSnapshotRange>(toolCallouts);
        }

        public IReadOnlyList<TextSnapshotRange> SyncPoints { get; }
        public IReadOnlyList<TextSnapshotRange> ToolCallouts { get; }
        public List<FindExtentsResult> Extents { get; }
    }
}
