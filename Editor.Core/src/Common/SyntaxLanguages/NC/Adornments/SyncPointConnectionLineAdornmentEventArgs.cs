/*
 * Carries the sync point text and connection line colour for the mouse enter and leave routed
 * events that the connection line adornment manager raises on the SyntaxEditor.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
  internal class SyncPointConnectionLineAdornmentEventArgs : RoutedEventArgs
  {
    public SyncPointConnectionLineAdornmentEventArgs(string syncPointText,
      Color connectionLineColor, RoutedEvent routedEvent)
      : base(routedEvent)
    {
      SyncPointText = syncPointText;
      ConnectionLineColor = connectionLineColor;
    }

    public string SyncPointText { get; }

    public Color ConnectionLineColor { get; }

    /// <summary>
    /// Handlers for events using these args must be SyncPointMouseEventHandler delegates, because
    /// the cast here throws for any other delegate type.
    /// </summary>
    protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
    {
      ((SyncPointMouseEventHandler)genericHandler)(genericTarget, this);
    }
  }
}
