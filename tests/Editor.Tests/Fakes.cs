/*
 * Builds the extension host the tests run against and supplies small doubles for the document
 * workspace. Host.Start registers the file-format registry, options, the given workspace manager,
 * an event aggregator and the debugger and IntelliSense managers, then initializes EditorModule on
 * that host. The tests read every other service they use back through GetService. FakeWorkspace
 * counts closes, and FakeDocument exposes one CodeDocument per file path as its contents.
 */
using System.Collections.Generic;
using System.Linq;
using DorririaExtensions.ImportExport;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Services;
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
using DorririaExtensions.Infrastructure.Services.DocumentManagement;
using DorririaExtensions.Infrastructure.ViewModels.Document;
using Editor;
using Editor.Models;

namespace Editor.Tests
{
    internal static class Host
    {
        /// <summary>A host with the module taken in, as the program starts it.</summary>
        public static ExtensionHost Start(IDocumentWorkspaceManager documents = null)
        {
            var host = new ExtensionHost();
            host.RegisterService<IFileFormatRegistry>(new FileFormatRegistry());
            host.RegisterService<IApplicationOptionsManager>(new ApplicationOptionsManager());
            // Tests that pass no workspace hand null to this call.
            host.RegisterService(documents);
            host.RegisterService<Prism.Events.IEventAggregator>(new Prism.Events.EventAggregator());
            host.RegisterService(new CodeExpert.Shared.Debugger.DebuggerManager());
            host.RegisterService(new CodeExpert.Shared.Debugger.IntellisenseManager());
            // Runs after every registration above, so the module initializes with those services
            // already on the host.
            new EditorModule().Initialize(host);
            return host;
        }

        /// <summary>
        /// The cast throws if the registry on the host is not a FileFormatRegistry, for instance
        /// after a test replaces it.
        /// </summary>
        public static FileFormatRegistry Formats(this ExtensionHost host) => (FileFormatRegistry)host.GetService<IFileFormatRegistry>();
    }

    internal class FakeDocument : IDocumentViewModel, IDocumentContent
    {
        /// <summary>
        /// Each path becomes a nested FakeDocument whose Content is a CodeDocument with that
        /// FilePath; the outer instance keeps a null Content, and the nested ones, made by the
        /// private constructor, have null Contents.
        /// </summary>
        public FakeDocument(params string[] files) =>
            Contents = files.Select(f => new FakeDocument { Content = new CodeDocument { FilePath = f } }).ToList();

        private FakeDocument() { }

        public IEnumerable<IDocumentContent> Contents { get; }
        public object Content { get; private set; }
        public void ClearIsModified() { }
    }

    internal class FakeWorkspace : IDocumentWorkspaceManager
    {
        public IDocumentViewModel ActiveDocument { get; set; }
        public IEnumerable<IDocumentViewModel> OpenDocuments { get; set; } = new List<IDocumentViewModel>();
        public int Closed { get; private set; }

        /// <summary>
        /// Always reports success and only counts the call, so tests read Closed to see how many
        /// documents were closed.
        /// </summary>
        public bool Close(IDocumentViewModel document)
        {
            Closed++;
            return true;
        }

        /// <summary>
        /// Any code path that tries to open a document makes the test fail with
        /// NotSupportedException.
        /// </summary>
        public void Open(object documentViewModel) => throw new System.NotSupportedException();
    }
}
