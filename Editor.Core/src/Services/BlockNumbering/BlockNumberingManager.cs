/*
 * Writes and strips line-start block numbers in text documents, using the settings held in an NC
 * configuration. Insertion first strips existing numbers and applies that as its own change. It
 * then builds a second change that walks the new snapshot line by line and inserts prefix, number
 * and a space at each qualifying line start. It returns the number after the last one used, so the
 * multi-document overload chains documents into one continuous sequence. Removal matches the
 * prefix and digits at each line start with a regular expression and deletes them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using Editor.NCConfiguration;

namespace Editor.Services.BlockNumbering
{
    internal class BlockNumberingManager : IBlockNumberingManager
    {
        /// <summary>
        /// Returns the number the next numbered line would receive, not yet checked against the
        /// maximum. For example, start 5, increment 5 and three numbered lines give N5, N10 and
        /// N15, and the method returns 20.
        /// </summary>
        private static double InsertBlockNumbersInternal(ITextDocument document, Editor.NCConfiguration.NCConfiguration ncconfiguration, double startNumber)
        {
            BlockNumberingSettings settings = ncconfiguration.BlockNumbering;
            // Stripping first makes a rerun renumber lines instead of stacking a second prefix. It
            // is applied before the new change is created, so the reader below sees the stripped
            // text.
            RemoveBlockNumbersInternal(document, settings);
            
            var changeOptions = new TextChangeOptions
            {
                OffsetDelta = TextChangeOffsetDelta.SequentialOnly
            };

            // Edits are queued in ascending offset order, using offsets read from the snapshot
            // this change was created on, which is the sequential pattern the offset-delta option
            // above is set for.
            ITextChange textChange = document.CreateTextChange(TextChangeTypes.Typing, changeOptions);
            ITextSnapshotReader reader = textChange.Snapshot.GetReader(0);

            // A whole increment prints no decimals and a fractional one prints one. Increment 5
            // gives 50 % 10 = 0, so "F0" and "N5 ". Increment 2.5 gives 25 % 10 = 5, so "F1" and
            // "N2.5 ".
            string numberFormat = Convert.ToInt32(settings.Increment * 10) % 10 == 0 ? "F0" : "F1";
            double currentNumber = Convert.ToDouble(startNumber);
            string prefix = settings.Prefix;
            
            while (!reader.IsAtSnapshotEnd) {
                string line = reader.SnapshotLine.Text.Trim();
                
                // A line whose trimmed text starts with any skip prefix gets no number and
                // consumes none.
                if (settings.LineSkipPrefixes.Any(line.StartsWith)) {
                    reader.GoToNextSnapshotLineStart();
                    continue;
                }
                
                // Wrapping restarts at the configured start number, not at the startNumber
                // argument. With the defaults, 9995 + 5 = 10000 exceeds 9999, so the next numbered
                // line gets N5.
                if (currentNumber > settings.MaximumNumber) {
                    currentNumber = Convert.ToDouble(settings.StartNumber);
                }
                
                bool shouldBlockNumber = false;
                if (line.Length > 0) {
                    string? commentStart = ncconfiguration.CommentStart;
                    // With no comment marker configured, no line counts as commented.
                    bool isCommentedLine = !String.IsNullOrEmpty(commentStart) && line.StartsWith(commentStart, StringComparison.CurrentCulture);
                    if (!isCommentedLine || settings.NumberCommentedLines) {
                        shouldBlockNumber = true;
                    }
                }
                else if (settings.NumberEmptyLines) {
                    shouldBlockNumber = true;
                }

                if (shouldBlockNumber) {
                    // Invariant culture keeps a period as the decimal separator in any locale,
                    // which is the form the removal pattern accepts. The text goes in at the line
                    // start, ahead of any leading whitespace.
                    string blockNumber = prefix + currentNumber.ToString(numberFormat, CultureInfo.InvariantCulture) + " ";
                    textChange.InsertText(reader.Offset, blockNumber);
                    currentNumber += settings.Increment;
                }
                
                reader.GoToNextSnapshotLineStart();
            }

            textChange.Apply();
            return currentNumber;
        }

        private static void RemoveBlockNumbersInternal(ITextDocument document, BlockNumberingSettings settings)
        {
            var changeOptions = new TextChangeOptions
            {
                OffsetDelta = TextChangeOffsetDelta.SequentialOnly
            };

            // Matches optional leading whitespace, the prefix as it stands, digits, an optional
            // decimal part and trailing whitespace. For example, "  N10 G01" loses "  N10 " and
            // keeps "G01".
            var re = new Regex(@"^\s*" + settings.Prefix + @"\d+\.*\d*\s*", RegexOptions.Compiled | RegexOptions.Singleline);

            ITextChange textChange = document.CreateTextChange(TextChangeTypes.Typing, changeOptions);
            ITextSnapshotReader reader = textChange.Snapshot.GetReader(0);

            while (!reader.IsAtSnapshotEnd) {
                var match = re.Match(reader.SnapshotLine.Text);
                if (match.Success) {
                    // The pattern is anchored at the line start, so the match begins at the
                    // reader's line-start offset and its length is all that must be deleted.
                    textChange.DeleteText(reader.Offset, match.Length);
                }

                reader.GoToNextSnapshotLineStart();
            }
            
            textChange.Apply();
        }
        
        public void InsertBlockNumbers(ITextDocument document, Editor.NCConfiguration.NCConfiguration ncconfiguration)
        {
            if (document is null) throw new ArgumentNullException("document");
            if (ncconfiguration is null) throw new ArgumentNullException("ncconfiguration");
            
            InsertBlockNumbersInternal(document, ncconfiguration, ncconfiguration.BlockNumbering.StartNumber);
        }

        public void InsertBlockNumbers(IEnumerable<ITextDocument> documents, Editor.NCConfiguration.NCConfiguration ncconfiguration)
        {
            if (documents is null) throw new ArgumentNullException("documents");
            if (ncconfiguration is null) throw new ArgumentNullException("ncconfiguration");

            double startNumber = Convert.ToDouble(ncconfiguration.BlockNumbering.StartNumber);
            // Duplicate entries are numbered once. Each document continues from the number the
            // previous one returned, so if A ends with N20 at increment 5, B starts at N25.
            foreach (var document in documents.Distinct()) {
                startNumber = InsertBlockNumbersInternal(document, ncconfiguration, startNumber);
            }
        }

        public void RemoveBlockNumbers(ITextDocument document, Editor.NCConfiguration.NCConfiguration ncconfiguration)
        {
            if (document is null) throw new ArgumentNullException("document");
            if (ncconfiguration is null) throw new ArgumentNullException("ncconfiguration");
            
            RemoveBlockNumbersInternal(document, ncconfiguration.BlockNumbering);
        }
    }
}
