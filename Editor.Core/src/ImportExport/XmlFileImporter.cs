/*
 * Imports XML files with the base importer's default CodeDocument.
 */
namespace Editor.ImportExport
{
    public class XmlFileImporter : CodeFileImporterBase
    {
        public XmlFileImporter(XmlFileFormat fileFormat)
            : base(fileFormat)
        {
        }
    }
}
