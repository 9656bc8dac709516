using System;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using Editor.Common.SyntaxLanguages.NC.Parser;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    /// <summary>
    /// Places tool change indicators before the "Token" tagger in the tagger order.
    /// Each line that holds a tool callout of the document's last parse gets one.
    /// </summary>
    internal class ToolChangeIndicatorTagger : IndicatorClassificationTaggerBase<ToolChangeIndicatorTag>
    {
        public ToolChangeIndicatorTagger(ICodeDocument document) : 
            base("ToolChangeIndicator", new[] { new Ordering("Token", OrderPlacement.Before) }, document, true)
        {
            document.ParseDataChanged += OnParseDataChanged;
            OnParseDataChanged(document, EventArgs.Empty);
        }

        private void OnParseDataChanged(object sender, EventArgs e)
        {
            Clear();
            var toolCallouts = (Document.ParseData as NCParseData)?.ToolCallouts ?? Array.Empty<TextSnapshotRange>();
            foreach (var line in toolCallouts.GroupBy(range => range.StartLine.Index).Select(group => group.First().StartLine))
            {
                Add(line.SnapshotRange, new ToolChangeIndicatorTag());
            }
        }
    }
}
