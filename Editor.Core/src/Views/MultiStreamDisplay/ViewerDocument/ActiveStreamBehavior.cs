using System.Windows;
using System.Windows.Input;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// An attached behavior that handles updating the display region's title and code stream state when
    /// a display element becomes active.
    /// </summary>
    static class ActiveStreamBehavior
    {
        /// <summary>The command that updates state when the display element is entered.</summary>
        public static readonly DependencyProperty StreamFocusedCommandProperty = DependencyProperty.RegisterAttached(
            "StreamFocusedCommand",
            typeof(ICommand),
            typeof(ActiveStreamBehavior),
            new PropertyMetadata(default(ICommand), OnStreamFocusedCommandChanged));

        public static void SetStreamFocusedCommand(FrameworkElement element, ICommand value) => element.SetValue(StreamFocusedCommandProperty, value);
        public static ICommand GetStreamFocusedCommand(FrameworkElement element) => (ICommand)element.GetValue(StreamFocusedCommandProperty);

        static void OnStreamFocusedCommandChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;
            // Setting one command and then another adds the handler again, so a focus change runs
            // the command once per handler added.
            if (e.NewValue != null)
            {
                // Add the handler when a command is set.
                element.GotFocus += OnStreamElementGotFocus;
            }
            else
            {
                // Remove the handler when we don't need it anymore.
                element.GotFocus -= OnStreamElementGotFocus;
            }
        }

        static void OnStreamElementGotFocus(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;
            // The element's DataContext is passed as the parameter, so it is expected to be the
            // stream being focused.
            GetStreamFocusedCommand(element).Execute(element.DataContext);
        }
    }
}
