namespace Editor.Views {
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// Логика взаимодействия для NCCodeDocumentView.xaml
    /// </summary>
    public partial class NCCodeDocumentView : UserControl {
        /// <summary>
        /// The control declares no logic of its own; all content comes from the paired XAML markup.
        /// </summary>
        public NCCodeDocumentView() {
            // Must run first in the constructor, since it loads the XAML; without it the control
            // stays empty.
            this.InitializeComponent();
        }
    }
}
