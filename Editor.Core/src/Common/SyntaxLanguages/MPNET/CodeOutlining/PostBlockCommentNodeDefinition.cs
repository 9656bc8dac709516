/*
 * Defines an outlining node that starts collapsed and is marked as implementation, and whose
 * collapsed view shows the text of its first line followed by "[..]".
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace Editor.Common.SyntaxLanguages.MPNET.CodeOutlining {
    public class PostBlockCommentNodeDefinition : OutliningNodeDefinition {
        public PostBlockCommentNodeDefinition() : base("PostBlockOutlining") {
            IsDefaultCollapsed = true;
            IsImplementation = true;
        }
        public override object GetCollapsedContent(IOutliningNode node) {
            var range = node.SnapshotRange;
            var startLine = range.StartLine;
            // The end of the node's first line bounds the visible text, so a node spanning several
            // lines shows only its start.
            Int32 commentStart = startLine.EndOffset;
            return range.Snapshot.GetSubstring(new TextRange(range.StartOffset, commentStart)) + "[..]";
        }
    }
}
