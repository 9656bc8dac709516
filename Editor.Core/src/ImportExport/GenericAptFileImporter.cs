/*
 * Imports APT files as NCCodeDocument. The base class reads the text and encoding and stamps the
 * NC language key taken from GenericAptFileFormat.
 */
using System;
using Editor.Models;

namespace Editor.ImportExport
{
    public class GenericAptFileImporter : CodeFileImporterBase
    {
        public GenericAptFileImporter(GenericAptFileFormat fileFormat)
            : base(fileFormat)
        {
        }

        protected override CodeDocument CreateCodeDocument()
        {
            return new NCCodeDocument();
        }

        protected override Type GetImportType()
        {
            return typeof (NCCodeDocument);
        }
    }
}
