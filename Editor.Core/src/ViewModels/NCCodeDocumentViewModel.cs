/*
 * Extends the code document with NC commands for the contextual tab group named in the
 * constructor. Block numbering goes through the injected manager with the current configuration.
 * Go to, the configuration editor and the multi-stream setup open modal windows through the
 * runner. Find extents and sync-point moves read the NC parse data of the document's last parse.
 * The configuration is worked out again from the file extension on every read, so a changed path
 * or an applied edit of the configurations takes effect on the next command.
 */
namespace Editor.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.IO;
  using System.Linq;
  using System.Text.RegularExpressions;
  using System.Windows.Input;
  using ActiproSoftware.Text;
  using CodeExpert.Shared.Debugger;
  using DorririaExtensions.Infrastructure.Commands;
  using DorririaExtensions.Infrastructure.Services;
  using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
  using DorririaExtensions.Infrastructure.Services.FileSystem;
  using Editor.Common.SyntaxLanguages.NC;
  using Editor.Common.SyntaxLanguages.NC.Parser;
  using Editor.FindExtents;
  using Editor.NCConfiguration;
  using Editor.Services;
  using Editor.Services.BlockNumbering;
  using Editor.Services.MultiStreamDisplay;
  using Editor.ViewModels.GoToNavigation;
  using Editor.ViewModels.MultiStreamDisplay;
  using Editor.ViewModels.NCConfigurationManagement;
  using Editor.Views.GoToNavigation;
  using Editor.Views.MultiStreamDisplay.ConfigureViewer;
  using Editor.Views.NCConfigurationManagement.ConfigurationEditor;
  using Prism.Events;
  using NcConfig = Editor.NCConfiguration.NCConfiguration;

  /// <summary>
  /// A code document of an NC program, with the NC commands of its contextual ribbon tab: block
  /// numbers, go to, find extents, the NC configurations, the multi-stream viewer and moving
  /// between sync points. The configuration in use is the first whose file extensions name the
  /// document's, else the first one.
  /// </summary>
  public class NCCodeDocumentViewModel : CodeDocumentViewModel
  {
    private readonly IBlockNumberingManager blockNumberingManager;
    private readonly IModalWindowRunner modalWindowRunner;
    private bool isVisible = true;

    public NCCodeDocumentViewModel(DebuggerManager debuggerManager, IMessageBoxService messageBoxService, IEventAggregator eventAggregator, IntellisenseManager intellisenseManager, IDocumentWorkspaceManager documentWorkspaceManager, IApplicationOptionsManager applicationOptionsManager, ISyntaxLanguageManager languageManager, IFileSystemBrowser fileSystemBrowser, IBlockNumberingManager blockNumberingManager, IModalWindowRunner modalWindowRunner, NCConfigurationState configurationState)
      : base(debuggerManager, messageBoxService, eventAggregator, intellisenseManager, documentWorkspaceManager, applicationOptionsManager, languageManager, fileSystemBrowser)
    {
      this.blockNumberingManager = blockNumberingManager;
      this.modalWindowRunner = modalWindowRunner;
      this.ConfigurationState = configurationState;
      this.ContextualTabGroupId = "NCCodeDocumentContextualTabGroup";

      // Both block-number commands read Configuration when they run, not when they are built.
      this.InsertBlockNumbersCommand = new DelegateCommand(() => this.blockNumberingManager.InsertBlockNumbers(this.SyntaxEditor.Document, this.Configuration));
      this.RemoveBlockNumbersCommand = new DelegateCommand(() => this.blockNumberingManager.RemoveBlockNumbers(this.SyntaxEditor.Document, this.Configuration));
      // The go-to dialog gets this document as its target and moves this editor's caret.
      this.GoToCommand = new DelegateCommand(() => this.modalWindowRunner.Show<GoToView>(new GoToTargetViewModel(this)));
      this.FindExtentsCommand = new DelegateCommand(this.FindExtents);
      // The results grid passes the address and value, as "X-12.5"; the search takes the caret to
      // the next line holding them, not to a longer number such as "X-12.55".
      this.GoToExtentCommand = new DelegateCommand<string>(extent => this.SearchFirst("^.*?" + Regex.Escape(extent) + "(?![0-9.])", extent));
      this.EditNCConfigurationsCommand = new DelegateCommand(this.EditNCConfigurations);
      this.DisplayMultiStreamCommand = new DelegateCommand(this.DisplayMultiStream);
      // All four sync-point commands pass -1 as the "none" offset. FirstOrDefault and
      // LastOrDefault on nullable ints give null when nothing qualifies, and null is skipped too.
      // Next and Previous compare against the caret when run: with sync points at 10, 40 and 90
      // and the caret at 40, Next goes to 90 and Previous goes to 10.
      this.FirstSyncPointCommand = new DelegateCommand(() => this.MoveToSyncPoint(offsets => offsets.FirstOrDefault(), -1));
      this.LastSyncPointCommand = new DelegateCommand(() => this.MoveToSyncPoint(offsets => offsets.LastOrDefault(), -1));
      this.NextSyncPointCommand = new DelegateCommand(() => this.MoveToSyncPoint(offsets => offsets.FirstOrDefault(o => o > this.SyntaxEditor.Caret.Offset), -1));
      this.PreviousSyncPointCommand = new DelegateCommand(() => this.MoveToSyncPoint(offsets => offsets.LastOrDefault(o => o < this.SyntaxEditor.Caret.Offset), -1));
    }

    public NCConfigurationState ConfigurationState { get; }

    public NcConfig Configuration
    {
      get
      {
        // GetExtension keeps the dot, so "part.NC" gives ".NC", trimmed to "NC"; a null path gives
        // an empty extension.
        var extension = Path.GetExtension(this.FilePath ?? string.Empty).TrimStart('.');
        // FileExtensions is a ';' list such as ".nc; tap", and each entry is trimmed of spaces and
        // a leading dot and compared without case. With no match the first configuration is used.
        // With an empty list a new default is built on every read, so the result is never null but
        // edits to it are not kept.
        return this.ConfigurationState.Configurations.FirstOrDefault(c => (c.FileExtensions ?? string.Empty)
                   .Split(';').Any(e => string.Equals(e.Trim().TrimStart('.'), extension, StringComparison.OrdinalIgnoreCase)))
               ?? this.ConfigurationState.Configurations.FirstOrDefault()
               ?? new NcConfig();
      }
    }

    /// <summary>Whether the stream shows in the multi-stream viewer.</summary>
    public bool IsVisible
    {
      get { return this.isVisible; }
      set { this.isVisible = value; this.RaisePropertyChanged(); }
    }

    /// <summary>The extents found by the last find-extents command, one row for each address.</summary>
    public ObservableCollection<FindExtentsResult> FindExtentsResults { get; } = new ObservableCollection<FindExtentsResult>();

    public ICommand InsertBlockNumbersCommand { get; }
    public ICommand RemoveBlockNumbersCommand { get; }
    public ICommand GoToCommand { get; }
    public ICommand FindExtentsCommand { get; }
    public ICommand GoToExtentCommand { get; }
    public ICommand EditNCConfigurationsCommand { get; }
    public ICommand DisplayMultiStreamCommand { get; }
    public ICommand FirstSyncPointCommand { get; }
    public ICommand PreviousSyncPointCommand { get; }
    public ICommand NextSyncPointCommand { get; }
    public ICommand LastSyncPointCommand { get; }

    /// <summary>The sync points of the last parse, in document order.</summary>
    public IEnumerable<TextSnapshotRange> GetContainedSyncPoints()
    {
      // Empty when there is no parse data or it is not NC parse data.
      return (this.SyntaxEditor.Document.ParseData as NCParseData)?.SyncPoints ?? Enumerable.Empty<TextSnapshotRange>();
    }

    protected override void OnModelObjectChanged()
    {
      // The language takes its settings from the configuration that matches the current file path,
      // so it is updated after the base has taken the new model object.
      base.OnModelObjectChanged();
      (this.SyntaxEditor.Document.Language as NCSyntaxLanguage)?.UpdateFromNCConfiguration(this.Configuration);
    }

    private void FindExtents()
    {
      var document = this.SyntaxEditor.Document;
      if (!(document.Language is NCSyntaxLanguage language))
      {
        return;
      }

      // The address characters are stored per document in the language, split from the
      // configuration's ';' list with empty entries dropped and the rest trimmed: "X; Y;;Z" gives
      // X, Y and Z. They are set before the parse is queued.
      language.ExtentAddressCharacters[document] = (this.Configuration.ExtentAddressCharacters ?? string.Empty)
        .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).ToArray();
      document.QueueParseRequest();

      // The results list is replaced wholesale from the parse data present now, and is left empty
      // when there is none.
      this.FindExtentsResults.Clear();
      foreach (var result in (document.ParseData as NCParseData)?.Extents ?? Enumerable.Empty<FindExtentsResult>())
      {
        this.FindExtentsResults.Add(result);
      }
    }

    private void EditNCConfigurations()
    {
      var editor = new ConfigurationEditorViewModel(this.ConfigurationState, this.modalWindowRunner);
      // Only OK applies the edited copies to the shared state. The language is then refreshed from
      // the configuration, which may have changed, and a reparse is queued so the parse data
      // follows it.
      if (this.modalWindowRunner.Show<ConfigurationEditorView>(editor))
      {
        editor.Apply();
        (this.SyntaxEditor.Document.Language as NCSyntaxLanguage)?.UpdateFromNCConfiguration(this.Configuration);
        this.SyntaxEditor.Document.QueueParseRequest();
      }
    }

    private void DisplayMultiStream()
    {
      var session = new ConfigureViewerSessionViewModel(this.ConfigurationState, this.FileSystemBrowser, this.DocumentWorkspaceManager);
      // The current file starts in the session unless it has no path; it is added straight to
      // Files, not through AddFile.
      if (!string.IsNullOrEmpty(this.FilePath))
      {
        session.Files.Add(this.FilePath);
      }

      if (this.modalWindowRunner.Show<ConfigureViewerSessionView>(session))
      {
        // When no viewer service has been set, nothing opens, even after OK.
        this.MultiStreamViewer?.Open(session);
      }
    }

    /// <summary>Opens the multi-stream viewer; set by whoever creates the document.</summary>
    public IMultiStreamViewerService MultiStreamViewer { get; set; }

    /// <summary>Moves the caret to the sync point chosen from their start offsets; none when none fits.</summary>
    private void MoveToSyncPoint(Func<IList<int?>, int?> choose, int none)
    {
      // Start offsets go to the chooser sorted ascending, so First and Last mean the earliest and
      // the latest in the document.
      var target = choose(this.GetContainedSyncPoints().Select(p => (int?)p.StartOffset).OrderBy(o => o).ToList());
      // A null result or the "none" value leaves the caret where it is.
      if (target.HasValue && target.Value != none)
      {
        this.SyntaxEditor.Caret.Offset = target.Value;
      }
    }
  }
}
