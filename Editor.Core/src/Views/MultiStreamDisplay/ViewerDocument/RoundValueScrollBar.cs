using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// A scroll bar whose value moves by whole lines when the user drags it, while code can still
    /// set a value between lines.
    /// </summary>
    public class RoundValueScrollBar : ScrollBar
    {
        private bool noRounding;

        static RoundValueScrollBar()
        {
            ValueProperty.OverrideMetadata(typeof(RoundValueScrollBar), new FrameworkPropertyMetadata(0d, null, CoerceValue));
        }

        /// <summary>Sets the value as given, without rounding it to a whole line.</summary>
        public void SetValueWithNoRounding(double value)
        {
            this.noRounding = true;
            try
            {
                Value = value;
            }
            finally
            {
                this.noRounding = false;
            }
        }

        private static object CoerceValue(DependencyObject sender, object value)
        {
            var scrollBar = (RoundValueScrollBar)sender;
            var coerced = Math.Max(scrollBar.Minimum, Math.Min(scrollBar.Maximum, (double)value));
            return scrollBar.noRounding ? coerced : Math.Round(coerced);
        }
    }
}
