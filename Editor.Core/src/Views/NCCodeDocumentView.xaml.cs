/*
 * Code-behind for a document view that hands its ribbon region and a fixed contextual tab group
 * name to DocumentViewBase, then builds its markup.
 */
namespace Editor.Views {
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using DorririaExtensions.Infrastructure.Views;
    using Prism.Regions;
    
    
    /// <summary>
    /// Логика взаимодействия для NCCodeDocumentView.xaml
    /// </summary>
    public partial class NCCodeDocumentView : DocumentViewBase {
        public NCCodeDocumentView(IRegion ribbonRegion) : base(ribbonRegion, "NCCodeDocumentContextualTabGroup") {
            // Standard WPF call that loads the elements declared in the matching XAML file.
            this.InitializeComponent();
        }
    }
}
