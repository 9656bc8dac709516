// Stand-in for the host program's extension SDK: the base of document views, which shows the
// document's contextual ribbon tab group while the view is loaded. Only the members the editor
// module calls.
using System.Windows;
using System.Windows.Controls;
using Prism.Regions;

namespace DorririaExtensions.Infrastructure.Views
{
    public class DocumentViewBase : UserControl
    {
        public DocumentViewBase()
        {
        }

        public DocumentViewBase(IRegion ribbonRegion, string contextualTabGroupId)
        {
            RibbonRegion = ribbonRegion;
            ContextualTabGroupId = contextualTabGroupId;
            Loaded += (sender, e) => InsertContextualTabGroup();
            Unloaded += (sender, e) => RemoveContextualTabGroup();
        }

        /// <summary>The ribbon region that shows the contextual tab groups.</summary>
        public IRegion RibbonRegion { get; }

        /// <summary>The id of the tab group shown with this document; none when null.</summary>
        public string ContextualTabGroupId { get; }

        protected virtual void InsertContextualTabGroup()
        {
            if (RibbonRegion != null && ContextualTabGroupId != null)
                RibbonRegion.Add(ContextualTabGroupId);
        }

        protected virtual void RemoveContextualTabGroup()
        {
            if (RibbonRegion != null && ContextualTabGroupId != null)
                RibbonRegion.Remove(ContextualTabGroupId);
        }
    }
}
