using System.Collections.Generic;
using System.Linq;
using Editor.Models;
using DorririaExtensions.Infrastructure.Services.DocumentManagement;

namespace Editor.Services.FileCompare
{
    internal partial class FileCompareConfigurationManager
    {
        /// <summary>
        /// The paths of the files that the contents show, in order; contents that show no saved
        /// file give none.
        /// </summary>
        private static List<string> GetFilePathsFromContents(IEnumerable<IDocumentContent> contents)
        {
            return contents
                .Select(c => c.Content)
                .OfType<CodeDocument>()
                .Select(d => d.FilePath)
                .Where(p => !string.IsNullOrWhiteSpace(p))
                .ToList();
        }
    }
}
