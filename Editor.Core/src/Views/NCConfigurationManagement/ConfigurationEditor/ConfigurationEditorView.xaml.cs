/*
 * Code-behind for a dialog window that its OK button accepts and closes.
 */
namespace Editor.Views.NCConfigurationManagement.ConfigurationEditor {
	using System.Windows;
	/// <summary>
	/// Interaction logic for ConfigurationEditorView.xaml
	/// </summary>
	public partial class ConfigurationEditorView : Window {

		public ConfigurationEditorView() {
			this.InitializeComponent();
		}

		private void OnOkClick(object sender, RoutedEventArgs e) {
			// Closes the window so that ShowDialog returns true to the opener.
			DialogResult = true;
		}
	}
}
