/*
 * Describes Heidenhain program files (.h, .hh and .hnc) and maps them to the NC language key. The
 * first extension, "h", gives the default name "document1.h".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class HeidenhainFileFormat : CodeFileFormatBase
    {
        public HeidenhainFileFormat()
            : base(LanguageKey.NC)
        {
            Name = FileFormatStrings.HeidenhainFileName;
            Description = FileFormatStrings.HeidenhainFileDescription;
            Extensions.Add("h");
            Extensions.Add("hh");
            Extensions.Add("hnc");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
