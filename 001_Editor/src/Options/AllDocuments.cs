using System;
using System.Text;

namespace Editor.Options
{
    /// <summary>
    /// Editor options that apply to all documents.
    /// </summary>
    public class AllDocuments
    {
        public AllDocuments()
        {
            this.DefaultEncoding = Encoding.UTF8.WebName;
        }

        /// <summary>The web name of the encoding that files are read with by default.</summary>
        public string DefaultEncoding { get; set; }

        /// <summary>
        /// The encoding named by DefaultEncoding; UTF-8 when none is set or the name is unknown.
        /// </summary>
        public Encoding ResolveDefaultEncoding()
        {
            if (string.IsNullOrWhiteSpace(this.DefaultEncoding))
            {
                return Encoding.UTF8;
            }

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
