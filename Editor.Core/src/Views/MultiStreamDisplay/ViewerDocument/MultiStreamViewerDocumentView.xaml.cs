/*
 * Code-behind for a document view that hands its ribbon region and a fixed contextual tab group
 * name to DocumentViewBase, then loads its markup.
 */
using DorririaExtensions.Infrastructure.Views;
using Prism.Regions;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// Interaction logic for MultiStreamViewerDocumentView.xaml
    /// </summary>
    internal partial class MultiStreamViewerDocumentView : DocumentViewBase
    {
        public MultiStreamViewerDocumentView(IRegion ribbonRegion)
            : base(ribbonRegion, "NCCodeDocumentContextualTabGroup")
        {
            InitializeComponent();
        }
    }
}
