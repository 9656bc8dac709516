using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// A value converter that is used for controls to select code streams from a list box. It keeps
    /// at least one item selected in the list. Without it, it is easy to end up with no visible code streams.
    /// </summary>
    class CodeStreamSelectionConverter : Freezable, IValueConverter
    {
        /// <summary>The list box that is being watched.</summary>
        public static readonly DependencyProperty ListBoxToValidateProperty = DependencyProperty.Register(
            nameof(ListBoxToValidate),
            typeof(ListBox),
            typeof(CodeStreamSelectionConverter));

        public ListBox ListBoxToValidate
        {
            get => (ListBox)GetValue(ListBoxToValidateProperty);
            set => SetValue(ListBoxToValidateProperty, value);
        }

        /// <summary>
        /// Passes the value through unchanged; only unchecking from the target is controlled.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ListBox listBox = ListBoxToValidate;
            if (listBox == null)
            {
                throw new InvalidOperationException("List box must be set before this converter can be used.");
            }
            else if (value is false && listBox.SelectedItems.Count == 1)
            {
                // If the user won't be selecting anything else, keep the item selected.
                return true;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Freezable allows the ListBoxToValidate binding to work when the converter is declared as
        /// a resource.
        /// </summary>
        protected override Freezable CreateInstanceCore() => new CodeStreamSelectionConverter();
    }
}
