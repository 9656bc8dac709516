using Editor.Common.SyntaxLanguages.NC;
using Editor.Common.SyntaxLanguages.NC.Adornments;
using Editor.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Editor.Views.MultiStreamDisplay.ViewerDocument
{
    /// <summary>
    /// An attached behavior that manages the insertion and removal of sync point adorners when the
    /// mouse enters or leaves a sync point.
    /// </summary>
    static class SyncPointAdornerBehavior
    {
        /// <summary>Specifies whether the control property is a top-level container.</summary>
        public static readonly DependencyProperty IsTopLevelContainerProperty = DependencyProperty.RegisterAttached(
            "IsTopLevelContainer",
            typeof(bool),
            typeof(SyncPointAdornerBehavior),
            new PropertyMetadata(false, OnIsTextContainerChanged));

        public static void SetIsTopLevelContainer(UIElement element, bool value) => element.SetValue(IsTopLevelContainerProperty, value);
        public static bool GetIsTopLevelContainer(UIElement element) => (bool)element.GetValue(IsTopLevelContainerProperty);

        /// <summary>The container of the code stream text that receives the highlight adorners.</summary>
        public static readonly DependencyProperty TextContainerProperty = DependencyProperty.RegisterAttached(
            "TextContainer",
            typeof(ItemsControl),
            typeof(SyncPointAdornerBehavior));

        public static void SetTextContainer(UIElement element, ItemsControl value) => element.SetValue(TextContainerProperty, value);
        public static ItemsControl GetTextContainer(UIElement element) => (ItemsControl)element.GetValue(TextContainerProperty);

        /// <summary>The navigation list box that shows the sync point connections.</summary>
        public static readonly DependencyProperty NavigationContainerProperty = DependencyProperty.RegisterAttached(
            "NavigationContainer",
            typeof(NavigationListBox),
            typeof(SyncPointAdornerBehavior));

        public static void SetNavigationContainer(UIElement element, NavigationListBox value) => element.SetValue(NavigationContainerProperty, value);
        public static NavigationListBox GetNavigationContainer(UIElement element) => (NavigationListBox)element.GetValue(NavigationContainerProperty);

        /// <summary>The code streams that are searched for the sync point.</summary>
        public static readonly DependencyProperty CodeStreamsProperty = DependencyProperty.RegisterAttached(
            "CodeStreams",
            typeof(IEnumerable<NCCodeDocumentViewModel>),
            typeof(SyncPointAdornerBehavior));

        public static void SetCodeStreams(UIElement element, IEnumerable<NCCodeDocumentViewModel> value) => element.SetValue(CodeStreamsProperty, value);
        public static IEnumerable<NCCodeDocumentViewModel> GetCodeStreams(UIElement element) => (IEnumerable<NCCodeDocumentViewModel>)element.GetValue(CodeStreamsProperty);

        /// <summary>
        /// Runs when IsTopLevelContainer changes; true adds the sync point mouse handlers to the
        /// element and false removes them.
        /// </summary>
        static void OnIsTextContainerChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)sender;
            if ((bool)e.NewValue)
            {
                // Add the handlers when the element becomes a top-level container.
                SyncPointConnectionLineAdornmentManager.AddMouseEnterSyncPointHandler(element, OnMouseEnterSyncPoint);
                SyncPointConnectionLineAdornmentManager.AddMouseLeaveSyncPointHandler(element, OnMouseLeaveSyncPoint);
            }
            else
            {
                // Remove the handler when we don't need it anymore.
                SyncPointConnectionLineAdornmentManager.RemoveMouseEnterSyncPointHandler(element, OnMouseEnterSyncPoint);
                SyncPointConnectionLineAdornmentManager.RemoveMouseLeaveSyncPointHandler(element, OnMouseLeaveSyncPoint);
            }
        }

        static void OnMouseEnterSyncPoint(object sender, SyncPointConnectionLineAdornmentEventArgs e)
        {
            // First, add the text layer.
            UIElement element = (UIElement)sender;
            // Text container, navigation container and code streams are all read from the element
            // that raised the event, so all three must be set on it.
            IEnumerable<NCCodeDocumentViewModel> codeStreams = GetCodeStreams(element);

            InsertTextAdorner(GetTextContainer(element), codeStreams, e);
            InsertNavigationAdorner(GetNavigationContainer(element), codeStreams, e);
        }

        /// <summary>
        /// Draws one adorner around every element showing the same sync point text in the visible
        /// streams, joined by connecting lines.
        /// </summary>
        private static void InsertTextAdorner(ItemsControl container, IEnumerable<NCCodeDocumentViewModel> codeStreams, SyncPointConnectionLineAdornmentEventArgs e)
        {
            List<UIElement> sameText = new List<UIElement>();

            // Only the editors of the visible code streams are searched.
            IEnumerable<ActiproSoftware.Windows.Controls.SyntaxEditor.IEditorView> visibleEditors =
                codeStreams
                    .Where(cd => cd.IsVisible)
                    .Select(cd => cd.SyntaxEditor.ActiveView);

            foreach (ActiproSoftware.Windows.Controls.SyntaxEditor.IEditorView view in visibleEditors)
            {
                sameText.AddRange(SyncPointConnectionLineAdornmentManager.FindMatchingAdornmentElements(view, e.SyncPointText));
            }

            // With no match nothing is added, and the later removal finds nothing to remove.
            if (sameText.Any())
            {
                // Now that we have all of the matching elements, get the rectangles
                // mapped into the container's coordinates.
                List<Rect> rectangles = new List<Rect>();
                foreach (UIElement adornedElement in sameText)
                {
                    // TransformToAncestor throws if the element is not inside the container, so
                    // the editors must be hosted within it.
                    GeneralTransform transform = adornedElement.TransformToAncestor(container);

                    Rect elementRectangle = new Rect(default(Point), adornedElement.RenderSize);
                    Rect transformed = transform.TransformBounds(elementRectangle);

                    // Also, inflate the rectangles so they include a little extra space when they're highlighted.
                    transformed.Inflate(2, 2);

                    rectangles.Add(transformed);
                }

                AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(container);
                // No adorner layer means no highlight; it is skipped silently.
                if (adornerLayer != null)
                {
                    Pen pen = new Pen(new SolidColorBrush(e.ConnectionLineColor), 2);
                    var adorner = new ConnectedRectangleAdorner(container)
                    {
                        Rectangles = rectangles,
                        RectangleFill = null,
                        RectanglePen = pen,
                        ConnectingLinePen = pen,
                    };
                    adornerLayer.Add(adorner);
                }
            }
        }

        /// <summary>
        /// Covers all code streams, hidden ones too, unlike the text highlight, so the user can
        /// navigate to a stream that is not shown.
        /// </summary>
        private static void InsertNavigationAdorner(NavigationListBox container, IEnumerable<NCCodeDocumentViewModel> codeStreams, SyncPointConnectionLineAdornmentEventArgs e)
        {
            IEnumerable<NCCodeDocumentViewModel> streamsThatContain =
                from cs in codeStreams
                where cs.GetContainedSyncPoints().Any(sp => sp.Text == e.SyncPointText)
                select cs;

            // Show the sync point connections in the navigation panel. This will allow the user
            // to switch to other views that they might be interested in.
            container.ShowConnections(streamsThatContain);
        }

        static void OnMouseLeaveSyncPoint(object sender, SyncPointConnectionLineAdornmentEventArgs e)
        {
            UIElement element = (UIElement)sender;
            // Removes every ConnectedRectangleAdorner on the container, not only the one added on
            // enter.
            RemoveAdorners<ConnectedRectangleAdorner>(GetTextContainer(element));

            GetNavigationContainer(element).HideConnections();
        }

        /// <summary>
        /// A missing adorner layer or no adorners makes this a no-op.
        /// </summary>
        static void RemoveAdorners<T>(UIElement adornedElement) where T : Adorner
        {
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(adornedElement);
            Adorner[] adorners = adornerLayer?.GetAdorners(adornedElement);

            if (adorners != null)
            {
                foreach (T adorner in adorners.OfType<T>())
                {
                    adornerLayer.Remove(adorner);
                }
            }
        }
    }
}
