/*
 * Defines the indicator tag for tool changes. It reports one classification type shared by all
 * instances and draws its glyph as a blue-outlined triangle pointing right, sized to the bounds it
 * is given.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class ToolChangeIndicatorTag : IndicatorClassificationTagBase
    {
        public override IClassificationType ClassificationType => ToolChangeIndicatorClassificationType;

        private static readonly IClassificationType ToolChangeIndicatorClassificationType = new ClassificationType("ToolChange Indicator");

        public override FrameworkElement CreateGlyph(IEditorViewLine viewLine, TagSnapshotRange<IIndicatorTag> tagRange, Rect bounds)
        {
            var border = new SolidColorBrush(Colors.Blue);
            var interior = new SolidColorBrush(Colors.CornflowerBlue);
            // Once frozen, the brushes can no longer be changed.
            border.Freeze();
            interior.Freeze();

            // The side length is the smaller bound minus 2, rounded, then clamped to 8–13. For
            // example, bounds of 16×18 give 14, which is clamped to 13, and bounds of 9×20 give 7,
            // which is raised to 8.
            double width = Math.Max(8, Math.Min(13, Math.Round(Math.Min(bounds.Width, bounds.Height) - 2)));
        
            var grid = new Grid {Width = width, Height = width };

            // The vertices span the left edge and meet at the middle of the right edge, so the
            // triangle fills the square grid.
            var polygon = new Polygon
            {
                Points = { new Point(0, 0), new Point(0, width), new Point(width, width/2) },
                Fill = interior, Stroke = border, StrokeThickness = 1
            };
            grid.Children.Add(polygon);

            return grid;
        }
    }
}
