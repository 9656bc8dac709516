/*
 * Describes NC configuration files with the single extension "ncconfig". It carries no language
 * key, and its default name is "Default.ncconfig".
 */
using Editor.Resources.Strings;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class NCConfigurationStateFileFormat : FileFormatBase
    {
        public NCConfigurationStateFileFormat()
        {
            Name = FileFormatStrings.NCConfigurationFileName;
            Description = FileFormatStrings.NCConfigurationFileDescription;
            Extensions.Add("ncconfig");
            DefaultFilePath = "Default." + Extensions[0];
        }
    }
}
