/*
 * Reloads the active document in an encoding the user chooses, for documents that support
 * reloading. The user picks an encoding first, with UTF-8 preselected. The document's reload
 * action is then obtained and the document is closed through the workspace manager. The action
 * runs with the chosen encoding only if the close went through.
 */
using DorririaExtensions.Infrastructure.Services;
using DorririaExtensions.Infrastructure.ViewModels.Document;

namespace Editor.Services.Encoding
{
    internal class ReloadActiveDocumentWithEncoding : IReloadActiveDocumentWithEncoding
    {
        private readonly IDocumentWorkspaceManager documentManager;
        private readonly IEncodingSelector encodingSelector;

        public ReloadActiveDocumentWithEncoding(IDocumentWorkspaceManager documentManager, IEncodingSelector encodingSelector)
        {
            this.documentManager = documentManager;
            this.encodingSelector = encodingSelector;
        }
        
        public bool CanReloadActiveDocument() => documentManager.ActiveDocument is ICanReloadWithEncoding;

        public void ReloadActiveDocument()
        {
            if (documentManager.ActiveDocument is not ICanReloadWithEncoding activeDocument) {
                return;
            }

            var options = new EncodingSelectorOptions
            {
                Prompt = Resources.Strings.EncodingStrings.ReloadActiveDocumentWithEncodingPrompt,
                HelpTopicId = 10740,
                DefaultEncoding = System.Text.Encoding.UTF8
            };
                
            var encoding = encodingSelector.SelectEncoding(options);
            if (encoding is null) {
                // User presses ESC while the encoding selector is showing.
                return;
            }

            // The action is taken while the document is still open, because it runs only after the
            // document has been closed.
            var reloadAction = activeDocument.CreateReloadAction();
            
            // Concerns the user may not close the document/discard the changes.
            if (!documentManager.Close((IDocumentViewModel)activeDocument)) {
                return;
            }

            reloadAction(encoding);
        }
    }
}
