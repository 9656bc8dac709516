using Editor.Models;
using Editor.Resources.Strings;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    /// <summary>
    /// Post files use the DorririaPost language. "pst" stays first because it forms the default
    /// name "document1.pst".
    /// </summary>
    public class DorririaPostFileFormat : CodeFileFormatBase
    {
        public DorririaPostFileFormat()
            : base(LanguageKey.DorririaPost)
        {
            Name = FileFormatStrings.PostFileName;
            Description = FileFormatStrings.PostFileDescription;
            Extensions.Add("pst");
            Extensions.Add("set");
            Extensions.Add("psm");
            Extensions.Add("mcpost");
            Extensions.Add("mcdpost");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
