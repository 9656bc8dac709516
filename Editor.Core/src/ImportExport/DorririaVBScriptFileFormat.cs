using Editor.Models;
using Editor.Resources.Strings;

namespace Editor.ImportExport
{
    /// <summary>
    /// .vbs files get the DorririaVBScript language rather than Vb. The default name is
    /// "document1.vbs".
    /// </summary>
    public class DorririaVBScriptFileFormat : CodeFileFormatBase
    {
        public DorririaVBScriptFileFormat()
            : base(LanguageKey.DorririaVBScript)
        {
            Name = FileFormatStrings.DorririaVBScriptFileName;
            Description = FileFormatStrings.DorririaVBScriptFileDescription;
            Extensions.Add("vbs");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
