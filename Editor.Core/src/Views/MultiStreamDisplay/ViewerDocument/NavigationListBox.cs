using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// The list of streams beside the viewer. While the mouse is over a sync point it marks the
    /// streams that hold the same sync point.
    /// </summary>
    public class NavigationListBox : ListBox
    {
        public static readonly DependencyProperty ConnectedItemsProperty = DependencyProperty.Register(
            "ConnectedItems",
            typeof(IEnumerable),
            typeof(NavigationListBox));

        /// <summary>The streams shown as connected; null when none are.</summary>
        public IEnumerable ConnectedItems
        {
            get => (IEnumerable)GetValue(ConnectedItemsProperty);
            set => SetValue(ConnectedItemsProperty, value);
        }

        public void ShowConnections(IEnumerable items) => ConnectedItems = items;

        public void HideConnections() => ConnectedItems = null;
    }
}
