/*
 * Reads post files using an encoding chosen from a version tag on the first line. Files tagged
 * above version 21 are read as UTF-8, and all others use the encoding from the options. The input
 * is buffered in memory so it can be read twice.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Editor.Models;

namespace Editor.ImportExport
{
    public class DorririaPostFileImporter : CodeFileImporterBase
    {
        public DorririaPostFileImporter(DorririaPostFileFormat fileFormat)
            : base(fileFormat)
        {
        }

        protected override void SetTextAndEncoding(CodeDocument codeDocument, Stream inputStream, Encoding defaultEncoding)
        {
            using (var inMemoryStream = new MemoryStream())
            {
                // Copying to memory lets the first line be read and the data then rewound, even
                // when the input stream cannot seek.
                inputStream.CopyTo(inMemoryStream);
                inMemoryStream.Position = 0;

                var utf8Encoding = new UTF8Encoding();
                string firstLine;
                // leaveOpen is true so that disposing this reader does not close the memory stream
                // that is read again below.
                using (var tempSR = new StreamReader(inMemoryStream, utf8Encoding, false, 1024, true))
                {
                    firstLine = tempSR.ReadLine();
                }

                // An empty stream gives no first line; the document then gets the default encoding
                // and empty text.
                if (firstLine == null)
                {
                    codeDocument.Encoding = defaultEncoding;
                    codeDocument.Text = string.Empty;
                    return;
                }

                var postVersion = 0;
                const string regexPattern = @"\[POST_VERSION\] #DO NOT MOVE OR ALTER THIS LINE# V(\d+)";
                var match = Regex.Match(firstLine, regexPattern);
                if (match.Success)
                {
                    // For example, "V22" parses to 22 and selects UTF-8, while "V21" keeps the
                    // default encoding. A missing tag, or a number too large for int, leaves the
                    // value at 0, which also keeps the default.
                    int.TryParse(match.Groups[1].Value, out postVersion);
                }

                inMemoryStream.Position = 0;
                codeDocument.Encoding = postVersion > 21
                                            ? utf8Encoding
                                            : defaultEncoding;
                codeDocument.Text = ReadStreamToEnd(inMemoryStream, codeDocument.Encoding);
            }
        }
    }
}
