/*
 * Describes executable files with a fixed, unlocalised name and description, and an empty default
 * file path.
 */
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class ExeFileFormat : FileFormatBase
    {
        public ExeFileFormat()
        {
            Name = "Program File";
            Description = "Application";
            Extensions.Add("exe");
            DefaultFilePath = string.Empty;
        }
    }
}
