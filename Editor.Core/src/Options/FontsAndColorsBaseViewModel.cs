/*
 * Drives a language's fonts-and-colors page. It exposes the FontsAndColorsBase model's font
 * settings and a view-model collection over its styles. Each time the model object changes, it
 * reconciles those styles with the classification types defined by the language's highlighting
 * registry: known styles get fresh descriptions, styles whose key the registry lacks are dropped,
 * and registry types without a style get one seeded from the registry's defaults. Each style view
 * model then receives a private copy of the registry style, carrying the page's font, for preview,
 * and the font setters keep those copies in step with the model.
 */
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using DorririaExtensions.Infrastructure.Collections;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using ActiproSoftware.Text.Utility;

using Editor.Common.SyntaxLanguages;
using Editor.Common.SyntaxLanguages.Classification;
using Editor.Models;
using Editor.Services;

using DorririaExtensions.Infrastructure.Commands;
using DorririaExtensions.Infrastructure.Services.Environment;
using DorririaExtensions.Infrastructure.Services.FileSystem;

using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using System.Windows.Media;

namespace Editor.Options
{
    public class FontsAndColorsBaseViewModel : EditorOptionsViewModel
    {
        public FontsAndColorsBaseViewModel(ISyntaxLanguageManager languageManager)
            : base()
        {
            this.LanguageManager = languageManager;
        }

        public ReadOnlyObservableCollection<ClassificationHighlightingStyleViewModel> Styles { get; private set; }

        public LanguageKey LanguageKey => this.FontsAndColorsBaseModel.LanguageKey;

        public string FontFamilyName
        {
            get { return this.FontsAndColorsBaseModel.FontFamilyName; }
            set
            {
                // Only an actual change is pushed to the model and to every preview style; this
                // view model raises no notification of its own here.
                if (this.FontsAndColorsBaseModel.FontFamilyName != value)
                {
                    this.FontsAndColorsBaseModel.FontFamilyName = value;

                    foreach (ClassificationHighlightingStyleViewModel obj in this.Styles)
                    {
                        obj.OriginalStyle.FontFamilyName = value;
                    }
                }
            }
        }

        public double FontSize
        {
            get { return this.FontsAndColorsBaseModel.FontSize; }
            set
            {
                // Unlike FontFamilyName there is no equality check, so each assignment rewrites
                // the model and every preview style.
                this.FontsAndColorsBaseModel.FontSize = value;

                foreach (ClassificationHighlightingStyleViewModel obj in this.Styles)
                {
                    obj.OriginalStyle.FontSize = value;
                }
            }
        }

        protected FontsAndColorsBase FontsAndColorsBaseModel => this.ModelObject as FontsAndColorsBase;

        protected ISyntaxLanguageManager LanguageManager { get; }

        protected override void OnModelObjectChanged()
        {
            // Base handling runs first, then the styles are rebuilt against the new model object,
            // so each model replacement installs a fresh Styles wrapper.
            base.OnModelObjectChanged();
            this.InitializeClassificationHighlightingStyle();
        }

        /// <summary>
        /// Copies every listed property into a new HighlightingStyle, so setting a preview's font
        /// below changes the copy rather than the object the registry returned.
        /// </summary>
        private static IHighlightingStyle CloneHighlightingStyle(IHighlightingStyle source)
        {
            return new HighlightingStyle
            {
                Background = source.Background,
                Bold = source.Bold,
                BorderBrush = source.BorderBrush,
                BorderCornerStyle = source.BorderCornerStyle,
                BorderStyle = source.BorderStyle,
                FontFamilyName = source.FontFamilyName,
                FontSize = source.FontSize,
                Foreground = source.Foreground,
                IsBackgroundEditable = source.IsBackgroundEditable,
                IsBoldEditable = source.IsBoldEditable,
                IsBorderEditable = source.IsBorderEditable,
                IsForegroundEditable = source.IsForegroundEditable,
                IsItalicEditable = source.IsItalicEditable,
                Italic = source.Italic,
                StrikethroughBrush = source.StrikethroughBrush,
                StrikethroughStyle = source.StrikethroughStyle,
                StrikethroughWeight = source.StrikethroughWeight,
                Tag = source.Tag,
                UnderlineBrush = source.UnderlineBrush,
                UnderlineStyle = source.UnderlineStyle,
                UnderlineWeight = source.UnderlineWeight,
            };
        }

        private void InitializeClassificationHighlightingStyle()
        {
            ObservableCollection<ClassificationHighlightingStyle> styles = this.FontsAndColorsBaseModel.Styles;
            // The wrapper is built before the reconciliation edits styles. The preview loop at the
            // end reads this.Styles and relies on it reflecting those additions and removals.
            this.Styles = new ObservableWrapperCollection<ClassificationHighlightingStyle, ClassificationHighlightingStyleViewModel>(
                styles,
                style => new ClassificationHighlightingStyleViewModel { ModelObject = style });

            // If the language cannot be loaded as a SyntaxLanguageBase, the stored styles are left
            // as they are, with no reconciliation and no preview copies.
            SyntaxLanguageBase syntaxLanguage = this.LanguageManager.LoadLanguage(this.LanguageKey) as SyntaxLanguageBase;
            if (syntaxLanguage == null)
            {
                return;
            }

            IHighlightingStyleRegistry highlightingRegistry = syntaxLanguage.GetHighlightingStyleRegistry();

            // Example: registry keys A, B, C and stored styles A, X give additional types B and C.
            // The loop below refreshes A's description and removes X, then B and C are appended,
            // ending with A, B, C.
            IList<IClassificationType> standardClassificationTypes = highlightingRegistry.ClassificationTypes.ToList();

            // Get a list of any additional classification types that are not standard.
            List<IClassificationType> additionalClassificationTypes =
                standardClassificationTypes.Where(
                classificationType => styles.FirstOrDefault(s => s.Key == classificationType.Key) == null)
                .ToList();

            // Remove anything in the existing list that is not one of the standard classification types.
            for (int index = styles.Count - 1; index >= 0; index--)
            {
                // Walking backwards keeps RemoveAt from shifting indices that have not yet been
                // visited.
                IClassificationType match = standardClassificationTypes.FirstOrDefault(s => s.Key == styles[index].Key);
                if (match != null)
                {
                    styles[index].Description = match.Description;
                }
                else
                {
                    styles.RemoveAt(index);
                }
            }

            // Create styles for any additional classification types that are not part of the predefined list for the language.
            foreach (IClassificationType classificationType in additionalClassificationTypes)
            {
                // The bold and italic flags depend on whether the registry style holds a value for
                // them. Colors are taken only from solid color brushes; any other brush, or none,
                // leaves the color null.
                ClassificationHighlightingStyle style =
                    new ClassificationHighlightingStyle
                    {
                        Key = classificationType.Key,
                        Description = classificationType.Description,
                        IsBold = highlightingRegistry[classificationType].Bold != null,
                        IsItalic = highlightingRegistry[classificationType].Italic != null,
                        Background = (highlightingRegistry[classificationType].Background as SolidColorBrush)?.Color,
                        Foreground = (highlightingRegistry[classificationType].Foreground as SolidColorBrush)?.Color
                    };

                styles.Add(style);
            }

            // Set the original styles used for a preview.
            foreach (ClassificationHighlightingStyleViewModel vm in this.Styles)
            {
                // After reconciliation every style key exists in the registry, so this lookup
                // finds its classification type.
                IClassificationType classificationType = highlightingRegistry.ClassificationTypes.FirstOrDefault(t => t.Key == vm.Key);
                vm.OriginalStyle = CloneHighlightingStyle(highlightingRegistry[classificationType]);
                // The preview uses the page's chosen font rather than the registry's.
                vm.OriginalStyle.FontFamilyName = this.FontFamilyName;
                vm.OriginalStyle.FontSize = this.FontSize;
            }
        }
    }
}
