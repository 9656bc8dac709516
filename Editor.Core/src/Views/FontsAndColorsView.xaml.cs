/*
 * Hosts the fonts and colors user control and exposes a DataTemplate dependency property that XAML
 * or code can set on it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Editor.Views
{
    public partial class FontsAndColorsView : UserControl
    {
        public FontsAndColorsView()
        {
            InitializeComponent();
        }

        #region DependencyProperties

        #region SectionHeaderTemplate

        /// <summary>
        /// Registered with empty metadata, so the default value is null and no change callback
        /// runs.
        /// </summary>
        public static readonly DependencyProperty SectionHeaderTemplateProperty =
            DependencyProperty.Register(
                "SectionHeaderTemplate",
                typeof(DataTemplate),
                typeof(FontsAndColorsView),
                new PropertyMetadata()
            );

        /// <summary>
        /// The wrapper only forwards to GetValue and SetValue, so bindings and styles that skip it
        /// behave the same.
        /// </summary>
        public DataTemplate SectionHeaderTemplate
        {
            get => (DataTemplate)this.GetValue(SectionHeaderTemplateProperty);
            set => this.SetValue(SectionHeaderTemplateProperty, value);
        }

        #endregion SectionHeaderTemplate

        #endregion DependencyProperties
    }
}
