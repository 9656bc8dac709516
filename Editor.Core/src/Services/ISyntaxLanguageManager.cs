using ActiproSoftware.Text;
using Editor.Models;

namespace Editor.Services
{
    /// <summary>
    /// Gives the syntax language of each language key, and the key of a language or file
    /// extension.
    /// </summary>
    public interface ISyntaxLanguageManager
    {
        /// <summary>The language of the key; the same instance on every call, except for a key whose documents each get their own.</summary>
        ISyntaxLanguage LoadLanguage(LanguageKey key);

        /// <summary>The key of a language this manager loaded; None for any other.</summary>
        LanguageKey GetLanguageKey(ISyntaxLanguage language);

        /// <summary>The key of the file format that names the extension; Text when none does.</summary>
        LanguageKey GetLanguageKey(string fileExtension);
    }
}
