using Editor.Common.SyntaxLanguages.NC;
using Editor.ImportExport;
using Editor.Services.BlockNumbering;
using Editor.Services.Encoding;
using Editor.Services.FileCompare;
using DorririaExtensions.ImportExport;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Services;
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
using DorririaExtensions.Infrastructure.Services.FileSystem;
using DorririaExtensions.Infrastructure.Services.Help;

namespace Editor
{
    /// <summary>
    /// The start of the editor module: the host calls Initialize to take the module in. It creates
    /// the file formats with their importers and exporters and the editor's services, and hands
    /// them to the host.
    /// </summary>
    public class EditorModule : IExtensionModule
    {
        public void Initialize(IExtensionHost host)
        {
            RegisterFileFormats(host.GetService<IFileFormatRegistry>());
            RegisterServices(host);
        }

        private static void RegisterFileFormats(IFileFormatRegistry registry)
        {
            var ncFileFormat = new NCFileFormat();
            registry.RegisterImporter(new NCFileImporter(ncFileFormat));
            registry.RegisterExporter(new NCFileExporter(ncFileFormat));

            var vbScriptFileFormat = new DorririaVBScriptFileFormat();
            registry.RegisterImporter(new DorririaVBScriptFileImporter(vbScriptFileFormat));
            registry.RegisterExporter(new DorririaVBScriptFileExporter(vbScriptFileFormat));

            registry.RegisterImporter(new NCConfigurationStateFileImporter());
            registry.RegisterExporter(new NCConfigurationStateFileExporter());

            registry.RegisterImporter(new DorririaPostFileImporter(new DorririaPostFileFormat()));
            registry.RegisterImporter(new GenericAptFileImporter(new GenericAptFileFormat()));
            registry.RegisterImporter(new HeidenhainFileImporter(new HeidenhainFileFormat()));
            registry.RegisterImporter(new LogFileImporter(new LogFileFormat()));
            registry.RegisterImporter(new PostTextFileImporter(new PostTextFileFormat()));
            registry.RegisterImporter(new TransferFileImporter(new TransferFileFormat()));
            registry.RegisterImporter(new VisualBasicFileImporter(new VisualBasicFileFormat()));
            registry.RegisterImporter(new XmlFileImporter(new XmlFileFormat()));
            // The text format takes every extension ("*"), so it goes last.
            registry.RegisterImporter(new TextFileImporter(new TextFileFormat()));
        }

        private static void RegisterServices(IExtensionHost host)
        {
            var documentManager = host.GetService<IDocumentWorkspaceManager>();

            host.RegisterService<IBlockNumberingManager>(new BlockNumberingManager());
            host.RegisterService(new NCSyntaxLanguage());

            host.RegisterService<IEncodingOptions>(new ApplicationOptionsEncodingOptions(host.GetService<IApplicationOptionsManager>()));

            var encodingSelector = new EncodingSelector(host.GetService<IModalWindowRunner>(), host.GetService<IHelpBrowser>());
            host.RegisterService<IEncodingSelector>(encodingSelector);
            host.RegisterService<IReloadActiveDocumentWithEncoding>(new ReloadActiveDocumentWithEncoding(documentManager, encodingSelector));
            host.RegisterService<IFileCompareConfigurationManager>(
                new FileCompareConfigurationManager(host.GetService<IFileSystemBrowser>(), host.GetService<IMessageBoxService>(), documentManager));
        }
    }
}
