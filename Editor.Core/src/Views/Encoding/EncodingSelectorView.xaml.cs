/*
 * Code-behind for a dialog window whose only logic reports acceptance when OK is clicked.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Editor.Views.Encoding
{
    /// <summary>
    /// Interaction logic for EncodingSelectorView.xaml
    /// </summary>
    public partial class EncodingSelectorView : Window
    {
        public EncodingSelectorView()
        {
            InitializeComponent();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown via ShowDialog, which then returns true.
            DialogResult = true;
        }
    }
}
