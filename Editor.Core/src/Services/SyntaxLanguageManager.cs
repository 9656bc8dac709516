using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ActiproSoftware.Text;
using Editor.Common.SyntaxLanguages;
using Editor.ImportExport;
using Editor.Models;

namespace Editor.Services
{
    /// <summary>
    /// Keeps one language per key: the languages the module registers, created on first use, and
    /// for any other key the embedded language definition of that name; a key registered per
    /// document gets a new language on each load. File extensions map to keys through the file
    /// formats.
    /// </summary>
    internal class SyntaxLanguageManager : ISyntaxLanguageManager
    {
        private readonly Dictionary<LanguageKey, Lazy<ISyntaxLanguage>> languages = new Dictionary<LanguageKey, Lazy<ISyntaxLanguage>>();
        private readonly Dictionary<LanguageKey, Func<ISyntaxLanguage>> documentLanguages = new Dictionary<LanguageKey, Func<ISyntaxLanguage>>();
        private readonly ConditionalWeakTable<ISyntaxLanguage, object> documentLanguageKeys = new ConditionalWeakTable<ISyntaxLanguage, object>();
        private readonly IReadOnlyList<CodeFileFormatBase> fileFormats;

        public SyntaxLanguageManager(IEnumerable<CodeFileFormatBase> fileFormats)
        {
            this.fileFormats = fileFormats.ToList();
        }

        /// <summary>Registers the language of one or more keys; it is created when first loaded.</summary>
        public void Register(Func<ISyntaxLanguage> createLanguage, params LanguageKey[] keys)
        {
            var language = new Lazy<ISyntaxLanguage>(createLanguage ?? throw new ArgumentNullException(nameof(createLanguage)));
            foreach (var key in keys)
            {
                this.languages[key] = language;
            }
        }

        /// <summary>Registers the language of a key whose documents each get their own, created on each load.</summary>
        public void RegisterPerDocument(Func<ISyntaxLanguage> createLanguage, LanguageKey key)
        {
            this.documentLanguages[key] = createLanguage ?? throw new ArgumentNullException(nameof(createLanguage));
        }

        public ISyntaxLanguage LoadLanguage(LanguageKey key)
        {
            if (this.documentLanguages.TryGetValue(key, out var createLanguage))
            {
                var created = createLanguage();
                this.documentLanguageKeys.Add(created, key);
                return created;
            }
            if (!this.languages.TryGetValue(key, out var language))
            {
                this.languages[key] = language = new Lazy<ISyntaxLanguage>(SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(key));
            }
            return language.Value;
        }

        public LanguageKey GetLanguageKey(ISyntaxLanguage language)
        {
            if (language != null && this.documentLanguageKeys.TryGetValue(language, out var key))
            {
                return (LanguageKey)key;
            }
            var pair = this.languages.FirstOrDefault(p => p.Value.IsValueCreated && ReferenceEquals(p.Value.Value, language));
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
