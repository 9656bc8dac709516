/*
 * Tests sync-point matching across NC program streams and the detection of crossing points, the NC
 * configuration editor's add, copy, rename, delete and apply behaviour, and the go-to dialog's
 * line, column and block-number search. Match builds an unmatched table from space-separated
 * codes, one stream per argument, and runs Matchmaker over it; Describe turns the matched groups
 * into one string so a whole result compares in a single assertion. The go-to tests use a real
 * EditorDocument with a caret double that only stores what it is given.
 */
using System;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation;
using CodeExpert.Shared.Services.SyncPoints;
using Editor.NCConfiguration;
using Editor.Services.GoToNavigation;
using Editor.ViewModels.GoToNavigation;
using Editor.ViewModels.NCConfigurationManagement;
using Xunit;
using NcConfig = Editor.NCConfiguration.NCConfiguration;

namespace Editor.Tests
{
    public class MultiStreamTests
    {
        private class Wait : IEquatable<Wait>
        {
            /// <summary>
            /// Two Waits are equal when their codes are, whichever stream created each instance.
            /// </summary>
            public Wait(string code) => Code = code;
            public string Code { get; }
            public bool Equals(Wait other) => other != null && other.Code == Code;
        }

        private static MatchTable<Wait> Match(params string[] streams)
        {
            var builder = new UnmatchedTableBuilder<Wait>();
            foreach (var stream in streams)
            {
                // Splitting drops empty entries, so repeated or leading spaces add no empty sync
                // points.
                builder.CreateStream().AddSyncPoints(stream.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(c => new Wait(c)), new EqualMatchType<Wait>());
            }
            return new Matchmaker().Match(builder.ToTable());
        }

        /// <summary>
        /// Each group becomes its first entry's code, a colon and the indices of the streams it
        /// spans run together: M100 matched in streams 0, 1 and 2 gives "M100:012". Indices above 9
        /// would run into each other.
        /// </summary>
        private static string Describe(MatchTable<Wait> table) =>
            string.Join(" ", table.MatchedGroups.Select(g => g.SyncPointEntries[0].SyncPoint.Code + ":" + string.Join("", g.SyncPointEntries.Select(e => e.TableStreamIndex))));

        [Fact]
        public void Sync_points_match_across_three_streams_leaving_the_unmatched()
        {
            // M100 is in all three streams, M101 in streams 0 and 2, M102 in streams 0 and 1, and
            // M103 only in stream 2, so M103 is the one unmatched entry.
            var table = Match("M100 M101 M102", "M100 M102", "M101 M100 M103");

            Assert.Equal("M100:012 M101:02 M102:01", Describe(table));
            Assert.Equal(new[] { "M103" }, table.UnmatchedEntries.Select(e => e.SyncPoint.Code));
            // Points in the same order in both streams cross nowhere, so no deadlock is found.
            Assert.Empty(new DeadlockDetector().FindDeadlocks(Match("M100 M101 M102", "M100 M102")));
        }

        [Fact]
        public void Crossing_sync_points_deadlock_and_are_dropped()
        {
            // Stream 0 reaches M100 before M101 and stream 1 the reverse, so each stream waits at
            // its first point for the other.
            var table = Match("M100 M101 M102", "M101 M100 M102");

            var deadlocks = new DeadlockDetector().FindDeadlocks(table);

            var deadlock = Assert.Single(deadlocks);
            // The reduced table holds just the two crossing groups; removing them by match id
            // leaves only M102.
            Assert.Equal("M100:01 M101:01", Describe(deadlock.ReducedTable));
            Assert.Equal("M102:01", Describe(table.WithoutGroups(deadlock.ReducedTable.MatchedGroups.Select(g => g.MatchId))));
        }

        [Fact]
        public void Configuration_editor_adds_copies_renames_and_deletes()
        {
            var state = new NCConfigurationState();
            var editor = new ConfigurationEditorViewModel(state, null);

            // New adds and selects a configuration; the edits below act on the selected one.
            Assert.True(editor.New("Lathe"));
            editor.SelectedConfiguration.CommentStart = ";";
            // Copy takes over the selected configuration's settings, here CommentStart ";", and
            // selects the copy, which Rename then changes to Mill.
            Assert.True(editor.Copy("Lathe 2"));
            // "lathe" clashes with the existing "Lathe", so names are compared regardless of case;
            // a blank name is refused as well.
            Assert.False(editor.New("lathe"));
            Assert.False(editor.Rename(" "));
            Assert.True(editor.Rename("Mill"));
            Assert.Equal(new[] { ("Lathe", ";"), ("Mill", ";") }, editor.Configurations.Select(c => (c.Name, c.CommentStart)));

            editor.SelectedConfiguration.CommentStart = "(";
            // Changing the copy leaves the original at ";", so the two do not share their
            // settings.
            Assert.Equal(";", editor.Configurations[0].CommentStart);
            // Deleting the selected Mill moves the selection to the remaining Lathe.
            editor.Delete();
            Assert.Equal("Lathe", editor.SelectedConfiguration.Name);
            Assert.Single(editor.Configurations);
        }

        [Fact]
        public void Configuration_editor_changes_the_state_only_when_applied()
        {
            var state = new NCConfigurationState();
            state.Configurations.Add(new NcConfig { Name = "Default" });

            // The editor works on its own configurations: renaming and setting prefixes without
            // Apply leaves the state's configuration untouched.
            var cancelled = new ConfigurationEditorViewModel(state, null);
            cancelled.Rename("Mill");
            cancelled.LineSkipPrefixes = "/";
            Assert.Equal("Default", state.Configurations.Single().Name);
            Assert.Empty(state.Configurations.Single().BlockNumbering.LineSkipPrefixes);

            var applied = new ConfigurationEditorViewModel(state, null);
            applied.Rename("Mill");
            applied.Apply();
            // Apply puts the editor's own instances into the state rather than copying values
            // back.
            Assert.Same(applied.SelectedConfiguration, state.Configurations.Single());
            Assert.Equal("Mill", state.Configurations.Single().Name);
        }

        [Fact]
        public void Configuration_editor_edits_the_line_skip_prefixes_as_text()
        {
            var state = new NCConfigurationState();
            state.Configurations.Add(new NcConfig { Name = "Mill" });
            state.Configurations.Add(new NcConfig { Name = "Lathe" });
            var editor = new ConfigurationEditorViewModel(state, null);

            // The text is split at semicolons and each part trimmed, so "% ; /" gives "%" and "/";
            // read back, the list is joined with ";" and no spaces.
            editor.LineSkipPrefixes = "% ; /";
            Assert.Equal(new[] { "%", "/" }, editor.Configurations[0].BlockNumbering.LineSkipPrefixes);
            // The text follows the selected configuration; Lathe has no prefixes, so it reads
            // empty.
            editor.SelectedConfiguration = editor.Configurations[1];
            Assert.Equal("", editor.LineSkipPrefixes);
            editor.SelectedConfiguration = editor.Configurations[0];
            Assert.Equal("%;/", editor.LineSkipPrefixes);
        }

        private class Target : IGoToTarget
        {
            /// <summary>
            /// A real EditorDocument holds the text, while FakeCaret only records the offset and
            /// position the view model sets.
            /// </summary>
            public IEditorDocument Document { get; } = new EditorDocument();
            public ICaret Caret { get; } = new FakeCaret();
        }

        private class FakeCaret : ICaret
        {
            public int Offset { get; set; }
            public TextPosition Position { get; set; }
        }

        [Theory]
        [InlineData("2", "1,0")]
        [InlineData(" 3 , 4 ", "2,3")]
        [InlineData("2,99", "1,6")]
        [InlineData("9", null)]
        [InlineData("x,2", null)]
        public void Go_to_takes_a_line_or_line_and_column(string input, string expected)
        {
            var target = new Target();
            target.Document.SetText("N5 G1\nN10 G0\nN15 X1.5");
            var goTo = new GoToTargetViewModel(target);

            goTo.SetLineAndColumn(input);

            Assert.Equal(expected != null, goTo.Execute());
            // A failed input leaves the caret position at 0,0.
            Assert.Equal(expected ?? "0,0", $"{target.Caret.Position.Line},{target.Caret.Position.Character}");
        }

        [Fact]
        public void Go_to_finds_a_block_number()
        {
            var target = new Target();
            target.Document.SetText("N5 G1\nN10 G0\nN100 X1.5");
            var goTo = new GoToTargetViewModel(target) { Mode = 1, BlockNumber = "10" };

            Assert.True(goTo.Execute());
            Assert.Equal(1, target.Caret.Position.Line);
            // "N1" is not found, though N10 and N100 both begin with it.
            goTo.BlockNumber = "N1";
            Assert.False(goTo.Execute());
        }
    }
}
