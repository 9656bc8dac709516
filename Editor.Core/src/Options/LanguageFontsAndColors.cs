/*
 * Ties the font and color models of three languages to language keys by overriding LanguageKey.
 * Each language also gets an options view model that only passes an ISyntaxLanguageManager on to
 * FontsAndColorsBaseViewModel.
 */
namespace Editor.Options
{
    using Editor.Models;
    using Editor.Services;

    /// <summary>Fonts and colors of the MP post language.</summary>
    public class MPFontsAndColors : FontsAndColorsBase
    {
        public override LanguageKey LanguageKey => LanguageKey.Mill;
    }

    /// <summary>Fonts and colors of the MP.NET post language.</summary>
    public class MPNETFontsAndColors : FontsAndColorsBase
    {
        /// <summary>
        /// Each override is a fixed expression-bodied value, so the key is the same for every
        /// instance of the class.
        /// </summary>
        public override LanguageKey LanguageKey => LanguageKey.MPNET;
    }

    /// <summary>Fonts and colors of the VBScript language.</summary>
    public class VBScriptFontsAndColors : FontsAndColorsBase
    {
        public override LanguageKey LanguageKey => LanguageKey.VBScript;
    }

    /// <summary>
    /// None of these three view models adds a member of its own; the constructor only forwards the
    /// language manager.
    /// </summary>
    public class MPFontsAndColorsViewModel : FontsAndColorsBaseViewModel
    {
        public MPFontsAndColorsViewModel(ISyntaxLanguageManager languageManager)
            : base(languageManager)
        {
        }
    }

    public class MPNETFontsAndColorsViewModel : FontsAndColorsBaseViewModel
    {
        public MPNETFontsAndColorsViewModel(ISyntaxLanguageManager languageManager)
            : base(languageManager)
        {
        }
    }

    public class VBScriptFontsAndColorsViewModel : FontsAndColorsBaseViewModel
    {
        public VBScriptFontsAndColorsViewModel(ISyntaxLanguageManager languageManager)
            : base(languageManager)
        {
        }
    }
}
