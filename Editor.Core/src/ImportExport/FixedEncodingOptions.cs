/*
 * Encoding options that always return the single encoding given at construction; a null encoding
 * throws immediately.
 */
using System;
using System.Text;

namespace Editor.ImportExport
{
    public class FixedEncodingOptions : IEncodingOptions
    {
        public FixedEncodingOptions(Encoding encoding)
        {
            if (encoding == null)
            {
                throw new ArgumentNullException("encoding");
            }

            Encoding = encoding;
        }

        public Encoding Encoding { get; }
    }
}
