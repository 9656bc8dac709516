/*
 * Hosts an editor document view and passes the ribbon region and contextual tab group id to the
 * base view. A static switch, set true in the static constructor, decides whether the overridden
 * insert and remove calls reach the base class.
 */
using DorririaExtensions.Infrastructure.Views;
using Prism.Regions;

namespace Editor.Views
{
    /// <summary>
    /// Interaction logic for EditorDocumentView.xaml
    /// </summary>
    public partial class EditorDocumentView : DocumentViewBase
    {
        static EditorDocumentView()
        {
            EnableContextualTabGroup = true;
        }

        public EditorDocumentView(IRegion ribbonRegion, string contextualTabGroupId) : base(ribbonRegion, contextualTabGroupId)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by every instance, so turning it off skips both insert and remove for all
        /// documents.
        /// </summary>
        public static bool EnableContextualTabGroup { get; set; }

        protected override void InsertContextualTabGroup()
        {
            if (EnableContextualTabGroup)
            {
                base.InsertContextualTabGroup();
            }
        }

        protected override void RemoveContextualTabGroup()
        {
            if (EnableContextualTabGroup)
            {
                base.RemoveContextualTabGroup();
            }
        }
    }
}
