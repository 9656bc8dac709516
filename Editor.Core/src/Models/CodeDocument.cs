/*
 * Holds an editor document's text with the encoding, file path, read-only flag and language that
 * go with it. Each setter stores a value only when it differs from the current one, and then calls
 * ModelBase, which sets IsModified before raising the change. Subclasses fix the starting language
 * through the protected constructor.
 */
using System.Text;

namespace Editor.Models
{
    /// <summary>
    /// A text document of the editor: its text, the encoding it is read and written with, its file
    /// and its language.
    /// </summary>
    public class CodeDocument : ModelBase
    {
        private string text = string.Empty;
        /// <summary>
        /// Encoding.UTF8 writes a byte order mark as its preamble, so a new document saved by
        /// CodeFileExporterBase without another encoding begins with one.
        /// </summary>
        private Encoding encoding = Encoding.UTF8;
        private string filePath;
        private bool isReadOnly;
        private LanguageKey languageKey;

        public CodeDocument()
            : this(LanguageKey.Text)
        {
        }

        /// <summary>
        /// The field is set directly, so construction raises no change and leaves IsModified false;
        /// the public constructor passes LanguageKey.Text.
        /// </summary>
        protected CodeDocument(LanguageKey languageKey)
        {
            this.languageKey = languageKey;
        }

        public string Text
        {
            get => this.text;
            set
            {
                if (this.text != value)
                {
                    this.text = value;
                    RaisePropertyChanged(nameof(Text));
                }
            }
        }

        public Encoding Encoding
        {
            get => this.encoding;
            set
            {
                // Equals compares encodings by value rather than by instance, so assigning an
                // equal encoding object leaves IsModified as it is.
                if (!Equals(this.encoding, value))
                {
                    this.encoding = value;
                    RaisePropertyChanged(nameof(Encoding));
                }
            }
        }

        public string FilePath
        {
            get => this.filePath;
            set
            {
                // CodeFileExporterBase assigns FilePath, which marks the document modified, and
                // only then clears IsModified; the other order would leave a saved document shown
                // as changed.
                if (this.filePath != value)
                {
                    this.filePath = value;
                    RaisePropertyChanged(nameof(FilePath));
                }
            }
        }

        public bool IsReadOnly
        {
            get => this.isReadOnly;
            set
            {
                if (this.isReadOnly != value)
                {
                    this.isReadOnly = value;
                    RaisePropertyChanged(nameof(IsReadOnly));
                }
            }
        }

        public LanguageKey LanguageKey
        {
            get => this.languageKey;
            set
            {
                if (this.languageKey != value)
                {
                    this.languageKey = value;
                    RaisePropertyChanged(nameof(LanguageKey));
                }
            }
        }
    }

    /// <summary>An NC program.</summary>
    public class NCCodeDocument : CodeDocument
    {
        public NCCodeDocument()
            : base(LanguageKey.NC)
        {
        }
    }

    /// <summary>A script of the host program's VBScript dialect.</summary>
    public class DorririaVBScriptCodeDocument : CodeDocument
    {
        public DorririaVBScriptCodeDocument()
            : base(LanguageKey.DorririaVBScript)
        {
        }
    }
}
