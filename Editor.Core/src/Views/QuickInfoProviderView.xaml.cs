/*
 * Code-behind for a user control whose layout comes wholly from its XAML; the constructor only
 * loads that markup.
 */
using Editor.ViewModels;
using System.Windows.Controls;

namespace Editor.Views
{
    /// <summary>
    /// Interaction logic for QuickInfoProviderView.xaml
    /// </summary>
    public partial class QuickInfoProviderView : UserControl
    {
        public QuickInfoProviderView()
        {
            InitializeComponent();
        }
    }
}
