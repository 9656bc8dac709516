/*
 * Lays an invisible but hit-testable rectangle over each sync point tag range and turns mouse
 * activity on it into routed events on the SyntaxEditor. AddAdornment builds each rectangle,
 * stores the range text and the style's foreground colour in its Tag, wires the mouse handlers and
 * an optional templated context menu, and registers RemoveAdornment as the removal callback. The
 * enter and leave handlers read that Tag back and raise MouseEnterSyncPoint or
 * MouseLeaveSyncPoint. RemoveAdornment undoes the wiring and raises a last leave event.
 * FindMatchingAdornmentElements finds the rectangles for a given sync point text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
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
  internal class SyncPointConnectionLineAdornmentManager
    : DecorationAdornmentManagerBase<IEditorView, SyncPointTag>
  {
    /// <summary>
    /// Ordered before the highlight, text background, selection, collapsed region, squiggle, text
    /// foreground and caret layers; FindMatchingAdornmentElements looks the layer up by this same
    /// definition.
    /// </summary>
    public static readonly AdornmentLayerDefinition LayerDefinition =
      new AdornmentLayerDefinition(
        typeof(SyncPointConnectionLineAdornmentManager).Name,
        new Ordering(AdornmentLayerDefinitions.Highlight.Key, OrderPlacement.Before),
        new Ordering(AdornmentLayerDefinitions.TextBackground.Key, OrderPlacement.Before),
        new Ordering(AdornmentLayerDefinitions.Selection.Key, OrderPlacement.Before),
        new Ordering(AdornmentLayerDefinitions.CollapsedRegion.Key, OrderPlacement.Before),
        new Ordering(AdornmentLayerDefinitions.Squiggle.Key, OrderPlacement.Before),
        new Ordering(AdornmentLayerDefinitions.TextForeground.Key, OrderPlacement.Before),
        new Ordering(AdornmentLayerDefinitions.Caret.Key, OrderPlacement.Before));

    /// <summary>
    /// Attached to the SyntaxEditor; when it is unset, rectangles get no context menu.
    /// </summary>
    public static readonly DependencyProperty SyncPointContextMenuTemplateProperty =
      DependencyProperty.RegisterAttached(
        "SyncPointContextMenuTemplate",
        typeof(DataTemplate),
        typeof(SyncPointConnectionLineAdornmentManager));

    /// <summary>
    /// Both events are raised on the SyntaxEditor and bubble from there, not from the rectangle, so
    /// handlers must be attached on the editor or one of its ancestors.
    /// </summary>
    public static readonly RoutedEvent MouseEnterSyncPointEvent =
      EventManager.RegisterRoutedEvent("MouseEnterSyncPoint",
        RoutingStrategy.Bubble, typeof(SyncPointMouseEventHandler),
        typeof(SyncPointConnectionLineAdornmentManager));

    public static readonly RoutedEvent MouseLeaveSyncPointEvent =
      EventManager.RegisterRoutedEvent("MouseLeaveSyncPoint",
        RoutingStrategy.Bubble, typeof(SyncPointMouseEventHandler),
        typeof(SyncPointConnectionLineAdornmentManager));

    /// <summary>
    /// Only its Foreground is read, and only when that is a SolidColorBrush, whose colour is copied
    /// into each rectangle's AdornmentInfo.
    /// </summary>
    private readonly IHighlightingStyle connectionLineHighlightingStyle;

    public SyncPointConnectionLineAdornmentManager(IEditorView view,
      IHighlightingStyle connectionLineHighlightingStyle)
      : base(view, LayerDefinition, isHorizontalScrollEnabled: true)
    {
      this.connectionLineHighlightingStyle = connectionLineHighlightingStyle ?? throw
        new ArgumentNullException(nameof(connectionLineHighlightingStyle));
    }

    /// <summary>
    /// Read by ApplySyncPointContextMenu as each rectangle is created, so a new template reaches
    /// only rectangles added after it is set.
    /// </summary>
    public static void SetSyncPointContextMenuTemplate(SyntaxEditor element, DataTemplate value)
    {
      element.SetValue(SyncPointContextMenuTemplateProperty, value);
    }

    public static DataTemplate GetSyncPointContextMenuTemplate(SyntaxEditor element)
    {
      return (DataTemplate)element.GetValue(SyncPointContextMenuTemplateProperty);
    }

    public static void AddMouseEnterSyncPointHandler(UIElement element,
      SyncPointMouseEventHandler handler)
    {
      element.AddHandler(MouseEnterSyncPointEvent, handler);
    }

    public static void RemoveMouseEnterSyncPointHandler(UIElement element,
      SyncPointMouseEventHandler handler)
    {
      element.RemoveHandler(MouseEnterSyncPointEvent, handler);
    }

    public static void AddMouseLeaveSyncPointHandler(UIElement element,
      SyncPointMouseEventHandler handler)
    {
      element.AddHandler(MouseLeaveSyncPointEvent, handler);
    }

    public static void RemoveMouseLeaveSyncPointHandler(UIElement element,
      SyncPointMouseEventHandler handler)
    {
      element.RemoveHandler(MouseLeaveSyncPointEvent, handler);
    }


    static public IEnumerable<UIElement> FindMatchingAdornmentElements(IEditorView editorView,
      string text)
    {
      if (editorView == null) throw new ArgumentNullException(nameof(editorView));
      if (text == null) throw new ArgumentNullException(nameof(text));

      // Matches adornments whose tracked range text equals text by ordinal, case-sensitive
      // comparison; adornments without a range are skipped, and a view without this layer yields
      // an empty sequence instead of null. ToArray fixes the result at the time of the call.
      var result = editorView.GetAdornmentLayer(LayerDefinition)?
        .FindAdornments(a => a.SnapshotRange.HasValue && a.SnapshotRange.Value.Text == text)
        .Select(a => a.VisualElement).ToArray();

      return result ?? Enumerable.Empty<UIElement>();
    }

    protected override void AddAdornment(ITextViewLine viewLine,
      TagSnapshotRange<SyncPointTag> tagRange, TextBounds bounds)
    {
      // With no solid foreground there is no colour to report, so the sync point gets no rectangle
      // and raises no mouse events.
      if (!(connectionLineHighlightingStyle.Foreground is SolidColorBrush colorBrush)) return;

      // A Transparent fill, unlike a null one, keeps the rectangle hit-testable in WPF, so
      // MouseEnter and MouseLeave fire while nothing is drawn; its size matches the tag's text
      // bounds.
      var adornment = new Rectangle
      {
        Fill = Brushes.Transparent,
        Width = bounds.Rect.Width,
        Height = bounds.Rect.Height,
        Tag = new AdornmentInfo(
          text: tagRange.SnapshotRange.Text,
          color: colorBrush.Color)
      };
      adornment.MouseEnter += OnAdornmentMouseEnter;
      adornment.MouseLeave += OnAdornmentMouseLeave;
      ApplySyncPointContextMenu(adornment, text: tagRange.SnapshotRange.Text);

      var location = new Point(bounds.Left, bounds.Top);

      // ExpandBothEdges lets the tracked range grow with edits made at its edges; the layer calls
      // RemoveAdornment when it removes this adornment.
      AdornmentLayer.AddAdornment(
        adornment: adornment,
        location: location,
        viewLine: viewLine,
        range: tagRange.SnapshotRange,
        trackingMode: TextRangeTrackingModes.ExpandBothEdges,
        onRemoved: RemoveAdornment);
    }

    protected override void OnClosed()
    {
      AdornmentLayer.RemoveAllAdornments();
    }

    private void OnAdornmentMouseEnter(object sender, MouseEventArgs e)
    {
      // The Tag set in AddAdornment is the rectangle's only link back to its sync point, so any
      // other Tag value makes this cast throw.
      var adornmentInfo = (AdornmentInfo)((FrameworkElement)sender).Tag;

      RaiseMouseEnterSyncPointEvent(adornmentInfo);
    }

    private void OnAdornmentMouseLeave(object sender, MouseEventArgs e)
    {
      var adornmentInfo = (AdornmentInfo)((FrameworkElement)sender).Tag;

      RaiseMouseLeaveSyncPointEvent(adornmentInfo);
    }

    /// <summary>
    /// Detaches the handlers and the context menu so the removed rectangle keeps no references to
    /// this manager. It then raises a leave event, so listeners that reacted to an enter are not
    /// left in a hover state when a rectangle vanishes under the mouse.
    /// </summary>
    private void RemoveAdornment(IAdornment adornment)
    {
      var adornmentElement = (FrameworkElement)adornment.VisualElement;

      adornmentElement.MouseEnter -= OnAdornmentMouseEnter;
      adornmentElement.MouseLeave -= OnAdornmentMouseLeave;
      adornmentElement.ContextMenu = null;

      var adornmentInfo = (AdornmentInfo)adornmentElement.Tag;
      RaiseMouseLeaveSyncPointEvent(adornmentInfo);
    }

    private void ApplySyncPointContextMenu(FrameworkElement adornmentElement, string text)
    {
      var syncPointContextMenuTemplate = GetSyncPointContextMenuTemplate(View.SyntaxEditor);
      if (syncPointContextMenuTemplate == null) return;

      // LoadContent builds a new element tree on each call, so each rectangle gets its own menu; a
      // template whose root is not a ContextMenu throws out of AddAdornment.
      if (!(syncPointContextMenuTemplate.LoadContent() is ContextMenu syncPointContextMenu))
        throw new InvalidOperationException("Sync point context menu template must contain a context menu " +
                                            "as the root element.");

      adornmentElement.ContextMenu = syncPointContextMenu;
      // The menu's Tag carries the sync point text to whatever handles its items.
      adornmentElement.ContextMenu.Tag = text;
    }

    private void RaiseMouseEnterSyncPointEvent(AdornmentInfo adornmentInfo)
    {
      // Colour and text come from the AdornmentInfo captured when the rectangle was created, not
      // from the current highlighting style.
      var args = new SyncPointConnectionLineAdornmentEventArgs(
        syncPointText: adornmentInfo.Text,
        connectionLineColor: adornmentInfo.Color,
        routedEvent: MouseEnterSyncPointEvent);

      View.SyntaxEditor.RaiseEvent(args);
    }

    private void RaiseMouseLeaveSyncPointEvent(AdornmentInfo adornmentInfo)
    {
      var args = new SyncPointConnectionLineAdornmentEventArgs(
        syncPointText: adornmentInfo.Text,
        connectionLineColor: adornmentInfo.Color,
        routedEvent: MouseLeaveSyncPointEvent);

      View.SyntaxEditor.RaiseEvent(args);
    }

    /// <summary>
    /// Fixed pair of range text and colour taken at creation time; later changes to the
    /// highlighting style do not reach it.
    /// </summary>
    private class AdornmentInfo
    {
      public AdornmentInfo(string text, Color color)
      {
        Text = text;
        Color = color;
      }

      public string Text { get; }

      public Color Color { get; }
    }
  }
}
