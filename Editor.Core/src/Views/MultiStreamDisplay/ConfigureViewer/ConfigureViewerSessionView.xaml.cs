/*
 * Code-behind for a dialog window whose OK button closes it and reports acceptance to the caller.
 */
namespace Editor.Views.MultiStreamDisplay.ConfigureViewer {
	using System.ComponentModel;
	using System.Windows;

	/// <summary>
	/// Interaction logic for ConfigureViewerSessionView.xaml
	/// </summary>
	public partial class ConfigureViewerSessionView : Window {

		public ConfigureViewerSessionView() {
			this.InitializeComponent();
		}

		private void OnOkClick(object sender, RoutedEventArgs e) {
			// Setting DialogResult is only valid when the window was opened with ShowDialog.
			DialogResult = true;
		}
	}
}
