using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    /// <summary>
    /// Places tool change indicators before the "Token" tagger in the tagger order.
    /// </summary>
    internal class ToolChangeIndicatorTagger : IndicatorClassificationTaggerBase<ToolChangeIndicatorTag>
    {
        public ToolChangeIndicatorTagger(ICodeDocument document) : 
            base("ToolChangeIndicator", new[] { new Ordering("Token", OrderPlacement.Before) }, document, true)
        {
        }
    }
}
