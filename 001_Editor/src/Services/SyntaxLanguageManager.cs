using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using Editor.Common.SyntaxLanguages;
using Editor.ImportExport;
using Editor.Models;

namespace Editor.Services
{
    /// <summary>
    /// Keeps one language per key: the languages the module creates, and for any other key the
    /// embedded language definition of that name. File extensions map to keys through the file
    /// formats.
    /// </summary>
    internal class SyntaxLanguageManager : ISyntaxLanguageManager
    {
        private readonly Dictionary<LanguageKey, ISyntaxLanguage> languages = new Dictionary<LanguageKey, ISyntaxLanguage>();
        private readonly IReadOnlyList<CodeFileFormatBase> fileFormats;

        public SyntaxLanguageManager(IEnumerable<CodeFileFormatBase> fileFormats)
        {
            this.fileFormats = fileFormats.ToList();
        }

        public void Register(LanguageKey key, ISyntaxLanguage language)
        {
            this.languages[key] = language ?? throw new ArgumentNullException(nameof(language));
        }

        public ISyntaxLanguage LoadLanguage(LanguageKey key)
        {
            if (!this.languages.TryGetValue(key, out var language))
            {
                this.languages[key] = language = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(key);
            }
            return language;
        }

        public LanguageKey GetLanguageKey(ISyntaxLanguage language)
        {
            var pair = this.languages.FirstOrDefault(p => ReferenceEquals(p.Value, language));
            return pair.Value != null ? pair.Key : LanguageKey.None;
        }

        public LanguageKey GetLanguageKey(string fileExtension)
        {
            var extension = (fileExtension ?? string.Empty).TrimStart('.');
            var format = this.fileFormats.FirstOrDefault(f => f.Extensions.Contains(extension, StringComparer.OrdinalIgnoreCase));
            return format?.LanguageKey ?? LanguageKey.Text;
        }
    }
}
