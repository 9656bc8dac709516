namespace Editor.Views.GoToNavigation {
	using System.Windows;
	using Editor.ViewModels.GoToNavigation;

	internal partial class GoToView : Window {

		public GoToView() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Shared by the OK button and the bookmark list's double-click. The DataContext must be a
		/// GoToTargetViewModel or the cast throws. A failed Execute keeps the dialog open.
		/// </summary>
		private void OnOkClick(object sender, RoutedEventArgs e) {
			if (((GoToTargetViewModel)this.DataContext).Execute()) {

				//Close the window with a state of true
				DialogResult = true;

			}
			else {

				//Set focus to the next control on the input panel
				this.InputContent.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));

			}
		}

	}
}
