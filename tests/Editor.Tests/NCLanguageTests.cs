/*
 * Tests the NC syntax language. A language is either loaded through the host's
 * ISyntaxLanguageManager or built from an NCConfiguration, then attached to a CodeTextDocument,
 * and the NCParseData is read for extents, sync points and tool callouts. The tests read ParseData
 * right after setting the language or calling QueueParseRequest, so they rely on the parse result
 * being ready at that point. After UpdateFromNCConfiguration a new parse is requested before the
 * data is read again. The lexer and the ILineCommenter take their comment delimiters from the
 * configuration in the same way.
 */
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using Editor.Common.SyntaxLanguages.NC;
using Editor.Common.SyntaxLanguages.NC.Parser;
using Editor.Models;
using Editor.NCConfiguration;
using Editor.Services;
using Xunit;
using NcConfig = Editor.NCConfiguration.NCConfiguration;

namespace Editor.Tests
{
    public class NCLanguageTests
    {
        /// <summary>
        /// The address letters are stored per document before the language is assigned, so they are
        /// present for the parse whose data is cast to NCParseData and returned.
        /// </summary>
        private static NCParseData Parse(NCSyntaxLanguage language, string text, params string[] addresses)
        {
            var document = new CodeTextDocument(text);
            language.ExtentAddressCharacters[document] = addresses;
            document.Language = language;
            return (NCParseData)document.ParseData;
        }

        [Fact]
        public void Extents_are_found_outside_comments()
        {
            var language = (NCSyntaxLanguage)Host.Start().GetService<ISyntaxLanguageManager>().LoadLanguage(LanguageKey.NC);

            // The parenthesised X999 Z-50 is a comment and must not count. X takes -10.5, 25.25
            // and .5, which gives a minimum of -10.5 and a maximum of 25.25. Z appears once as
            // -1., so both ends keep that text as written. A never appears and yields nulls.
            var extents = Parse(language, "G0 X-10.5 Y2 (X999 Z-50)\nX25.25 Z-1.\nG1 X.5", "X", "Z", "A").Extents;

            Assert.Equal(new[] { ("X", "-10.5", "25.25"), ("Z", "-1.", "-1."), ("A", null, null) },
                extents.Select(e => (e.FindText, e.Minimum, e.Maximum)));
        }

        [Theory]
        [InlineData("!", false, "!")]
        [InlineData(@"M\d{3}", true, "M100 M200")]
        [InlineData("", false, "")]
        public void Sync_points_follow_the_configured_pattern(string pattern, bool isRegex, string expected)
        {
            var language = new NCSyntaxLanguage(new NcConfig { SyncPointPattern = new CommandPattern(pattern, isRegex) });

            // The literal "!" reports only the bare "!". The regex M\d{3} takes M100 and M200 but
            // not M30, which has two digits. An empty pattern yields no sync points.
            var syncPoints = Parse(language, "M100 X1 (WAIT)\nM30\n!2 M200\n").SyncPoints;

            Assert.Equal(expected, string.Join(" ", syncPoints.Select(r => r.Text)));
        }

        [Fact]
        public void Two_NC_documents_keep_the_sync_points_of_their_own_configurations()
        {
            var languages = Host.Start().GetService<ISyntaxLanguageManager>();
            CodeTextDocument Open(string syncCode)
            {
                // As an NC document view model does: the language from the manager, then the configuration.
                var document = new CodeTextDocument("M100 X1\n!\nM30\n") { Language = languages.LoadLanguage(LanguageKey.NC) };
                ((NCSyntaxLanguage)document.Language).UpdateFromNCConfiguration(new NcConfig { SyncPointPattern = new CommandPattern(syncCode, false) });
                return document;
            }

            // Each document gets its own sync code, and the expected results show that the second
            // configuration does not replace the first document's.
            var documents = new[] { Open("M100"), Open("!") };
            foreach (var document in documents)
            {
                document.QueueParseRequest();
            }

            Assert.Equal(new[] { "M100", "!" }, documents.Select(d => string.Join(" ", ((NCParseData)d.ParseData).SyncPoints.Select(r => r.Text))));
            Assert.All(documents, d => Assert.Equal(LanguageKey.NC, languages.GetLanguageKey(d.Language)));
        }

        [Fact]
        public void Tool_callouts_of_a_parsed_document_follow_its_tool_callout_pattern()
        {
            // The tool-change tagger marks the lines of these; its tag type needs WPF to load.
            var language = (NCSyntaxLanguage)Host.Start().GetService<ISyntaxLanguageManager>().LoadLanguage(LanguageKey.NC);
            var document = new CodeTextDocument("T1 M06\nG0 X1\nT12 M6\n") { Language = language };
            string ToolCallouts() => string.Join(" ", ((NCParseData)document.ParseData).ToolCallouts.Select(r => $"{r.Text}@{r.StartLine.Index}"));

            Assert.Equal("T1@0 T12@2", ToolCallouts());
            language.UpdateFromNCConfiguration(new NcConfig { ToolCalloutPattern = new CommandPattern("M06", false) });
            document.QueueParseRequest();
            Assert.Equal("M06@0", ToolCallouts());
        }

        [Fact]
        public void A_changed_configuration_changes_what_the_lexer_marks_as_comment()
        {
            const string text = "G1 (A) X1 ;B\nG2 (C";
            var language = new NCSyntaxLanguage();
            string Comments() => string.Join("|", language.GetService<ILexer>().Lex(text).Where(t => t.Key == "SingleLineCommentText").Select(t => text.Substring(t.StartOffset, t.Length)));

            // By default, ( and ) delimit comments and the token covers only the text inside them.
            // That gives A, plus C from the unclosed "(C", which runs to the end; ";B" is not a
            // comment.
            Assert.Equal("A|C", Comments());
            language.UpdateFromNCConfiguration(new NcConfig { CommentStart = ";", CommentEnd = "" });
            // With ; as the start and no end, only B is comment text and the parentheses no longer
            // count.
            Assert.Equal("B", Comments());
        }

        [Theory]
        [InlineData("(", ")", "(G1 X1)\n(  G0 Y2)\n")]
        [InlineData(";", "", ";G1 X1\n;  G0 Y2\n")]
        public void Lines_are_commented_and_uncommented_with_the_configured_delimiters(string start, string end, string commented)
        {
            // The start delimiter goes at column 0, before any indentation, and the end delimiter,
            // if there is one, at the line end. Uncommenting must give back the exact original
            // text.
            const string text = "G1 X1\n  G0 Y2\n";
            var commenter = new NCSyntaxLanguage(new NcConfig { CommentStart = start, CommentEnd = end }).GetService<ILineCommenter>();
            var document = new TextDocument(text);

            commenter.Comment(document.CurrentSnapshot.SnapshotRange, new TextChangeOptions());
            Assert.Equal(commented, document.CurrentSnapshot.Text);

            commenter.Uncomment(document.CurrentSnapshot.SnapshotRange, new TextChangeOptions());
            Assert.Equal(text, document.CurrentSnapshot.Text);
        }

        [Fact]
        public void Uncommenting_a_line_of_code_that_ends_in_a_comment_leaves_it_whole()
        {
            // A line that begins with code and ends in a comment must not be treated as a
            // commented line, so its trailing (FEED) stays.
            var commenter = new NCSyntaxLanguage(new NcConfig { CommentStart = "(", CommentEnd = ")" }).GetService<ILineCommenter>();
            var document = new TextDocument("G1 X1 (FEED)\n");

            commenter.Uncomment(document.CurrentSnapshot.SnapshotRange, new TextChangeOptions());

            Assert.Equal("G1 X1 (FEED)\n", document.CurrentSnapshot.Text);
        }
    }
}
