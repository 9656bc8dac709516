/*
 * Carries the prompt, help topic and preselected encoding for the encoding selector.
 */
using System;
using System.Text;

namespace Editor.Services.Encoding
{
    public class EncodingSelectorOptions
    {
        public string Prompt { get; set; }

        public int HelpTopicId { get; set; }

        public System.Text.Encoding DefaultEncoding
        {
            get => this.defaultEncoding;
            set
            {
                // Null is rejected and the field starts at Encoding.Default, so the preselected
                // encoding is never null.
                if (value is null) throw new ArgumentNullException("value");
                this.defaultEncoding = value;
            }
        }
        private System.Text.Encoding defaultEncoding = System.Text.Encoding.Default;
    }
}
