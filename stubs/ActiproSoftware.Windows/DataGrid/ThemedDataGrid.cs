// Stands in for the editor library's themed data grid: a plain data grid.
namespace ActiproSoftware.Windows.Controls.DataGrid
{
    public class ThemedDataGrid : System.Windows.Controls.DataGrid
    {
    }
}

namespace ActiproSoftware.Windows.Controls.DataGrid.Editors
{
    /// <summary>A text column edited in a text box (the namespace is imported by the options view models).</summary>
    public class TextBoxColumn : System.Windows.Controls.DataGridTextColumn
    {
    }
}
