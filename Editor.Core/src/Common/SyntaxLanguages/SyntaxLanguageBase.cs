/*
 * Base for the editor's syntax languages. It loads language definitions from .langdef resources
 * embedded in the executing assembly and gives subclasses hooks for highlighting styles,
 * breakpoints, and document and view changes, which by default do nothing. A missing resource
 * leaves a language unchanged when it is initialized, and the loader returns plain text instead.
 */
using System.IO;
using System.Reflection;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using Editor.Models;

namespace Editor.Common.SyntaxLanguages
{
    /// <summary>
    /// Represents the language properties of an <see cref="ISyntaxLanguage" />.
    /// </summary>
    public abstract class SyntaxLanguageBase : SyntaxLanguage, IEditorDocumentTextChangeEventSink, IActiveEditorViewChangeEventSink
    {
        /// <summary>
        /// The resource name is this prefix, then the key, then ".langdef": for the key "NC" it is
        /// "Editor.Common.Language.NC.langdef".
        /// </summary>
        private const string ResourcePath = "Editor.Common.Language.";

        #region Constructor...

        protected SyntaxLanguageBase(string key)
            : base(key)
        {
        }

        #endregion

        /// <summary>
        /// Initializes the language provided from the resource stream.
        /// </summary>
        /// <param name="language">The language to be initialized.</param>
        /// <param name="key">The key string identifier for the language.</param>
        public static void InitializeLanguageFromResourceStream(ActiproSoftware.Text.ISyntaxLanguage language,
                                                                string key)
        {
            using (var stream = OpenLanguageStream(key))
            {
                // A missing resource gives a null stream, so the language keeps whatever
                // definition it had, and no error is raised.
                if (stream == null)
                {
                    return;
                }

                var serializer = new SyntaxLanguageDefinitionSerializer();
                serializer.InitializeFromStream(language, stream);
            }
        }

        public static ActiproSoftware.Text.ISyntaxLanguage LoadLanguageDefinitionFromResourceStream(LanguageKey key)
        {
            // The enum member's name is used as the resource key.
            return LoadLanguageDefinitionFromResourceStream(key.ToString());
        }

        public static ActiproSoftware.Text.ISyntaxLanguage LoadLanguageDefinitionFromResourceStream(string key)
        {
            // A null or empty key returns plain text without looking for a resource.
            if (string.IsNullOrEmpty(key))
            {
                return PlainText;
            }

            // Any exception from opening or parsing the resource is caught below, so this method
            // returns a language rather than throwing.
            try
            {
                using (var stream = OpenLanguageStream(key))
                {
                    return stream == null ? PlainText : new SyntaxLanguageDefinitionSerializer().LoadFromStream(stream);
                }
            }
            catch
            {
                // if the definition can't be loaded, plain text is always a safe fallback
                return PlainText;
            }
        }

        /// <summary>
        /// Each call returns a new registry; subclasses override it to supply their own styles.
        /// </summary>
        public virtual IHighlightingStyleRegistry GetHighlightingStyleRegistry()
        {
            return new HighlightingStyleRegistry();
        }

        /// <summary>
        /// By default, breakpoints are refused for every key.
        /// </summary>
        public virtual bool IsBreakPointAllowed(string key)
        {
            return false;
        }

        private static Stream OpenLanguageStream(string key)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourcePath + key + ".langdef");
        }

        /// <summary>
        /// The three notification hooks are empty, so a language only reacts to text or view
        /// changes if it overrides them.
        /// </summary>
        public virtual void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
        }

        public virtual void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
        }

        public virtual void NotifyActiveEditorViewChanged(SyntaxEditor editor, EditorViewChangedEventArgs e)
        {
        }
    }
}
