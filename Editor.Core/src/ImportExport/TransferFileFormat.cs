/*
 * Describes .transfer files. Like .posttext and .xml files, they map to the PostText language key,
 * and the default name is "document1.transfer".
 */
using Editor.Models;
using Editor.Resources.Strings;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class TransferFileFormat : CodeFileFormatBase
    {
        public TransferFileFormat()
            : base(LanguageKey.PostText)
        {
            Name = FileFormatStrings.TransferFileName;
            Description = FileFormatStrings.TransferFileDescription;
            Extensions.Add("transfer");
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
