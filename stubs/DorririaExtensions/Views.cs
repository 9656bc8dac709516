// Stand-in for the host program's extension SDK: the base of document views, which shows the
// document's contextual ribbon tab group while the view is loaded. Only the members the editor
// module calls.
using System;
using System.Collections.Generic;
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

        private static readonly Dictionary<string, Func<FrameworkElement>> TabGroups = new Dictionary<string, Func<FrameworkElement>>();
        private FrameworkElement tabGroup;

        /// <summary>Names the content of a contextual tab group, made when a view shows it.</summary>
        public static void RegisterContextualTabGroup(string contextualTabGroupId, Func<FrameworkElement> createTabGroup) =>
            TabGroups[contextualTabGroupId] = createTabGroup;

        /// <summary>The ribbon region that shows the contextual tab groups.</summary>
        public IRegion RibbonRegion { get; }

        /// <summary>The id of the tab group shown with this document; none when null.</summary>
        public string ContextualTabGroupId { get; }

        /// <summary>Adds the tab group over this view's data context to the ribbon region.</summary>
        protected virtual void InsertContextualTabGroup()
        {
            if (RibbonRegion != null && ContextualTabGroupId != null && TabGroups.TryGetValue(ContextualTabGroupId, out var create))
            {
                tabGroup = create();
                tabGroup.DataContext = DataContext;
                RibbonRegion.Add(tabGroup);
            }
        }

        protected virtual void RemoveContextualTabGroup()
        {
            if (RibbonRegion != null && tabGroup != null)
            {
                RibbonRegion.Remove(tabGroup);
                tabGroup = null;
            }
        }
    }
}

namespace DorririaExtensions.Infrastructure.Views
{
    using System;
    using System.Collections.Generic;

    /// <summary>The host's document types: for a model type, how its view model and view are made.</summary>
    public interface IDocumentTypeRegistry
    {
        void Register(Type modelType, Func<object, object> createViewModel, Type viewType);
    }

    public class DocumentTypeRegistry : IDocumentTypeRegistry
    {
        private readonly Dictionary<Type, (Func<object, object> CreateViewModel, Type ViewType)> types = new Dictionary<Type, (Func<object, object>, Type)>();

        public void Register(Type modelType, Func<object, object> createViewModel, Type viewType) => types[modelType] = (createViewModel, viewType);

        /// <summary>The registration of the model's type or of its nearest base type; null when none.</summary>
        public (Func<object, object> CreateViewModel, Type ViewType)? Find(Type modelType)
        {
            for (var type = modelType; type != null; type = type.BaseType)
            {
                if (types.TryGetValue(type, out var found))
                    return found;
            }
            return null;
        }
    }
}
