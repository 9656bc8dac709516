/*
 * Imports VB source files with the base importer's default CodeDocument.
 */
namespace Editor.ImportExport
{
    public class VisualBasicFileImporter : CodeFileImporterBase
    {
        public VisualBasicFileImporter(VisualBasicFileFormat fileFormat)
            : base(fileFormat)
        {
        }
    }
}
