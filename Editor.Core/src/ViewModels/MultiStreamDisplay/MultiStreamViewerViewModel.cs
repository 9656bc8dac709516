using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Commands;

namespace Editor.ViewModels.MultiStreamDisplay
{
    /// <summary>
    /// The multi-stream viewer document: NC streams side by side, sync points aligned, one
    /// scroll bar for all, and the stream last focused as the active one.
    /// </summary>
    public class MultiStreamViewerViewModel : NotifyPropertyChangedBase
    {
        private NCCodeDocumentViewModel activeStream;

        public MultiStreamViewerViewModel(IEnumerable<NCCodeDocumentViewModel> codeStreams)
        {
            CodeStreams = new ReadOnlyCollection<NCCodeDocumentViewModel>(codeStreams.ToList());
            SyntaxEditors = CodeStreams.Select(s => s.SyntaxEditor).ToList();
            this.activeStream = CodeStreams.FirstOrDefault();
            StreamFocusedCommand = new DelegateCommand<NCCodeDocumentViewModel>(stream => ActiveStream = stream);
        }

        public ReadOnlyCollection<NCCodeDocumentViewModel> CodeStreams { get; }

        public IReadOnlyCollection<SyntaxEditor> SyntaxEditors { get; }

        public NCCodeDocumentViewModel ActiveStream
        {
            get => this.activeStream;
            set { this.activeStream = value; RaisePropertyChanged(); }
        }

        public ICommand StreamFocusedCommand { get; }
    }
}
