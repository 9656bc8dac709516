/*
 * Base for code file formats that carry the language key the importer stamps onto each new
 * document.
 */
using Editor.Models;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public abstract class CodeFileFormatBase : FileFormatBase
    {
        protected CodeFileFormatBase(LanguageKey languageKey)
        {
            LanguageKey = languageKey;
        }

        public LanguageKey LanguageKey { get; private set; }
    }
}
