using Editor.Models;
using Editor.Resources.Strings;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    /// <summary>
    /// VB sources use the Vb language, unlike .vbs, which maps to DorririaVBScript. The default
    /// name is "document1.vb".
    /// </summary>
    public class VisualBasicFileFormat : CodeFileFormatBase
    {
        public VisualBasicFileFormat()
            : base(LanguageKey.Vb)
        {
            Name = FileFormatStrings.MicrosoftVBFileName;
            Description = FileFormatStrings.MicrosoftVBFileDescription;
            Extensions.Add("vb");
            Extensions.Add("cls");
            Extensions.Add("bas");
            Extensions.Add("frm");
            Extensions.Add("vdp");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
