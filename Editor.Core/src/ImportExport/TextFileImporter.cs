/*
 * Imports text files with the base importer's default CodeDocument.
 */
namespace Editor.ImportExport
{
    public class TextFileImporter : CodeFileImporterBase
    {
        public TextFileImporter(TextFileFormat fileFormat)
            : base(fileFormat)
        {
        }
    }
}
