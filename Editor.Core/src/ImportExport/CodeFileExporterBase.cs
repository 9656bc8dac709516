using System;
using System.IO;
using Editor.Models;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    /// <summary>
    /// Base exporter that writes a CodeDocument's text with the document's own encoding. The
    /// writing counterpart of CodeFileImporterBase.
    /// </summary>
    public abstract class CodeFileExporterBase : IFileExporter
    {
        protected CodeFileExporterBase(IFileFormat fileFormat)
        {
            FileFormat = fileFormat;
        }

        public Type ExportType => GetExportType();

        public IFileFormat FileFormat { get; }

        public bool Export(object model, string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            if (!(model is CodeDocument codeDocument))
            {
                throw new ArgumentException("The model is not a CodeDocument.", "model");
            }

            bool result;
            using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                result = Export(model, fileStream);
            }

            // As on import, the written document takes the path and shows as unchanged.
            codeDocument.FilePath = filePath;
            codeDocument.IsModified = false;
            return result;
        }

        public bool Export(object model, Stream outputStream)
        {
            if (!(model is CodeDocument codeDocument))
            {
                throw new ArgumentException("The model is not a CodeDocument.", "model");
            }

            if (outputStream == null)
            {
                throw new ArgumentNullException("outputStream");
            }

            // The writer emits the encoding's preamble, which is empty for a file read without one.
            using (var writer = new StreamWriter(outputStream, codeDocument.Encoding, 1024, true))
            {
                writer.Write(codeDocument.Text);
            }

            return true;
        }

        protected virtual Type GetExportType()
        {
            return typeof(CodeDocument);
        }
    }
}
