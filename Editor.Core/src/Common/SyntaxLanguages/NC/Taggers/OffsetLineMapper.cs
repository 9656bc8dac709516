/*
 * Turns a document line into its aligned line. It adds the offsets of every mapped line at or
 * before it. The map can be swapped through UpdateOffsets.
 */
using System.Collections.Generic;
using System.Linq;
using Editor.Core;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class OffsetLineMapper : IAlignedLineMapper
    {
        private IReadOnlyDictionary<int, int> lineToOffsetMap;


        public OffsetLineMapper(IReadOnlyDictionary<int, int> lineToOffsetMap)
        {
            UpdateOffsets(lineToOffsetMap);
        }


        public void UpdateOffsets(IReadOnlyDictionary<int, int> newLineToOffsetMap)
        { 
            // Stores the reference, so later changes the caller makes to that dictionary show up
            // in the results.
            this.lineToOffsetMap = newLineToOffsetMap;
        }

        public int LineToAlignedLine(int line)
        {
            return line + this.lineToOffsetMap.Where(pair => pair.Key <= line).Select(pair => pair.Value).Sum();
        }
    }
}
