using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace Editor.Common.SyntaxLanguages.MPNET.CodeOutlining {
    /// <summary>
    /// Folds post blocks, callback blocks, machine-layer blocks and region comments by matching
    /// token keys; every block kind shares one closing keyword, so the matching start is tracked
    /// separately.
    /// </summary>
    public class PostOutliningSource : TokenOutliningSourceBase {
        /// <summary>
        /// Each kind has its own definition instance so that a block end pairs only with a start of
        /// the same kind.
        /// </summary>
        static readonly OutliningNodeDefinition PostBlockDefinition = new PostBlockCommentNodeDefinition { IsDefaultCollapsed = true, IsImplementation = true };
        static readonly PostBlockCommentNodeDefinition OutputCallBackDefinition = new PostBlockCommentNodeDefinition { IsDefaultCollapsed = true, IsImplementation = true };
        static readonly PostBlockCommentNodeDefinition SetCallBackDefinition = new PostBlockCommentNodeDefinition { IsDefaultCollapsed = true, IsImplementation = true };
        static readonly PostBlockCommentNodeDefinition MachineLayerDefinition = new PostBlockCommentNodeDefinition { IsDefaultCollapsed = true, IsImplementation = true };
        static readonly PostBlockCommentNodeDefinition RegionDefinition = new PostBlockCommentNodeDefinition { IsDefaultCollapsed = true, IsImplementation = true };

        /// <summary>
        /// The start keys of the blocks that are still open, innermost on top. Each snapshot gets
        /// its own source, and so its own stack.
        /// </summary>
        readonly Stack<string> openBlocks = new Stack<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="PostOutliningSource"/> class.
        /// </summary>
        /// <param name="snapshot">The snapshot.</param>
        public PostOutliningSource(ITextSnapshot snapshot) : base(snapshot) { }

        /// <summary>
        /// Returns the node action for the specified token.
        /// </summary>
        /// <param name="token">The token to examine.</param>
        /// <param name="definition">When this method returns, contains the node definition associated with the token.</param>
        /// <returns>The node action that represents the definition and token pattern.</returns>
        protected override OutliningNodeAction GetNodeActionForToken(IToken token, out IOutliningNodeDefinition definition) {
            switch (token.Key) {
                case "KeywordPostBlockStart":
                    definition = PostBlockDefinition;
                    // Remembered so that the next KeywordBlockEnd can close this block with the
                    // same definition.
                    openBlocks.Push("KeywordPostBlockStart");
                    return OutliningNodeAction.Start;
                case "KeywordOutputCallBackStart":
                    definition = OutputCallBackDefinition;
                    openBlocks.Push("KeywordOutputCallBackStart");
                    return OutliningNodeAction.Start;
                case "KeywordSetCallBackStart":
                    definition = SetCallBackDefinition;
                    openBlocks.Push("KeywordSetCallBackStart");
                    return OutliningNodeAction.Start;
                case "KeywordMachineLayerStart":
                    definition = MachineLayerDefinition;
                    openBlocks.Push("KeywordMachineLayerStart");
                    return OutliningNodeAction.Start;
                case "KeywordBlockEnd":
                    // A closing keyword seen before any start creates no node, since there is
                    // nothing to pair it with.
                    if (openBlocks.Count == 0) {
                        definition = null;
                        return OutliningNodeAction.None;
                    }
                    // The end action must carry the same definition object as its start for the
                    // base class to pair the two nodes.
                    switch (openBlocks.Pop()) {
                        case "KeywordPostBlockStart":
                            definition = PostBlockDefinition;
                            return OutliningNodeAction.End;
                        case "KeywordOutputCallBackStart":
                            definition = OutputCallBackDefinition;
                            return OutliningNodeAction.End;
                        case "KeywordSetCallBackStart":
                            definition = SetCallBackDefinition;
                            return OutliningNodeAction.End;
                        case "KeywordMachineLayerStart":
                            definition = MachineLayerDefinition;
                            return OutliningNodeAction.End;
                        default:
                            definition = null;
                            return OutliningNodeAction.None;
                    }
                // Regions are paired through their own start and end tokens and never touch
                // openBlocks, so they can sit inside or around blocks.
                case "RegionCommentStartDelimiter":
                    definition = RegionDefinition;
                    return OutliningNodeAction.Start;
                case "EndRegionCommentStartDelimiter":
                    definition = RegionDefinition;
                    return OutliningNodeAction.End;
                default:
                    definition = null;
                    return OutliningNodeAction.None;
            }
        }
    }
}
