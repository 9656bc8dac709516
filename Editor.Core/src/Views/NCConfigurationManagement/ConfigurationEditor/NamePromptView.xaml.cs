/*
 * Code-behind for a modal prompt window.
 */
namespace Editor.Views.NCConfigurationManagement.ConfigurationEditor {
	using System.Windows;

	/// <summary>
	/// Interaction logic for NamePromptView.xaml
	/// </summary>
	public partial class NamePromptView : Window {

		public NamePromptView() {
			this.InitializeComponent();
		}

		private void OnOkClick(object sender, RoutedEventArgs e) {
			// Closes the window so that ShowDialog returns true to the caller.
			DialogResult = true;
		}

	}
}
