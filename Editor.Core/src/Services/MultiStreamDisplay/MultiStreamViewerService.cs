using System;
using System.Linq;
using DorririaExtensions.Infrastructure.Services;
using Editor.Common.SyntaxLanguages.NC;
using Editor.ViewModels;
using Editor.ViewModels.MultiStreamDisplay;

namespace Editor.Services.MultiStreamDisplay
{
    /// <summary>
    /// Opens the multi-stream viewer for a configured session.
    /// </summary>
    public interface IMultiStreamViewerService
    {
        void Open(ConfigureViewerSessionViewModel session);
    }

    /// <summary>
    /// Opens each file of the session as an NC stream, marks the streams as aligned with each
    /// other so their sync points line up, and opens the viewer document over them.
    /// </summary>
    internal class MultiStreamViewerService : IMultiStreamViewerService
    {
        private readonly Func<string, NCCodeDocumentViewModel> openStream;
        private readonly IDocumentWorkspaceManager documentManager;

        public MultiStreamViewerService(Func<string, NCCodeDocumentViewModel> openStream, IDocumentWorkspaceManager documentManager)
        {
            this.openStream = openStream;
            this.documentManager = documentManager;
        }

        public void Open(ConfigureViewerSessionViewModel session)
        {
            if (session is null) throw new ArgumentNullException(nameof(session));

            var streams = session.Files.Select(this.openStream).ToList();
            var state = new MultiStreamAlignedSyncPointsState(streams.Select(s => s.SyntaxEditor.Document));
            foreach (var stream in streams)
            {
                if (session.SelectedConfiguration != null)
                {
                    (stream.SyntaxEditor.Document.Language as NCSyntaxLanguage)?.UpdateFromNCConfiguration(session.SelectedConfiguration);
                }
                stream.SyntaxEditor.Document.Properties[MultiStreamAlignedSyncPointsState.MultiStreamAlignedSyncPointsStateEnabledPropertyName] = state;
            }

            foreach (var stream in streams)
            {
                stream.SyntaxEditor.Document.QueueParseRequest();
            }

            this.documentManager.Open(new MultiStreamViewerViewModel(streams));
        }
    }
}
