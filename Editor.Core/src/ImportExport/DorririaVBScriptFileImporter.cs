/*
 * Importer for .vbs files. The base class reads the text and encoding, while these overrides make
 * each document a DorririaVBScriptCodeDocument and report that type.
 */
using System;
using Editor.Models;

namespace Editor.ImportExport
{
    /// <summary>
    /// Produces DorririaVBScriptCodeDocument, the same type DorririaVBScriptFileExporter declares
    /// for export.
    /// </summary>
    public class DorririaVBScriptFileImporter : CodeFileImporterBase
    {
        public DorririaVBScriptFileImporter(DorririaVBScriptFileFormat fileFormat)
            : base(fileFormat)
        {
        }

        /// <summary>
        /// After creation, the base import sets the DorririaVBScript language key taken from the
        /// format.
        /// </summary>
        protected override CodeDocument CreateCodeDocument()
        {
            return new DorririaVBScriptCodeDocument();
        }

        protected override Type GetImportType()
        {
            return typeof (DorririaVBScriptCodeDocument);
        }
    }
}
