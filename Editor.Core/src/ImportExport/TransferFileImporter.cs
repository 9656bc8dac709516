/*
 * Imports transfer files with the base importer's default CodeDocument.
 */
namespace Editor.ImportExport
{
    public class TransferFileImporter : CodeFileImporterBase
    {
        public TransferFileImporter(TransferFileFormat fileFormat)
            : base(fileFormat)
        {
        }
    }
}
