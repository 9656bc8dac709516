/*
 * Fills the extra space that intra-line tags give a view line above and below its text with empty,
 * sized elements. For each SyncPointIntraLineTag, AddAdornment adds up to two FrameworkElements
 * under the tag's Key: one in the line's top margin and one in its bottom margin. OnClosed clears
 * the layer before the base class runs its own close.
 */
using System;
using System.Windows;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation;
using Editor.Common.SyntaxLanguages.NC.Taggers;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
  internal class SyncPointIntraLineAdornmentManager : IntraLineAdornmentManagerBase<IEditorView, SyncPointIntraLineTag>
  {
    private static readonly AdornmentLayerDefinition LayerDefinition =
      new AdornmentLayerDefinition(
        typeof(SyncPointIntraLineAdornmentManager).Name,
        new Ordering(AdornmentLayerDefinitions.Highlight.Key, OrderPlacement.After)
      );

    public SyncPointIntraLineAdornmentManager(IEditorView view)
      : base(view, LayerDefinition, isHorizontalScrollEnabled: true) { }

    protected override void AddAdornment(ITextViewLine viewLine,
      TagSnapshotRange<SyncPointIntraLineTag> tagRange)
    {
      void AddTopOrBottomMarginAdornment(double topOrBottomMargin,
        Func<TextBounds, double> adornmentTopGetter)
      {
        // A side with no margin gets no element, and a negative margin is treated the same way.
        if (topOrBottomMargin <= 0) return;

        var adornment = new FrameworkElement { Height = topOrBottomMargin };
        var lineBounds = viewLine.GetCharacterBounds(tagRange.SnapshotRange.StartOffset);
        // Example: a TopMargin of 10 and character bounds with Top 50 place the top element at y
        // 40 with height 10, so it ends where the text begins; the bottom element starts at
        // bounds.Bottom.
        var location = new Point(lineBounds.Left, adornmentTopGetter(lineBounds));

        AdornmentLayer.AddAdornment(adornment, location, tagRange.Tag.Key);
      }

      AddTopOrBottomMarginAdornment(topOrBottomMargin: viewLine.TopMargin,
        adornmentTopGetter: bounds => bounds.Top - viewLine.TopMargin);

      AddTopOrBottomMarginAdornment(topOrBottomMargin: viewLine.BottomMargin,
        adornmentTopGetter: bounds => bounds.Bottom);
    }

    protected override void OnClosed()
    {
      AdornmentLayer.RemoveAllAdornments();

      base.OnClosed();
    }
  }
}
