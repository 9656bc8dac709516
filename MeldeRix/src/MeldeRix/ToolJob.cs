/*
 * Pairs a tool with an optional id of the stock it targets.
 */
using MeldeRix.Util;

namespace MeldeRix
{
    public class ToolJob
    {
        public ToolWithMetaData Tool { get; set; }
        public Optional<string> TargetStockId { get; set; }
    }
}
