/*
 * Paints a wide background band behind each line that holds a sync point, but only while the
 * document carries the multi-stream aligned sync points property. Each band is a rectangle that
 * takes no mouse input, filled with a copy of the highlighting style's background and tracked
 * against the tag's range on its view line. Closing the manager clears the layer.
 */
using System;
using System.Windows;
using System.Windows.Shapes;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Adornments.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using Editor.Common.SyntaxLanguages.NC.Taggers;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
  internal class SyncPointMultiStreamLineHighlightAdornmentManager :
    DecorationAdornmentManagerBase<IEditorView, SyncPointTag>
  {
    /// <summary>
    /// Ordered before the text background layer.
    /// </summary>
    public static readonly AdornmentLayerDefinition LayerDefinition =
      new AdornmentLayerDefinition(
        typeof(SyncPointMultiStreamLineHighlightAdornmentManager).Name,
        new Ordering(AdornmentLayerDefinitions.TextBackground.Key, OrderPlacement.Before)
      );

    private readonly IHighlightingStyle syncPointLineHighlightingStyle;

    public SyncPointMultiStreamLineHighlightAdornmentManager(IEditorView view,
      IHighlightingStyle syncPointLineHighlightingStyle)
      : base(view, LayerDefinition, isHorizontalScrollEnabled: true)
    {
      this.syncPointLineHighlightingStyle = syncPointLineHighlightingStyle ?? throw
        new ArgumentNullException(nameof(syncPointLineHighlightingStyle));
    }

    protected override void AddAdornment(ITextViewLine viewLine,
      TagSnapshotRange<SyncPointTag> tagRange, TextBounds bounds)
    {
      // Only the presence of the key counts and its value is never read; the check runs as each
      // adornment is added, so changing the property affects only bands added afterwards.
      if (!View.SyntaxEditor.Document.Properties.ContainsKey(
        "MultiStreamAlignedSyncPointsState_Enabled")) return;

      // A style without a background produces no band.
      if (syncPointLineHighlightingStyle.Background == null) return;

      // Starting at x 0 and 1e6 units wide, the band runs far past the text, so the whole line is
      // shaded however long it is.
      var location = new Point(0, bounds.Top);
      // CloneCurrentValue gives each rectangle its own copy of the style's brush, and
      // IsHitTestVisible false keeps the band from taking mouse input.
      var adornment = new Rectangle
      {
        Fill = syncPointLineHighlightingStyle.Background.CloneCurrentValue(),
        Width = 1e6,
        Height = bounds.Rect.Height,
        IsHitTestVisible = false,
      };

      AdornmentLayer.AddAdornment(
        adornment: adornment,
        location: location,
        viewLine: viewLine,
        range: tagRange.SnapshotRange,
        trackingMode: TextRangeTrackingModes.ExpandBothEdges);
    }

    protected override void OnClosed()
    {
      AdornmentLayer.RemoveAllAdornments();
    }
  }
}
