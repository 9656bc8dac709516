using System;
using System.IO;
using System.Text;
using Editor.Models;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    /// <summary>
    /// Base importer that reads the whole stream as text into a CodeDocument. Subclasses choose the
    /// document type and how the encoding is picked.
    /// </summary>
    public abstract class CodeFileImporterBase : IFileImporter
    {
        protected CodeFileImporterBase(IFileFormat fileFormat)
        {
            FileFormat = fileFormat;
        }

        public Type ImportType => GetImportType();

        public IFileFormat FileFormat { get; }

        public object Import(string filePath, IImportExportOptionProvider optionProvider)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            if (optionProvider == null)
            {
                throw new ArgumentNullException("optionProvider");
            }

            object importResult;
            // The file is opened read-only with FileShare.Read, so other readers can keep it open.
            // It is closed before the path is stamped on the result.
            using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                importResult = Import(fileStream, optionProvider);
            }

            // FilePath is set only when the result is a CodeDocument. IsModified is cleared after
            // FilePath is assigned, so the opened document shows as unchanged.
            var importedCodeDoc = importResult as CodeDocument;
            if (importedCodeDoc != null)
            {
                importedCodeDoc.FilePath = filePath;
                importedCodeDoc.IsModified = false;
            }
            return importResult;
        }

        public object Import(Stream inputStream, IImportExportOptionProvider optionProvider)
        {
            if (inputStream == null)
            {
                throw new ArgumentNullException("inputStream");
            }

            if (optionProvider == null)
            {
                throw new ArgumentNullException("optionProvider");
            }

            var codeDoc = CreateCodeDocument();
            // The language key is copied only for formats derived from CodeFileFormatBase. Other
            // formats leave the document's own default key.
            var codeFileFormat = FileFormat as CodeFileFormatBase;
            if (codeFileFormat != null)
            {
                codeDoc.LanguageKey = codeFileFormat.LanguageKey;
            }

            // The option provider must supply IEncodingOptions. Its encoding is the default handed
            // to SetTextAndEncoding.
            var encodingOptions = optionProvider.GetOptions<IEncodingOptions>().Encoding;
            SetTextAndEncoding(codeDoc, inputStream, encodingOptions);
            codeDoc.IsModified = false;
            return codeDoc;
        }

        protected static string ReadStreamToEnd(Stream inputStream, Encoding encoding)
        {
            // Disposing the StreamReader also closes inputStream, so the stream cannot be read
            // again after this call.
            using (var textReader = new StreamReader(inputStream, encoding))
            {
                return textReader.ReadToEnd();
            }
        }

        protected virtual CodeDocument CreateCodeDocument()
        {
            return new CodeDocument();
        }

        protected virtual Type GetImportType()
        {
            return typeof(CodeDocument);
        }

        /// <summary>
        /// By default the whole stream is decoded with the option encoding, and the encoding it was
        /// read with is recorded on the document: with a byte-order mark only when the file has one.
        /// </summary>
        protected virtual void SetTextAndEncoding(CodeDocument codeDocument, Stream inputStream, Encoding defaultEncoding)
        {
            // UTF-8 is read without a mark of its own; a mark the file starts with sets the reader's
            // encoding, so the file is written back as it was read.
            using (var textReader = new StreamReader(inputStream, defaultEncoding.CodePage == Encoding.UTF8.CodePage ? new UTF8Encoding(false) : defaultEncoding))
            {
                codeDocument.Text = textReader.ReadToEnd();
                codeDocument.Encoding = textReader.CurrentEncoding;
            }
        }
    }
}
