/*
 * Collects what a multi-stream viewer session needs: an NC configuration, preset to the first in
 * the shared state's list, and a list of file paths. The browse command and the open-documents
 * command feed paths through AddFile, which drops blank paths and paths already listed. Each
 * command can run only while what it needs is there: its service for the two add commands, a
 * selected path for removal.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Commands;
using DorririaExtensions.Infrastructure.Services;
using DorririaExtensions.Infrastructure.Services.FileSystem;
using Editor.Models;
using Editor.NCConfiguration;
using NcConfig = Editor.NCConfiguration.NCConfiguration;

namespace Editor.ViewModels.MultiStreamDisplay
{
    /// <summary>
    /// Sets up a multi-stream viewer session: the NC configuration and the files to show side by
    /// side, each file once.
    /// </summary>
    public class ConfigureViewerSessionViewModel : NotifyPropertyChangedBase
    {
        private readonly IFileSystemBrowser fileSystemBrowser;
        private readonly IDocumentWorkspaceManager documentManager;
        private NcConfig selectedConfiguration;

        public ConfigureViewerSessionViewModel(NCConfigurationState state, IFileSystemBrowser fileSystemBrowser, IDocumentWorkspaceManager documentManager)
        {
            this.fileSystemBrowser = fileSystemBrowser;
            this.documentManager = documentManager;
            Configurations = state.Configurations;
            this.selectedConfiguration = Configurations.FirstOrDefault();
            // Either service may be null; the can-execute checks keep a command from running
            // without the service it calls.
            BrowseForFilesCommand = new DelegateCommand(BrowseForFiles, () => this.fileSystemBrowser != null);
            SelectOpenedFilesCommand = new DelegateCommand(SelectOpenedFiles, () => this.documentManager != null);
            // Removes the one selected path, so it can run only while a path is selected.
            RemoveSelectedFilesCommand = new DelegateCommand(() => Files.Remove(SelectedFile), () => SelectedFile != null);
        }

        public ObservableCollection<NcConfig> Configurations { get; }

        public NcConfig SelectedConfiguration
        {
            get => this.selectedConfiguration;
            set { this.selectedConfiguration = value; RaisePropertyChanged(); }
        }

        public ObservableCollection<string> Files { get; } = new ObservableCollection<string>();

        public string SelectedFile { get; set; }

        public ICommand BrowseForFilesCommand { get; }
        public ICommand SelectOpenedFilesCommand { get; }
        public ICommand RemoveSelectedFilesCommand { get; }

        public void AddFile(string path)
        {
            // Duplicates are found by exact, case-sensitive string comparison; null, empty and
            // whitespace-only paths are skipped.
            if (!string.IsNullOrWhiteSpace(path) && !Files.Contains(path))
            {
                Files.Add(path);
            }
        }

        private void BrowseForFiles()
        {
            var options = new BrowseFileOpenOptions { AllowMultiple = true };
            options.Filters.Add(FileFilters.All);
            // A null result, or a result with no file list, adds nothing.
            var result = this.fileSystemBrowser.BrowseFileOpen(options);
            foreach (var file in result?.Files ?? Enumerable.Empty<string>())
            {
                AddFile(file);
            }
        }

        private void SelectOpenedFiles()
        {
            // Flattens the contents of every open document and keeps only NC code documents, so
            // other content is ignored; each FilePath goes through AddFile, which drops a document
            // with no path.
            foreach (var document in this.documentManager.OpenDocuments.SelectMany(d => d.Contents).Select(c => c.Content).OfType<NCCodeDocument>())
            {
                AddFile(document.FilePath);
            }
        }
    }
}
