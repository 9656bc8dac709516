/*
 * Holds editor options that apply to every document: mostly display and editing switches with
 * their starting values, plus the name of the default encoding and its resolution into an
 * Encoding.
 */
using System;
using System.Text;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor;

namespace Editor.Options
{
    /// <summary>
    /// Editor options that apply to all documents.
    /// </summary>
    public class AllDocuments
    {
        public AllDocuments()
        {
            // Keeps the web name, "utf-8" for UTF-8, which Encoding.GetEncoding in
            // ResolveDefaultEncoding accepts back.
            this.DefaultEncoding = Encoding.UTF8.WebName;
        }

        /// <summary>
        /// Switches with no initializer start false.
        /// </summary>
        public bool AreLineModificationMarksVisible { get; set; } = true;
        public bool AreWordWrapGlyphsVisible { get; set; }
        public bool AutoConvertTabsToSpaces { get; set; }
        public bool CanCutCopyBlankLineWhenNoSelection { get; set; } = true;
        public bool CanCutCopyDragWithHtml { get; set; } = true;
        public bool CanCutCopyDragWithRtf { get; set; } = true;
        public bool CanScrollPastDocumentEnd { get; set; } = true;
        public bool IsWhitespaceVisible { get; set; }
        public bool ScrollToCaretOnSelectAll { get; set; }
        public WhitespaceTrimModes WhitespaceTrimModes { get; set; } = WhitespaceTrimModes.TrailingOnPaste;
        public WordWrapMode WordWrapMode { get; set; } = WordWrapMode.None;
        public bool IsIndicatorMarginVisible { get; set; } = true;
        public bool IsLineNumberMarginVisible { get; set; } = true;
        public bool IsRulerMarginVisible { get; set; }
        public bool IsSelectionMarginVisible { get; set; } = true;
        public bool IsCurrentLineHighlightingEnabled { get; set; } = true;

        /// <summary>The web name of the encoding that files are read with by default.</summary>
        public string DefaultEncoding { get; set; }

        /// <summary>
        /// The encoding named by DefaultEncoding; UTF-8 when none is set or the name is unknown.
        /// </summary>
        public Encoding ResolveDefaultEncoding()
        {
            // Null, empty and whitespace-only names all fall back to UTF-8 without a lookup.
            if (string.IsNullOrWhiteSpace(this.DefaultEncoding))
            {
                // Encoding.UTF8 has a byte order mark as its preamble, so files written with this
                // fallback begin with one.
                return Encoding.UTF8;
            }

            // A name GetEncoding does not know raises ArgumentException, which also yields UTF-8,
            // so an unknown stored name becomes UTF-8 rather than an error.
            try
            {
                return Encoding.GetEncoding(this.DefaultEncoding);
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }
    }
}
