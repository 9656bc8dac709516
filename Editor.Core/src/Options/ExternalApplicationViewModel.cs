/*
 * Lets an option page choose the external application. A command opens a single-file dialog
 * filtered to executables and stores the chosen path unless nothing comes back. The path lives on
 * the underlying ExternalApplicationOptions model. This view model reads and writes it there and
 * raises its own change notification, because that model has none.
 */
using System;
using System.Windows.Input;

using ActiproSoftware.Windows.Controls.DataGrid.Editors;
using ActiproSoftware.Windows.Controls.Editors;
using ActiproSoftware.Windows.Controls.Ribbon.Controls;

using Editor;
using Editor.ImportExport;

using DorririaExtensions.Infrastructure.Commands;
using DorririaExtensions.Infrastructure.Services.Environment;
using DorririaExtensions.Infrastructure.Services.FileSystem;
using DorririaExtensions.ImportExport;

namespace Editor.Options
{
    public class ExternalApplicationViewModel : EditorOptionsViewModel
    {
        #region Constructors

        public ExternalApplicationViewModel(IFileSystemBrowser fileSystemBrowser)
            : base()
        {
            FileSystemBrowser = fileSystemBrowser;

            this.ExternalApplicationCommand = new DelegateCommand(OnExternalApplicationCommand);
        }

        #endregion

        #region Commands

        public ICommand ExternalApplicationCommand { get; }

        #endregion Commands

        #region Properties

        public string ExternalApplication
        {
            get { return this.ExternalApplicationOptions.ExternalApplication; }
            set
            {
                if (this.ExternalApplicationOptions.ExternalApplication != value)
                {
                    this.ExternalApplicationOptions.ExternalApplication = value;
                    this.RaisePropertyChanged(nameof(this.ExternalApplication));
                }
            }
        }

        /// <summary>
        /// Yields null when the model object is of another type, so ExternalApplication needs the
        /// model set to an ExternalApplicationOptions before it is read or written.
        /// </summary>
        protected ExternalApplicationOptions ExternalApplicationOptions => this.ModelObject as ExternalApplicationOptions;

        protected IFileSystemBrowser FileSystemBrowser { get; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Returns the first selected file, or an empty string when the browser returns a null
        /// result.
        /// </summary>
        private string SelectedFile(IFileFormat fileformat, string initialDirectory = "")
        {
            FileFilter filter = new FileFilter(fileformat.Description, fileformat.Extensions);

            BrowseFileOpenOptions options = new BrowseFileOpenOptions();
            options.Filters.Add(filter);
            options.AllowMultiple = false;
            options.InitialDirectory = initialDirectory;

            BrowseFileOpenResult result = FileSystemBrowser.BrowseFileOpen(options);

            if (result == null)
            {
                return String.Empty;
            }

            return result.Files[0];
        }

        private void OnExternalApplicationCommand()
        {
            string selected=SelectedFile(new ExeFileFormat());
            // An empty result leaves the previously stored path in place instead of clearing it.
            if (!string.IsNullOrEmpty(selected))
            {
                ExternalApplication=selected;
            }
        }
        #endregion Methods
    }
}
