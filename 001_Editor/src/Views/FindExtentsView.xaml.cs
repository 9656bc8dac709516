using Editor.ViewModels;
using System.Windows.Controls;

namespace Editor.Views
{
    public partial class FindExtentsView : UserControl
    {
        /// <summary>
        /// The grid it loads is named in XAML and holds no columns or source there, so anything it
        /// shows comes from outside this file.
        /// </summary>
        public FindExtentsView()
        {
            InitializeComponent();
        }
    }
}
