using Editor.ViewModels;
using System.Windows.Controls;

namespace Editor.Views
{
    public partial class FindExtentsView : UserControl
    {
        /// <summary>
        /// The grid shows the NC document's find-extents results. Its columns are generated from
        /// FindExtentsResult's properties, in the order that DataGridFindExtentsBehavior reads:
        /// find text, minimum, maximum.
        /// </summary>
        public FindExtentsView()
        {
            InitializeComponent();
        }
    }
}
