/*
 * Holds the editor's surface colors as WPF Color values, each with a starting default. The setters
 * raise no change notification, so a new value is seen only by code that reads it again.
 */
using System.Windows.Media;

namespace Editor.Options
{
    /// <summary>
    /// Colors of the editor's surface, selection, caret and margins.
    /// </summary>
    public class InterfaceColors
    {
        public Color Background { get; set; } = Colors.White;
        public Color ReadOnlyBackground { get; set; } = Color.FromRgb(0xF0, 0xF0, 0xF0);
        public Color Foreground { get; set; } = Colors.Black;
        public Color CaretBrush { get; set; } = Colors.Black;
        public Color SelectionBackgroundActive { get; set; } = Color.FromRgb(0x99, 0xC9, 0xEF);
        public Color SelectionBorderActiveBrush { get; set; } = Color.FromRgb(0x99, 0xC9, 0xEF);
        /// <summary>
        /// The inactive selection's fill and border share one default, as do the two active ones.
        /// </summary>
        public Color InactiveSelectionBackground { get; set; } = Color.FromRgb(0xE0, 0xE0, 0xE0);
        public Color SelectionBorderInactiveBrush { get; set; } = Color.FromRgb(0xE0, 0xE0, 0xE0);
        public Color OutliningMarginBackground { get; set; } = Colors.White;
        public Color SelectionMarginBackground { get; set; } = Colors.White;
    }
}
