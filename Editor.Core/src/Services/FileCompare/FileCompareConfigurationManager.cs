/*
 * Fills and checks a two-file comparison setup from the documents open in the workspace.
 * Initialize offers every open document's file paths as choices and takes the active document's
 * first and second paths. It then fills any blank slot from the open paths, preferring for the
 * second a file with the first file's extension. The two select methods let the user browse for a
 * file, and Validate shows a message when either path is blank.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using ActiproSoftware.Windows.Extensions;
using Editor.Resources.Strings;
using DorririaExtensions.Infrastructure.Services;
using DorririaExtensions.Infrastructure.Services.DocumentManagement;
using DorririaExtensions.Infrastructure.Services.FileSystem;

namespace Editor.Services.FileCompare
{
    internal partial class FileCompareConfigurationManager : IFileCompareConfigurationManager
    {
        private readonly IFileSystemBrowser fileSystemBrowser;
        private readonly IMessageBoxService messageBox;
        private readonly IDocumentWorkspaceManager documentManager;
        
        public FileCompareConfigurationManager(IFileSystemBrowser fileSystemBrowser, IMessageBoxService messageBox, IDocumentWorkspaceManager documentManager)
        {
            this.fileSystemBrowser = fileSystemBrowser;
            this.messageBox = messageBox;
            this.documentManager = documentManager;
        }
        
        private void SelectFile(FileCompareConfiguration configuration, Action<FileCompareConfiguration, string> filePathSetter)
        {
            // A null result means the dialog was cancelled and the configuration stays untouched.
            // Only the first chosen file is used, and it is added to the choices so the list
            // includes it.
            var fileBrowseResult = fileSystemBrowser.BrowseFileOpen(new BrowseFileOpenOptions { Filters = { FileFilters.All } });
            if (fileBrowseResult is not null) {
                string filePath = fileBrowseResult.Files[0];
                filePathSetter(configuration, filePath);
                configuration.SelectableFiles.Add(filePath);
            }
        }
        
        public void Initialize(FileCompareConfiguration configuration)
        {
            if (configuration is null) throw new ArgumentNullException("configuration");

            var contents = GetFilePathsFromContents(documentManager.OpenDocuments.SelectMany(d => d.Contents));
            configuration.SelectableFiles.AddRange(contents);
            
            // Paths from the active document override values already set, while the blank checks
            // below keep any value that is set.
            if (documentManager.ActiveDocument is { } activeDocument) {
                var activeContents = GetFilePathsFromContents(activeDocument.Contents);

                var firstFile = activeContents.FirstOrDefault();
                if (firstFile is not null) {
                    configuration.FirstFile = firstFile;
                }
                
                var secondFile = activeContents.Skip(1).FirstOrDefault();
                if (secondFile is not null) {
                    configuration.SecondFile = secondFile;
                }
            }
            
            if (String.IsNullOrWhiteSpace(configuration.FirstFile)) {
                configuration.FirstFile = contents.FirstOrDefault();
            }
            
            // With open paths a.nc, b.txt and c.NC and a first file of a.nc, the second becomes
            // c.NC because extensions compare case-insensitively. With no extension match, it
            // becomes b.txt.
            if (String.IsNullOrWhiteSpace(configuration.SecondFile) && !String.IsNullOrWhiteSpace(configuration.FirstFile)) {
                // Excluding the first file keeps both slots from naming the same path.
                contents = contents
                    .Where(f => f != configuration.FirstFile)
                    .ToList();

                string? firstFileExtension = Path.GetExtension(configuration.FirstFile);
                if (!String.IsNullOrWhiteSpace(firstFileExtension)) {
                    configuration.SecondFile = contents
                        .FirstOrDefault(f => String.Equals(firstFileExtension, Path.GetExtension(f), StringComparison.OrdinalIgnoreCase));
                }
                
                // Falls back to the first remaining path when the extension search set nothing.
                if (configuration.SecondFile is null) {
                    configuration.SecondFile = contents.FirstOrDefault();
                }
            }
        }

        public void SelectFirstFile(FileCompareConfiguration configuration)
        {
            if (configuration is null) throw new ArgumentNullException("configuration");
            
            SelectFile(configuration, (cfg, file) => cfg.FirstFile = file);
        }

        public void SelectSecondFile(FileCompareConfiguration configuration)
        {
            if (configuration is null) throw new ArgumentNullException("configuration");
            
            SelectFile(configuration, (cfg, file) => cfg.SecondFile = file);
        }
        
        public bool Validate(FileCompareConfiguration configuration)
        {
            if (configuration is null) throw new ArgumentNullException("configuration");
            
            // Each flag is true when its path is blank, and either one stops the comparison with
            // an error message.
            var firstFileSpecified = String.IsNullOrWhiteSpace(configuration.FirstFile);
            var secondFileSpecified = String.IsNullOrWhiteSpace(configuration.SecondFile);
            
            if (firstFileSpecified || secondFileSpecified) {
                messageBox.Show(FileCompareStrings.TwoFilesMustBeSelected, FileCompareStrings.FileCompareCaption, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            
            return true;
        }
    }
}
