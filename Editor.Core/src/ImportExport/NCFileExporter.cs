/*
 * Exporter for NC documents; it keeps the base behaviour and only reports NCCodeDocument as its
 * export type.
 */
using System;
using Editor.Models;
using DorririaExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class NCFileExporter : CodeFileExporterBase
    {
        public NCFileExporter(IFileFormat format)
            : base(format)
        {
        }

        protected override Type GetExportType()
        {
            return typeof (NCCodeDocument);
        }
    }
}
