/*
 * Fixes the default-text fonts and colors to no language and re-exposes the base styles, font
 * family and font size under fixed OptionIds. The underlying values stay in the base class.
 */
namespace Editor.Options
{
    using Editor.Common.SyntaxLanguages.Classification;
    using Editor.Models;
    using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Defines a set of options for the Default Text fonts and colors.
    /// </summary>
    public class DefaultTextFontsAndColors : FontsAndColorsBase
    {
        public override LanguageKey LanguageKey => LanguageKey.None;

        [OptionId("09E1FF1A-6F12-409D-AE8F-F132594E55FB")]
        public override ObservableCollection<ClassificationHighlightingStyle> Styles => base.Styles;

        /// <summary>
        /// Sealed overrides only attach the OptionId: reads and writes pass straight to the base
        /// property, and subclasses cannot override them again.
        /// </summary>
        [OptionId("5D9148F5-557F-49D7-A720-0F1CF8B1C21B")]
        public override sealed string FontFamilyName { get => base.FontFamilyName; set => base.FontFamilyName = value; }

        [OptionId("EC15A58E-A613-4036-97AF-2B25283C4812")]
        public override sealed double FontSize { get => base.FontSize; set => base.FontSize = value; }
    }
}
