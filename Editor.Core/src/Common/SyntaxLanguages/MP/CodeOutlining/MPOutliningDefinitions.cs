/*
 * Defines how MP code folds in the editor. A token-driven outlining source opens a node on each
 * region directive token and closes it on the matching end-region token. Every such node shares
 * one definition, which decides how the node looks when collapsed.
 */
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace Editor.Common.SyntaxLanguages.MP.CodeOutlining
{
    public class MPCommentNodeDefinition : OutliningNodeDefinition
    {
        public MPCommentNodeDefinition()
            : base("MPOutlining")
        {
            IsDefaultCollapsed = false;
            IsImplementation = true;
        }

        /// <summary>
        /// A node whose range stays on one line shows the default collapsed content. A multi-line
        /// node shows its first line, from the node start to that line's end, followed by " [...]",
        /// so a node starting at "#region Setup" folds to "#region Setup [...]".
        /// </summary>
        public override object GetCollapsedContent(IOutliningNode node)
        {
            var range = node.SnapshotRange;
            if (range.StartPosition.Line >= range.EndPosition.Line)
                return DefaultCollapsedContent;

            int eol = range.StartLine.EndOffset;
            return range.Snapshot.GetSubstring(new ActiproSoftware.Text.TextRange(range.StartOffset, eol)) + " [...]";
        }
    }

    public class MPOutliningSource : TokenOutliningSourceBase
    {
        private static readonly MPCommentNodeDefinition RegionDefinition;

        static MPOutliningSource()
        {
            RegionDefinition = new MPCommentNodeDefinition();

            // Overrides the false set by the definition's constructor, so region nodes start
            // folded.
            RegionDefinition.IsDefaultCollapsed = true;
            RegionDefinition.IsImplementation = true;
        }

        public MPOutliningSource(
                ActiproSoftware.Text.ITextSnapshot snapshot
        )
            : base(snapshot)
        {
        }

        protected override OutliningNodeAction GetNodeActionForToken(IToken token,
            out IOutliningNodeDefinition definition)
        {
            switch (token.Key)
            {
                case "RegionPreprocessorDirective":
                    definition = RegionDefinition;
                    return OutliningNodeAction.Start;

                case "EndRegionPreprocessorDirective":
                    definition = RegionDefinition;
                    return OutliningNodeAction.End;

                default:
                    definition = null;
                    return OutliningNodeAction.None;
            }
        }
    }
}
