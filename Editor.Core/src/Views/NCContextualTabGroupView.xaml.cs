using System.Windows.Controls;

namespace Editor.Views
{
    /// <summary>
    /// The NC contextual ribbon tab; its buttons run the commands of the NC document it shows with.
    /// </summary>
    public partial class NCContextualTabGroupView : UserControl
    {
        public NCContextualTabGroupView()
        {
            InitializeComponent();
        }
    }
}
