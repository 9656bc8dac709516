/*
 * Machine operation that carries stock placement plus per-key mounts, tool jobs, transforms,
 * spindle modes and mesh replacements. A move's length and duration are sums over that move's
 * segments.
 */
using MeldeRix.Util;
using System.Collections.Generic;
using System.Linq;

namespace MeldeRix
{
    [System.Reflection.DefaultMember("Item")]
    public class MachineOperation : Operation<MachineMove>
    {
        public ManagedTransformationMatrix StockPosition { get; set; }

        public Dictionary<string, string> Mounts { get; set; }
        public Dictionary<string, ToolJob> Tools { get; set; }
        public Dictionary<string, ManagedTransformationMatrix> Transforms { get; set; }
        public Dictionary<string, SpindleMode> SpindleModes { get; set; }
        public Dictionary<string, Meshf> MeshReplacements { get; set; }

        protected override double GetLengthInternal(int moveIdx) => this[moveIdx].Segments.Sum(s => s.Length);
        /// <summary>
        /// Segment durations are summed and then divided by 60, so segments of 20, 30 and 10 give
        /// 60 / 60 = 1.0.
        /// </summary>
        protected override double GetDurationInternal(int moveIdx) => this[moveIdx].Segments.Sum(s => s.Duration) / 60;
    }
}
