using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Editor.FindExtents
{
    /// <summary>
    /// Contains behavior used to pass the min or max find-extent text of a double-clicked grid row
    /// to an attached command.
    /// </summary>
    public class DataGridFindExtentsBehavior
    {
        #region Properties
        /// <summary>
        /// The registered name "DoubleClickCommand" matches the Get/Set accessors that XAML
        /// resolves, and the field name follows it.
        /// </summary>
        public static readonly DependencyProperty DoubleClickCommandProperty = 
            DependencyProperty.RegisterAttached(
                "DoubleClickCommand",
                typeof (ICommand),
                typeof (DataGridFindExtentsBehavior),
                new PropertyMetadata(OnDoubleClickCommandChanged));

        #region Accessors

        /// <summary>
        /// Gets the value for the DoubleClickCommand property.
        /// </summary>
        /// <param name="obj">The dependency object.</param>
        /// <returns>The value for the DoubleClickCommand dependency property.</returns>
        public static ICommand GetDoubleClickCommand(DependencyObject obj)
        {
            return (ICommand) obj.GetValue(DoubleClickCommandProperty);
        }

        /// <summary>
        /// Sets the value for the DoubleClickCommand property.
        /// </summary>
        /// <param name="obj">The dependency object.</param>
        /// <param name="value">The value.</param>
        public static void SetDoubleClickCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(DoubleClickCommandProperty, value);
        }

        #endregion
        #endregion

        /// <summary>
        /// Only DataGrid targets are handled. The handler is added when a command first appears and
        /// removed when it is cleared, so swapping one command for another keeps a single
        /// subscription.
        /// </summary>
        private static void OnDoubleClickCommandChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            var grid = sender as DataGrid;
            if(grid == null)
            {
                return;
            }

            var command = (ICommand)e.NewValue;
            if(e.OldValue == null && command != null)
            {
                grid.MouseDoubleClick += OnMouseDoubleClickEvent;
            }
            else if(e.OldValue != null && e.NewValue == null)
            {
                grid.MouseDoubleClick -= OnMouseDoubleClickEvent;
            }
        }

        private static void OnMouseDoubleClickEvent(
            object sender,
            MouseButtonEventArgs e)
        {
            var dataGrid = (DataGrid) sender;
            // The grid's current column and selected item are used, not the exact cell under the
            // mouse.
            DataGridColumn column = dataGrid.CurrentColumn;
            var row = dataGrid.SelectedItem as FindExtentsResult;
            // Display index 0 is the find-text column. Index 1 picks Minimum and any higher index
            // picks Maximum.
            if(row == null || column == null || column.DisplayIndex < 1)
            {
                return;
            }

            string text = (column.DisplayIndex == 1)
                              ? row.Minimum
                              : row.Maximum;
            // Empty cells send nothing to the command.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // The parameter is the find text joined directly to the value. For example, "X" and
            // "-12.5" give "X-12.5".
            GetDoubleClickCommand(dataGrid)
                .Execute(row.FindText + text);
        }
    }
}
