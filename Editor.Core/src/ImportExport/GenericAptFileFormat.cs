/*
 * Describes generic APT files (.apt and .apt2) and maps them to the NC language key. Because "apt"
 * is first in the list, the default name is "document1.apt".
 */
using Editor.Models;
using Editor.Resources.Strings;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class GenericAptFileFormat : CodeFileFormatBase
    {
        public GenericAptFileFormat()
            : base(LanguageKey.NC)
        {
            Name = FileFormatStrings.GenericAPTFileName;
            Description = FileFormatStrings.GenericAPTFileDescription;
            Extensions.Add("apt");
            Extensions.Add("apt2");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
