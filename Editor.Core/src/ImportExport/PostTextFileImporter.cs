/*
 * Imports post text files with the base importer's default CodeDocument.
 */
namespace Editor.ImportExport
{
    public class PostTextFileImporter : CodeFileImporterBase
    {
        public PostTextFileImporter(PostTextFileFormat fileFormat)
            : base(fileFormat)
        {
        }
    }
}
