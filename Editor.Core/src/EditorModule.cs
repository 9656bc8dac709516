/*
 * Wires the editor into its host. Initialize registers file formats, then services, then syntax
 * languages. Options pages and document types follow only when the host offers their registries.
 * Later steps depend on earlier ones: the language manager is built over the formats
 * RegisterFileFormats returns, and the options pages fetch the language manager from the host
 * after RegisterLanguages has put it there. Document view models are created per document by
 * factories that ask the host for services each time they run, and each NC view model gets a
 * multi-stream viewer that builds further NC view models the same way.
 */
using System.Collections.Generic;
using CodeExpert.Shared.Debugger;
using Editor.Common.SyntaxLanguages.MastercamVBScript;
using Editor.Common.SyntaxLanguages.MP;
using Editor.Common.SyntaxLanguages.MPNET;
using Editor.Common.SyntaxLanguages.NC;
using Editor.Common.SyntaxLanguages.NC.Adornments;
using Editor.Common.SyntaxLanguages.NC.Lexer;
using Editor.Common.SyntaxLanguages.NC.Taggers;
using ActiproSoftware.Text.Tagging.Implementation;
using Editor.ImportExport;
using Editor.Models;
using Editor.Options;
using Editor.NCConfiguration;
using Editor.Services;
using Editor.Services.MultiStreamDisplay;
using Editor.ViewModels.MultiStreamDisplay;
using Editor.Views.MultiStreamDisplay.ViewerDocument;
using Editor.ViewModels;
using Editor.Views;
using Editor.Services.BlockNumbering;
using Editor.Services.Encoding;
using Editor.Services.FileCompare;
using DorririaExtensions.ImportExport;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Services;
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
using DorririaExtensions.Infrastructure.Services.FileSystem;
using DorririaExtensions.Infrastructure.Services.Help;
using DorririaExtensions.Infrastructure.Views;
using Prism.Events;

namespace Editor
{
    /// <summary>
    /// The start of the editor module: the host calls Initialize to take the module in. It creates
    /// the file formats with their importers and exporters and the editor's services, and hands
    /// them to the host.
    /// </summary>
    public class EditorModule : IExtensionModule
    {
        /// <summary>
        /// The calls below run in this order. The services and the language manager must be
        /// registered before any page or document factory asks the host for them.
        /// </summary>
        public void Initialize(IExtensionHost host)
        {
            // The formats are created first because RegisterLanguages needs the list returned
            // here.
            var codeFileFormats = RegisterFileFormats(host.GetService<IFileFormatRegistry>());
            RegisterServices(host);
            RegisterLanguages(host, codeFileFormats);

            // The pages and document views are registered only with a host that shows them.
            var pages = host.GetService<IApplicationOptionsPageRegistry>();
            // A null registry means the host shows no options dialog, so no pages are registered.
            if (pages != null)
            {
                RegisterOptionsPages(host, pages);
            }

            var documentTypes = host.GetService<IDocumentTypeRegistry>();
            // RegisterLanguages checks for this same registry to decide whether NC languages get
            // view services, so views and their taggers come and go together.
            if (documentTypes != null)
            {
                RegisterDocumentTypes(host, documentTypes);
            }
        }

        /// <summary>
        /// Each importer and exporter is given the format instance it works on. The method returns
        /// all eleven format objects created here for the language manager. The configuration state
        /// importer and exporter have no format object, so they are not in the result.
        /// </summary>
        private static IEnumerable<CodeFileFormatBase> RegisterFileFormats(IFileFormatRegistry registry)
        {
            var ncFileFormat = new NCFileFormat();
            // Import and export of NC files share one NCFileFormat instance.
            registry.RegisterImporter(new NCFileImporter(ncFileFormat));
            registry.RegisterExporter(new NCFileExporter(ncFileFormat));

            var vbScriptFileFormat = new DorririaVBScriptFileFormat();
            registry.RegisterImporter(new DorririaVBScriptFileImporter(vbScriptFileFormat));
            registry.RegisterExporter(new DorririaVBScriptFileExporter(vbScriptFileFormat));

            // These two take no format, and nothing for them is handed to the language manager.
            registry.RegisterImporter(new NCConfigurationStateFileImporter());
            registry.RegisterExporter(new NCConfigurationStateFileExporter());

            // From here on each format gets an importer only, with no exporter.
            var postFileFormat = new DorririaPostFileFormat();
            var aptFileFormat = new GenericAptFileFormat();
            var heidenhainFileFormat = new HeidenhainFileFormat();
            var logFileFormat = new LogFileFormat();
            var postTextFileFormat = new PostTextFileFormat();
            var transferFileFormat = new TransferFileFormat();
            var visualBasicFileFormat = new VisualBasicFileFormat();
            var xmlFileFormat = new XmlFileFormat();
            var textFileFormat = new TextFileFormat();
            registry.RegisterImporter(new DorririaPostFileImporter(postFileFormat));
            registry.RegisterImporter(new GenericAptFileImporter(aptFileFormat));
            registry.RegisterImporter(new HeidenhainFileImporter(heidenhainFileFormat));
            registry.RegisterImporter(new LogFileImporter(logFileFormat));
            registry.RegisterImporter(new PostTextFileImporter(postTextFileFormat));
            registry.RegisterImporter(new TransferFileImporter(transferFileFormat));
            registry.RegisterImporter(new VisualBasicFileImporter(visualBasicFileFormat));
            registry.RegisterImporter(new XmlFileImporter(xmlFileFormat));
            // The text format takes every extension ("*"), so it goes last.
            registry.RegisterImporter(new TextFileImporter(textFileFormat));

            // The array holds every format built above, NC and VBScript first, then the
            // import-only formats with text last.
            return new CodeFileFormatBase[]
            {
                ncFileFormat, vbScriptFileFormat, postFileFormat, aptFileFormat, heidenhainFileFormat, logFileFormat,
                postTextFileFormat, transferFileFormat, visualBasicFileFormat, xmlFileFormat, textFileFormat,
            };
        }

        /// <summary>
        /// Creates the syntax languages and the language manager that hands them out by key; a post
        /// file is an MP post, a .vbs file a VBScript. Each NC document applies its own
        /// configuration to its language, so each gets its own, with the NC view services where
        /// the host shows views.
        /// </summary>
        private static void RegisterLanguages(IExtensionHost host, IEnumerable<CodeFileFormatBase> codeFileFormats)
        {
            // The manager is built over the formats, so it can map a file's format to a language
            // key.
            var languageManager = new SyntaxLanguageManager(codeFileFormats);
            // The presence of a document type registry is taken to mean the host shows views.
            var showsViews = host.GetService<IDocumentTypeRegistry>() != null;
            var eventAggregator = host.GetService<IEventAggregator>();
            var debuggerManager = host.GetService<DebuggerManager>();
            var intellisenseManager = host.GetService<IntellisenseManager>();

            // A per-document factory runs for each NC document, so each one gets its own language
            // instance, wrapped with the view services only when views exist.
            languageManager.RegisterPerDocument(() => showsViews ? RegisterNCViewServices(new NCSyntaxLanguage()) : new NCSyntaxLanguage(), LanguageKey.NC);
            // One registration can carry several keys. For example, MP, Mill and DorririaPost
            // documents below all get an MPSyntaxLanguage.
            languageManager.Register(() => new PostSyntaxLanguage(eventAggregator, debuggerManager), LanguageKey.MPNET);
            languageManager.Register(() => new MPSyntaxLanguage(intellisenseManager), LanguageKey.MP, LanguageKey.Mill, LanguageKey.DorririaPost);
            languageManager.Register(() => new VBScriptSyntaxLanguage(), LanguageKey.VBScript, LanguageKey.DorririaVBScript);

            // Options pages and document view models fetch this manager from the host later, so
            // the registration must happen before them.
            host.RegisterService<ISyntaxLanguageManager>(languageManager);
        }

        private static void RegisterServices(IExtensionHost host)
        {
            // One document manager is shared by the reload service and the file compare manager.
            var documentManager = host.GetService<IDocumentWorkspaceManager>();

            host.RegisterService<IBlockNumberingManager>(new BlockNumberingManager());

            // The NC configurations in use; the host may replace them from a .ncconfig file.
            var ncConfigurationState = new NCConfigurationState();
            // The state starts with one default configuration, so there is a configuration before
            // any file is loaded.
            ncConfigurationState.Configurations.Add(new Editor.NCConfiguration.NCConfiguration());
            host.RegisterService(ncConfigurationState);

            // The encoding options read their values through the host's application options
            // manager.
            host.RegisterService<IEncodingOptions>(new ApplicationOptionsEncodingOptions(host.GetService<IApplicationOptionsManager>()));

            // One selector instance is registered and also given to the reload service, so both
            // use the same selector.
            var encodingSelector = new EncodingSelector(host.GetService<IModalWindowRunner>(), host.GetService<IHelpBrowser>());
            host.RegisterService<IEncodingSelector>(encodingSelector);
            host.RegisterService<IReloadActiveDocumentWithEncoding>(new ReloadActiveDocumentWithEncoding(documentManager, encodingSelector));
            host.RegisterService<IFileCompareConfigurationManager>(
                new FileCompareConfigurationManager(host.GetService<IFileSystemBrowser>(), host.GetService<IMessageBoxService>(), documentManager));
        }
    
        /// <summary>
        /// The editor's pages of the options dialog; the host hands each page its options model.
        /// </summary>
        private static void RegisterOptionsPages(IExtensionHost host, IApplicationOptionsPageRegistry pages)
        {
            // The language manager is fetched once and captured by the fonts and colors page
            // factories below.
            var languageManager = host.GetService<ISyntaxLanguageManager>();
            // A null last argument leaves the page without a view type. The four fonts and colors
            // pages share FontsAndColorsView, each over its own view model.
            pages.Register("Editor/Default Text", typeof(DefaultText), () => new DefaultTextViewModel(), null);
            pages.Register("Editor/Default Text/Tabs", typeof(DefaultTextTabs), () => new DefaultTextTabsViewModel(), null);
            pages.Register("Editor/Default Text/Fonts and Colors", typeof(DefaultTextFontsAndColors), () => new DefaultTextFontsAndColorsViewModel(languageManager), typeof(FontsAndColorsView));
            pages.Register("Editor/MP/Fonts and Colors", typeof(MPFontsAndColors), () => new MPFontsAndColorsViewModel(languageManager), typeof(FontsAndColorsView));
            pages.Register("Editor/MP.NET/Fonts and Colors", typeof(MPNETFontsAndColors), () => new MPNETFontsAndColorsViewModel(languageManager), typeof(FontsAndColorsView));
            pages.Register("Editor/VBScript/Fonts and Colors", typeof(VBScriptFontsAndColors), () => new VBScriptFontsAndColorsViewModel(languageManager), typeof(FontsAndColorsView));
            // The file system browser is asked for only when this page's view model is created,
            // not at registration.
            pages.Register("Editor/External Application", typeof(ExternalApplicationOptions), () => new ExternalApplicationViewModel(host.GetService<IFileSystemBrowser>()), null);
        }

        /// <summary>
        /// Code documents open in the editor document view over a CodeDocumentViewModel.
        /// </summary>
        private static void RegisterDocumentTypes(IExtensionHost host, IDocumentTypeRegistry documentTypes)
        {
            // Plain and NC code documents get separate view models and views. The factory runs per
            // model and passes it in as ModelObject.
            documentTypes.Register(typeof(CodeDocument), model => CreateCodeDocumentViewModel(host, model), typeof(EditorDocumentView));
            documentTypes.Register(typeof(NCCodeDocument), model => CreateNCCodeDocumentViewModel(host, model), typeof(NCCodeDocumentView));
            // The multi-stream viewer model serves as its own view model, so the factory returns
            // it unchanged.
            documentTypes.Register(typeof(MultiStreamViewerViewModel), viewer => viewer, typeof(MultiStreamViewerDocumentView));
            // The NC contextual tab group is registered on DocumentViewBase itself rather than
            // through the host.
            DocumentViewBase.RegisterContextualTabGroup("NCCodeDocumentContextualTabGroup", () => new NCContextualTabGroupView());
        }

        /// <summary>
        /// What the NC language adds to the editor's views: tool-change glyphs, sync-point
        /// spacers that align the streams of the multi-stream viewer, connection lines and line
        /// highlights.
        /// </summary>
        private static NCSyntaxLanguage RegisterNCViewServices(NCSyntaxLanguage language)
        {
            // The provider and the adornment managers both use the style registry of the same
            // language instance.
            var classificationTypes = new NCClassificationTypeProvider(language.GetHighlightingStyleRegistry());
            var registry = language.GetHighlightingStyleRegistry();

            // Tool-change glyphs are tagged per document, while the sync-point taggers and
            // adornments below are created per text view.
            language.RegisterService(new CodeDocumentTaggerProvider<ToolChangeIndicatorTagger>(document => new ToolChangeIndicatorTagger(document)));
            // The spacer tagger of each view keeps the view's aligned-line mapper up to date.
            language.RegisterService(new TextViewTaggerProvider<SyncPointIntraLineTagger>(view => new SyncPointIntraLineTagger(view)));
            // Each view gets its own intra-line adornment manager.
            language.RegisterService(new DelegatingAdornmentManagerFactory<SyncPointIntraLineAdornmentManager>(view => new SyncPointIntraLineAdornmentManager(view)));
            // The style is looked up in the registry only when a view's manager is created, not at
            // registration.
            language.RegisterService(new DelegatingAdornmentManagerFactory<SyncPointConnectionLineAdornmentManager>(
                view => new SyncPointConnectionLineAdornmentManager(view, registry[classificationTypes.SyncPointConnectionLine])));
            language.RegisterService(new DelegatingAdornmentManagerFactory<SyncPointMultiStreamLineHighlightAdornmentManager>(
                view => new SyncPointMultiStreamLineHighlightAdornmentManager(view, registry[classificationTypes.SyncPointMultiStreamLineHighlight])));
            // The same instance is returned, so the factory can wrap a new language inline.
            return language;
        }

        /// <summary>
        /// Every call builds a new view model and asks the host for all its services again.
        /// </summary>
        private static NCCodeDocumentViewModel CreateNCCodeDocumentViewModel(IExtensionHost host, object model)
        {
            // The order of the arguments must match the constructor's order, which is the same
            // order CreateCodeDocumentViewModel passes the eight services they share.
            var viewModel = new NCCodeDocumentViewModel(
                host.GetService<DebuggerManager>(),
                host.GetService<IMessageBoxService>(),
                host.GetService<IEventAggregator>(),
                host.GetService<IntellisenseManager>(),
                host.GetService<IDocumentWorkspaceManager>(),
                host.GetService<IApplicationOptionsManager>(),
                host.GetService<ISyntaxLanguageManager>(),
                host.GetService<IFileSystemBrowser>(),
                host.GetService<IBlockNumberingManager>(),
                host.GetService<IModalWindowRunner>(),
                host.GetService<NCConfigurationState>())
            {
                ModelObject = model,
            };

            // Each stream of the viewer is an NC file imported as the NC format imports it.
            viewModel.MultiStreamViewer = new MultiStreamViewerService(
                path => CreateNCCodeDocumentViewModel(host, new NCFileImporter(new NCFileFormat()).Import(path, host.GetService<IImportExportOptionProvider>())),
                host.GetService<IDocumentWorkspaceManager>());
            // The view model returned already holds its multi-stream viewer. Each stream the
            // viewer opens goes back through this method, so it gets a viewer of its own.
            return viewModel;
        }

        /// <summary>
        /// The constructor takes the first eight NC services in the same order, without the block
        /// numbering manager, the modal window runner and the NC configuration state.
        /// </summary>
        private static CodeDocumentViewModel CreateCodeDocumentViewModel(IExtensionHost host, object model)
        {
            return new CodeDocumentViewModel(
                host.GetService<DebuggerManager>(),
                host.GetService<IMessageBoxService>(),
                host.GetService<IEventAggregator>(),
                host.GetService<IntellisenseManager>(),
                host.GetService<IDocumentWorkspaceManager>(),
                host.GetService<IApplicationOptionsManager>(),
                host.GetService<ISyntaxLanguageManager>(),
                host.GetService<IFileSystemBrowser>())
            {
                ModelObject = model,
            };
        }
    }
}
