/*
 * Draws a set of rectangles over the adorned element, plus lines chaining them from left to right.
 * It takes no hits. Setting Rectangles or the brushes does not redraw it by itself, so the new
 * shapes show only at the next render.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Draws a rectangle around each matching sync point and lines joining them, over the
    /// streams of the viewer.
    /// </summary>
    public class ConnectedRectangleAdorner : Adorner
    {
        public ConnectedRectangleAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            // Lets mouse input pass through to the streams beneath.
            IsHitTestVisible = false;
        }

        public IList<Rect> Rectangles { get; set; } = new List<Rect>();

        public Brush RectangleFill { get; set; }

        public Pen RectanglePen { get; set; }

        public Pen ConnectingLinePen { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Sorted by left edge, each line runs from one rectangle's right middle to the next
            // one's left middle; the lines are drawn first, so the rectangles paint over their
            // ends.
            var ordered = Rectangles.OrderBy(r => r.Left).ToList();
            for (int i = 1; i < ordered.Count; i++)
            {
                var from = ordered[i - 1];
                var to = ordered[i];
                drawingContext.DrawLine(ConnectingLinePen, new Point(from.Right, from.Top + from.Height / 2), new Point(to.Left, to.Top + to.Height / 2));
            }

            foreach (var rectangle in ordered)
            {
                drawingContext.DrawRectangle(RectangleFill, RectanglePen, rectangle);
            }
        }
    }
}
