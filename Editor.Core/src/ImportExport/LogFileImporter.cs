/*
 * Imports log files with the base importer's default CodeDocument and text reading.
 */
namespace Editor.ImportExport
{
    public class LogFileImporter : CodeFileImporterBase
    {
        public LogFileImporter(LogFileFormat fileFormat)
            : base(fileFormat)
        {
        }
    }
}
