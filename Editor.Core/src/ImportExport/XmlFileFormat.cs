/*
 * Describes .xml and .resx files and maps both to the PostText language key; the first extension
 * gives the default name "document1.xml".
 */
using Editor.Models;
using Editor.Resources.Strings;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class XmlFileFormat : CodeFileFormatBase
    {
        public XmlFileFormat()
            : base(LanguageKey.PostText)
        {
            Name = FileFormatStrings.XmlFileName;
            Description = FileFormatStrings.XmlFileDescription;
            Extensions.Add("xml");
            Extensions.Add("resx");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
