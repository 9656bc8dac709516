/*
 * Describes plain text files (.txt, .ini and .nci) with the Text language key. The list also holds
 * "*", and "txt", being first, gives the default name "document1.txt".
 */
using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    public class TextFileFormat : CodeFileFormatBase
    {
        public TextFileFormat()
            : base(LanguageKey.Text)
        {
            Name = FileFormatStrings.TextFileName;
            Description = FileFormatStrings.TextFileDescription;
            Extensions.Add("txt");
            Extensions.Add("ini");
            Extensions.Add("nci");
            Extensions.Add("*");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
