/*
 * Describes .log files and maps them to the Ini language key; the default name is "document1.log".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class LogFileFormat : CodeFileFormatBase
    {
        public LogFileFormat()
            : base(LanguageKey.Ini)
        {
            Name = FileFormatStrings.LogFileName;
            Description = FileFormatStrings.LogFileDescription;
            Extensions.Add("log");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
