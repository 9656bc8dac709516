/*
 * Describes NC program files under ten extensions, all mapped to the NC language key. The default
 * name comes from the first entry, "nc", giving "document1.nc", so reordering the list changes
 * that name.
 */
using Editor.Models;
using Editor.Resources.Strings;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class NCFileFormat : CodeFileFormatBase
    {
        public NCFileFormat()
            : base(LanguageKey.NC)
        {
            Name = FileFormatStrings.NCFileName;
            Description = FileFormatStrings.NCFileDescription;
            Extensions.Add("nc");
            Extensions.Add("ncf");
            Extensions.Add("ncl");
            Extensions.Add("iso");
            Extensions.Add("anc");
            Extensions.Add("eia");
            Extensions.Add("zennomex");
            Extensions.Add("min");
            Extensions.Add("mpf");
            Extensions.Add("spf");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
