/*
 * A spacer tag whose margins the tagger sets to a line count times the line height.
 */
using ActiproSoftware.Text.Tagging;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class SyncPointIntraLineTag : IIntraLineSpacerTag
    {
        public double BottomMargin { get; set; }

        public object Key { get; set; }

        public double TopMargin { get; set; }
    }
}
