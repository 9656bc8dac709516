/*
 * Tests block numbering done by the host's IBlockNumberingManager. The BlockNumbering settings of
 * an NCConfiguration decide which lines of a TextDocument get an N word and what number it
 * carries. Numbering can run through several documents in order, and RemoveBlockNumbers takes the
 * N words out again.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using Editor.Services.BlockNumbering;
using Xunit;
using NcConfig = Editor.NCConfiguration.NCConfiguration;

namespace Editor.Tests
{
    public class NCTests
    {
        /// <summary>
        /// Host.Start() runs again on every access to this property.
        /// </summary>
        private static IBlockNumberingManager BlockNumbering => Host.Start().GetService<IBlockNumberingManager>();

        /// <summary>
        /// Numbering starts at 5 in every case. With a maximum of 10, the third number, 15, wraps
        /// back to 5. An existing N40 and its indentation are replaced, and an increment of 0.5
        /// prints one decimal. Lines starting with a skip prefix stay bare and use no number.
        /// Comment and empty lines are skipped unless both flags are set, in which case the empty
        /// line becomes "N10 ".
        /// </summary>
        [Theory]
        [InlineData("G1 X1\nG0 Y2", 9999, 5, false, false, "", "N5 G1 X1\nN10 G0 Y2")]
        [InlineData("  N40 G1\nG2\nG3", 10, 5, false, false, "", "N5 G1\nN10 G2\nN5 G3")]
        [InlineData("G1\nG2\nG3", 9999, 0.5, false, false, "", "N5.0 G1\nN5.5 G2\nN6.0 G3")]
        [InlineData("%\nG1\n/G2\nG3", 9999, 5, false, false, "% /", "%\nN5 G1\n/G2\nN10 G3")]
        [InlineData("(C)\n\nG1", 9999, 5, false, false, "", "(C)\n\nN5 G1")]
        [InlineData("(C)\n\nG1", 9999, 5, true, true, "", "N5 (C)\nN10 \nN15 G1")]
        public void Block_numbers_follow_the_settings(string text, int maximum, double increment, bool empty, bool commented, string skip, string expected)
        {
            var configuration = new NcConfig();
            var settings = configuration.BlockNumbering;
            (settings.MaximumNumber, settings.Increment, settings.NumberEmptyLines, settings.NumberCommentedLines) = (maximum, increment, empty, commented);
            foreach (var prefix in skip.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
            {
                settings.LineSkipPrefixes.Add(prefix);
            }
            var document = new TextDocument(text);

            BlockNumbering.InsertBlockNumbers(document, configuration);

            Assert.Equal(expected, document.CurrentSnapshot.Text);
        }

        [Fact]
        public void Block_numbers_continue_across_documents_and_are_removed()
        {
            var configuration = new NcConfig();
            var first = new TextDocument("G1\nG2");
            var second = new TextDocument("G3");

            // The first document appears twice, yet it keeps N5 and N10 rather than N20 and N25,
            // so a repeated document is numbered once.
            BlockNumbering.InsertBlockNumbers(new[] { first, second, first }, configuration);
            Assert.Equal(("N5 G1\nN10 G2", "N15 G3"), (first.CurrentSnapshot.Text, second.CurrentSnapshot.Text));

            BlockNumbering.RemoveBlockNumbers(first, configuration);
            Assert.Equal("G1\nG2", first.CurrentSnapshot.Text);

            // Past the maximum, the number carried into the next document wraps to the start number.
            configuration.BlockNumbering.MaximumNumber = 12;
            BlockNumbering.InsertBlockNumbers(new[] { first, second }, configuration);
            // 15 is past 12, so G3 restarts at N5.
            Assert.Equal(("N5 G1\nN10 G2", "N5 G3"), (first.CurrentSnapshot.Text, second.CurrentSnapshot.Text));
        }
    }
}
