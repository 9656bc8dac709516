/*
 * Describes .posttext files and maps them to the PostText language key. Its importer uses the base
 * CodeDocument, and the default name is "document1.posttext".
 */
using Editor.Models;
using Editor.Resources.Strings;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class PostTextFileFormat : CodeFileFormatBase
    {
        public PostTextFileFormat()
            : base(LanguageKey.PostText)
        {
            Name = FileFormatStrings.PostTextFileName;
            Description = FileFormatStrings.PostTextFileDescription;
            Extensions.Add("posttext");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
