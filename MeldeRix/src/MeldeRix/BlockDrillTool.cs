/*
 * Pairs a managed tool with its tool info, reading the info's tool offset on the holder into
 * Offset at construction.
 */
namespace MeldeRix
{
    public struct BlockDrillTool
    {
        public readonly Point2d<float> Offset;
        public readonly ManagedTool Tool;
        public readonly ToolInfo ToolInfo;

        public BlockDrillTool(ManagedTool tool, ToolInfo toolInfo)
        {
            Offset = toolInfo.ToolOffsetOnHolder;
            Tool = tool;
            ToolInfo = toolInfo;
        }
    }
}
