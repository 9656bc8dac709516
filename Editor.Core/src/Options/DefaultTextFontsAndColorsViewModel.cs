namespace Editor.Options
{
    using Editor.Services;

    /// <summary>
    /// Implements the view model for the Default Text fonts and colors options.
    /// </summary>
    public class DefaultTextFontsAndColorsViewModel : FontsAndColorsBaseViewModel
    {
        /// <summary>
        /// The language manager is passed straight to the base view model, which does all the work.
        /// </summary>
        public DefaultTextFontsAndColorsViewModel(ISyntaxLanguageManager languageManager)
            : base(languageManager)
        {
        }
    }
}
