// Stand-in for the host program's extension SDK: file formats, importers, exporters and the host's
// registry of them. Only the members the editor module calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorririaExtensions.Infrastructure;

namespace DorririaExtensions.ImportExport
{
    public interface IFileFormat
    {
        string Name { get; }
        string Description { get; }
        IList<string> Extensions { get; }
        string DefaultFilePath { get; }
    }

    public abstract class FileFormatBase : IFileFormat
    {
        public string Name { get; protected set; }
        public string Description { get; protected set; }
        public IList<string> Extensions { get; } = new List<string>();
        public string DefaultFilePath { get; protected set; }
    }

    public interface IImportExportOptionProvider
    {
        T GetOptions<T>() where T : class;
    }

    public interface IFileImporter
    {
        Type ImportType { get; }
        IFileFormat FileFormat { get; }
        object Import(string filePath, IImportExportOptionProvider optionProvider);
        object Import(Stream inputStream, IImportExportOptionProvider optionProvider);
    }

    public interface IFileExporter
    {
        Type ExportType { get; }
        IFileFormat FileFormat { get; }
        bool Export(object model, string filePath);
        bool Export(object model, Stream outputStream);
    }

    /// <summary>The host's list of the importers and exporters that modules hand in.</summary>
    public interface IFileFormatRegistry
    {
        void RegisterImporter(IFileImporter importer);
        void RegisterExporter(IFileExporter exporter);
    }

    /// <summary>
    /// The host's registry: picks the importer whose format names the file's extension ("*" last),
    /// and the exporter for a model's type.
    /// </summary>
    public class FileFormatRegistry : IFileFormatRegistry
    {
        public List<IFileImporter> Importers { get; } = new List<IFileImporter>();
        public List<IFileExporter> Exporters { get; } = new List<IFileExporter>();

        public void RegisterImporter(IFileImporter importer) => Importers.Add(importer ?? throw new ArgumentNullException(nameof(importer)));

        public void RegisterExporter(IFileExporter exporter) => Exporters.Add(exporter ?? throw new ArgumentNullException(nameof(exporter)));

        public IFileImporter FindImporter(string filePath)
        {
            var extension = Path.GetExtension(filePath).TrimStart('.');
            return Importers.FirstOrDefault(i => i.FileFormat.Extensions.Contains(extension, StringComparer.OrdinalIgnoreCase))
                ?? Importers.FirstOrDefault(i => i.FileFormat.Extensions.Contains("*"));
        }

        public IFileExporter FindExporter(object model) =>
            Exporters.FirstOrDefault(e => e.ExportType == model.GetType())
            ?? Exporters.FirstOrDefault(e => e.ExportType.IsInstanceOfType(model));
    }

    /// <summary>Serves import options from the services registered with the host.</summary>
    public class ImportExportOptionProvider : IImportExportOptionProvider
    {
        private readonly IExtensionHost host;

        public ImportExportOptionProvider(IExtensionHost host) => this.host = host;

        public T GetOptions<T>() where T : class =>
            host.GetService<T>() ?? throw new InvalidOperationException("No options of type " + typeof(T).Name + " are registered.");
    }
}

namespace DorririaExtensions.ImportExport.Serialization
{
    // The module names this namespace but calls nothing in it.
    internal static class SerializationNamespace
    {
    }
}
