/*
 * Wraps a code document model in a view model that owns one SyntaxEditor control and keeps the
 * editor's document and the model's text, file path, read-only flag and modified flag in step in
 * both directions. When a model object is assigned, the text is copied into the editor, a syntax
 * language, highlighting styles, tab size and context menu are chosen from the document's language
 * key, and saved breakpoints are restored from the debugger manager. Most commands act on the
 * editor's active view. The breakpoint, bookmark and run-to-cursor commands take their line from a
 * right-click in the line-number margin while the context menu is open, and otherwise from the
 * selection. An options-updated event replaces one cached option object and reapplies every editor
 * setting, and the find/replace members forward to a shared helper after pointing it at this
 * editor.
 */
namespace Editor.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Text.RegularExpressions;
  using CodeExpert.Shared.Debugger;
  using static CodeExpert.Shared.Debugger.MastercamProduct;
  using CodeExpert.Shared.Events;
  using Editor.Common.SyntaxLanguages;
  using Editor.Common.SyntaxLanguages.Classification;
  using Editor.ImportExport;
  using Editor.Models;
  using Editor.Options;
  using Editor.Services;
  using Editor.Services.GoToNavigation;
  using DorririaExtensions.ImportExport;
  using DorririaExtensions.Infrastructure.Commands;
  using DorririaExtensions.Infrastructure.Services;
  using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
  using DorririaExtensions.Infrastructure.Services.DocumentManagement;
  using DorririaExtensions.Infrastructure.Services.FileSystem;
  using DorririaExtensions.Infrastructure.Services.FindReplace;
  using DorririaExtensions.Infrastructure.ViewModels;
  using Prism.Events;
  using ActiproSoftware.Text;
  using ActiproSoftware.Text.Implementation;
  using ActiproSoftware.Text.Lexing;
  using ActiproSoftware.Text.Searching;
  using ActiproSoftware.Text.Searching.Implementation;
  using ActiproSoftware.Text.Tagging;
  using ActiproSoftware.Text.Tagging.Implementation;
  using ActiproSoftware.Text.Utility;
  using ActiproSoftware.Windows.Controls.Ribbon.Input;
  using ActiproSoftware.Windows.Controls.SyntaxEditor;
  using ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions;
  using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
  using ActiproSoftware.Windows.Controls.SyntaxEditor.Implementation;
  using ActiproSoftware.Windows.Controls.SyntaxEditor.Margins;
  using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
  using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using System.Windows.Media;
  using System.Windows.Threading;

  /// <summary>
  /// Defines a code document.
  /// </summary>
  [DebuggerDisplay("FileName {FileName}")]
  public class CodeDocumentViewModel : ViewModelBase, IDocumentFileContent, IFindReplaceSource, IGoToTarget
  {
    // The user options
    private AllDocuments optionsAllDocuments;
    /// <summary>
    /// Interface-wide colors. SetEditorProperties copies its brushes into the editor, and
    /// SetEditorBackground reads its Background and ReadOnlyBackground colors whenever the
    /// read-only state changes.
    /// </summary>
    private InterfaceColors optionsFontsAndColors;
    
    /// <summary>
    /// Per-language tab options. SetEditorProperties picks one of these five by the document's
    /// language key and copies only its TabSize.
    /// </summary>
    private NCTabs optionsNCTabs;
    private MPTabs optionsMPTabs;
    private MPNETTabs optionsMPNetTabs;
    private VBScriptTabs optionsVBScriptTabs;
    private DefaultTextTabs optionsDefaultTextTabs;
    /// <summary>
    /// Per-language fonts and colors, handed to UpdateHighlightingStyleRegistry by
    /// SetEditorProperties. The NC language has no entry here, so NC documents keep the
    /// highlighting registry that their language supplies.
    /// </summary>
    private MPFontsAndColors optionsMPFontsAndColors;
    private MPNETFontsAndColors optionsMPNetFontsAndColors;
    private VBScriptFontsAndColors optionsVBScriptFontsAndColors;
    private DefaultTextFontsAndColors optionsDefaultTextFontsAndColors;

    /// <summary>
    /// Backing field for Product. Change it through Product so that the property notification and
    /// the ribbon requery are raised.
    /// </summary>
    private ProductType productType;
    /// <summary>
    /// Hit test taken at the mouse position when the editor's context menu opens, and reset to null
    /// when it closes. While it holds a LineNumberMargin hit, the line-based commands act on the
    /// clicked line instead of the selection.
    /// </summary>
    private IHitTestResult editorHitTestResult;

    // Utility objects
    private readonly SyntaxEditorFindReplaceSource syntaxEditorSource = new SyntaxEditorFindReplaceSource();

    /// <summary>
    /// Initializes a new instance of the <see cref="CodeDocumentViewModel"/> class.
    /// </summary>
    /// <param name="debuggerManager">The debugger manager.</param>
    /// <param name="messageBoxService">The message box service.</param>
    /// <param name="eventAggregator">The event aggregator.</param>
    /// <param name="intellisenseManager">The intellisense manager.</param>
    /// <param name="documentWorkspaceManager">The document workspace manager.</param>
    /// <param name="applicationOptionsManager">The application options manager.</param>
    /// <param name="languageManager">The language manager.</param>
    /// <param name="fileSystemBrowser">The file system browser.</param>
    public CodeDocumentViewModel(DebuggerManager debuggerManager, IMessageBoxService messageBoxService, IEventAggregator eventAggregator, IntellisenseManager intellisenseManager, IDocumentWorkspaceManager documentWorkspaceManager, IApplicationOptionsManager applicationOptionsManager, ISyntaxLanguageManager languageManager, IFileSystemBrowser fileSystemBrowser)
      : base(null, null)
    {
      // Services are stored first because the option lookups below read ApplicationOptionsManager,
      // and later calls to the command handlers and SetupCodeStreams use the other services.
      this.ContextualTabGroupId = null;
      this.DebuggerManager = debuggerManager;
      this.EventAggregator = eventAggregator;
      this.IntellisenseManager = intellisenseManager;
      this.ApplicationOptionsManager = applicationOptionsManager;
      this.MessageBox = messageBoxService;
      this.DocumentWorkspaceManager = documentWorkspaceManager;
      this.LanguageManager = languageManager;
      this.FileSystemBrowser = fileSystemBrowser;

      // We need all of our user options
      this.optionsAllDocuments = this.ApplicationOptionsManager.Find<AllDocuments>();
      // Each Find returns the current option object of that type. SetEditorProperties checks every
      // one of these fields for null before use, so a missing option group leaves the editor's own
      // default in place.
      this.optionsFontsAndColors = this.ApplicationOptionsManager.Find<InterfaceColors>();

      this.optionsMPNetTabs = this.ApplicationOptionsManager.Find<MPNETTabs>();
      this.optionsMPTabs = this.ApplicationOptionsManager.Find<MPTabs>();
      this.optionsNCTabs = this.ApplicationOptionsManager.Find<NCTabs>();
      this.optionsVBScriptTabs = this.ApplicationOptionsManager.Find<VBScriptTabs>();
      this.optionsDefaultTextTabs = this.ApplicationOptionsManager.Find<DefaultTextTabs>();

      this.optionsMPNetFontsAndColors = this.ApplicationOptionsManager.Find<MPNETFontsAndColors>();
      this.optionsMPFontsAndColors = this.ApplicationOptionsManager.Find<MPFontsAndColors>();
      this.optionsVBScriptFontsAndColors = this.ApplicationOptionsManager.Find<VBScriptFontsAndColors>();
      this.optionsDefaultTextFontsAndColors = this.ApplicationOptionsManager.Find<DefaultTextFontsAndColors>();

      // Setup commands
      this.InsertFileAsTextCommand = new DelegateCommand(OnInsertFileAsTextCommand);

      // Commands built without a can-execute delegate are enabled in every state.
      this.MakeUpperCommand = new DelegateCommand(this.OnMakeUpperCommand);
      this.MakeLowerCommand = new DelegateCommand(this.OnMakeLowerCommand);
      this.CapitalizeCommand = new DelegateCommand(this.OnCapitalizeCommand);
      this.ToggleCaseCommand = new DelegateCommand(this.OnToggleCaseCommand);
      // Copy-path is enabled only when FilePath is non-empty and names an existing file.
      this.CopyFilePathNameCommand = new DelegateCommand(this.OnCopyFilePathNameCommand, this.CanCopyFilePathNameCommand);
      this.DateTimeCommand = new DelegateCommand(this.OnDateTimeCommand);
      this.HideSelectionCommand = new DelegateCommand(this.OnHideSelectionCommand);

      // Outline commands
      this.ToggleOutliningExpansionCommand = new DelegateCommand(this.OnToggleOutliningExpansion);
      this.ToggleAllOutliningExpansionCommand = new DelegateCommand(this.OnToggleAllOutliningExpansion);
      this.StopOutliningCommand = new DelegateCommand(this.OnStopOutliningCommand);
      this.StartAutomaticOutliningCommand = new DelegateCommand(this.OnStartAutomaticOutlining);

      // Comment and uncomment are enabled only for MPNET, VBScript and NC documents, judged from
      // the editor document's current language.
      this.CommentCommand = new DelegateCommand(this.OnCommentCommand, this.CanPostVBScriptVisibilityCommand);
      this.UnCommentCommand = new DelegateCommand(this.OnUnCommentCommand, this.CanPostVBScriptVisibilityCommand);

      // All four clipboard commands require a non-empty selection in the active view.
      this.CutAppendCommand = new DelegateCommand(this.OnCutAppendCommand, this.CanCutCopyAppend);
      this.CopyAppendCommand = new DelegateCommand(this.OnCopyAppendCommand, this.CanCutCopyAppend);

      this.CutCommand = new DelegateCommand(this.OnCutCommand, this.CanCutCopyAppend);
      this.CopyCommand = new DelegateCommand(this.OnCopyCommand, this.CanCutCopyAppend);
      // Go-to-definition shares the MPNET/VBScript/NC gate, and add-watch is limited to MPNET
      // documents.
      this.GoToDefinitionCommand = new DelegateCommand(this.OnGoToDefinitionCommand, this.CanPostVBScriptVisibilityCommand);
      this.AddWatchCommand = new DelegateCommand(this.OnAddWatchCommand, this.CanPostVisibilityCommand);

      // Delete and toggle-state need an existing breakpoint on the target line. Toggle needs only
      // IsBreakPointAllowed, which returns false in this class, so these commands stay disabled
      // unless a derived class overrides it.
      this.DeleteBreakPointCommand = new DelegateCommand(this.OnDeleteBreakPointCommand, this.CanDeleteBreakPointCommand);
      this.ToggleBreakPointStateCommand = new DelegateCommand(this.OnToggleBreakPointStateCommand, this.CanToggleBreakPointStateCommand);
      this.ToggleBreakPointCommand = new DelegateCommand(this.OnToggleBreakPointCommand, this.CanToggleBreakPointCommand);

      // Run-to-cursor is gated by the virtual CanRunToCursorCommandExecute, which returns false
      // here.
      this.RunToCursorCommand = new DelegateCommand(this.OnRunToCursorCommand, this.CanRunToCursorCommandExecute);

      this.ToggleBookmarkCommand = new DelegateCommand(this.OnToggleBookmarkCommand);
      this.ToggleBookmarkCurrentLineCommand = new DelegateCommand(this.OnToggleBookmarkCurrentLineCommand);
      // Bookmark navigation and clearing are enabled only while the document holds at least one
      // bookmark.
      this.PreviousBookmarkThisDocumentCommand = new DelegateCommand(this.OnPreviousBookmarkThisDocumentCommand, this.CanNavigateBookmarkThisDocumentCommand);
      this.NextBookmarkThisDocumentCommand = new DelegateCommand(this.OnNextBookmarkThisDocumentCommand, this.CanNavigateBookmarkThisDocumentCommand);
      this.ClearBookmarkCommand = new DelegateCommand(this.OnClearBookmarkCommand, this.CanBookmarkCommand);

      this.ViewSplitWindowCommand = new DelegateCommand(this.OnViewSplitWindowCommand);

      // The can-execute delegate of this command also writes each ribbon parameter's checked
      // state, so a requery refreshes the product check marks.
      this.SetProductTypeCommand = new DelegateCommand<ICheckableCommandParameter>(this.OnSetProductTypeCommand, this.CanSetProductTypeCommand);
      // The Product setter raises notifications only when the value changes. If Mill equals the
      // field's initial value nothing fires, so the explicit raise on the next line makes sure the
      // check marks are computed once.
      this.Product = ProductType.Mill;
      this.SetProductTypeCommand.RaiseCanExecuteChanged();

      // Subscribe to events
      this.EventAggregator.GetEvent<ApplicationOptionsUpdatedEvent>().Subscribe(OnApplicationOptionsUpdatedEvent, ThreadOption.PublisherThread, false);

      // Runs last, after every command exists, because the editor's events and data context point
      // back at this instance.
      this.InitializeSyntaxEditor();
    }

    #region Properties

    /// <summary>
    /// Hides the base member and reads and writes only the model's flag. The editor document's copy
    /// is synced in RaisePropertyChanged, and edits in the editor flow back through the
    /// DocumentIsModifiedChanged handler.
    /// </summary>
    public new bool IsModified
    {
      get { return this.CodeDocumentModel.IsModified; }
      set { this.CodeDocumentModel.IsModified = value; }
    }

    /// <summary>
    /// Gets or sets if the current code document is read-only or not.
    /// </summary>
    public bool IsReadOnly
    {
      get
      {
        // Needs ModelObject to be a CodeDocument. Otherwise CodeDocumentModel is null and the
        // access throws.
        return this.CodeDocumentModel.IsReadOnly;
      }

      set
      {
        // Only the model changes here. The editor document and the background follow when an
        // "IsReadOnly" notification reaches RaisePropertyChanged.
        this.CodeDocumentModel.IsReadOnly = value;
      }
    }

    /// <summary>
    /// Gets or sets if the current code document's text.
    /// </summary>
    public string Text
    {
      get
      {
        // The model holds the authoritative text. The editor's DocumentTextChanged handler writes
        // every edit back through this property.
        return this.CodeDocumentModel.Text;
      }

      set
      {
        // The editor document is updated only when a "Text" notification reaches
        // RaisePropertyChanged, and only if its snapshot text differs.
        this.CodeDocumentModel.Text = value;
      }
    }

    /// <summary>
    /// Gets or sets if the current code document's file path.
    /// </summary>
    public string FilePath
    {
      get
      {
        // The editor document's FileName mirrors this through OnModelObjectChanged and the
        // "FilePath" notification.
        return this.CodeDocumentModel.FilePath;
      }

      set
      {
        // Setting the path does not re-check the file's read-only attribute. That check runs only
        // in SetupCodeStreams.
        this.CodeDocumentModel.FilePath = value;
      }
    }
    
    /// <summary>
    /// Gets the current code document's language key.
    /// </summary>
    public LanguageKey LanguageKey
    {
      // Read-only view of the model's key. SetupCodeStreams and SetEditorProperties switch on it
      // to pick the language, context menu, tab size and styles.
      get { return this.CodeDocumentModel.LanguageKey; }
    }

    /// <summary>
    /// Gets or sets the DebuggerManager.
    /// </summary>
    public DebuggerManager DebuggerManager { get; set; }

    /// <summary>
    /// Gets or sets the IntellisenseManager.
    /// </summary>
    public IntellisenseManager IntellisenseManager { get; set; }

    /// <summary>
    /// Gets the Syntax Editor.
    /// </summary>
    public SyntaxEditor SyntaxEditor { get; } = new SyntaxEditor();

    /// <summary>
    /// Gets or sets the contextual tab group id.
    /// </summary>
    [Browsable(false)]
    public string ContextualTabGroupId { get; protected set; }

    /// <summary>
    /// Gets or sets the debugger text services.
    /// </summary>
    public IDebuggerTextServices DebuggerTextServices { get; set; }

    /// <summary>
    /// Compares through object.Equals, so assigning the same product raises nothing. On a change it
    /// raises PropertyChanged and requeries SetProductTypeCommand so the ribbon's check marks
    /// follow the new value.
    /// </summary>
    public ProductType Product { get { return this.productType; } set { if (!object.Equals(this.productType, value)) { this.productType = value; this.RaisePropertyChanged("Product"); this.SetProductTypeCommand.RaiseCanExecuteChanged(); } } }
   
    #endregion

    #region Commands

    public DelegateCommand<ICheckableCommandParameter> SetProductTypeCommand { get; }
    public ICommand RunToCursorCommand { get; }
    public ICommand CopyFilePathNameCommand { get; }
    public ICommand CutAppendCommand { get; }
    public ICommand CopyAppendCommand { get; }
    public ICommand InsertFileAsTextCommand { get; }
    public ICommand CommentCommand { get; }
    public ICommand UnCommentCommand { get; }
    public ICommand MakeUpperCommand { get; }
    public ICommand MakeLowerCommand { get; }
    public ICommand CapitalizeCommand { get; }
    public ICommand ToggleCaseCommand { get; }
    public ICommand DateTimeCommand { get; }
    public ICommand HideSelectionCommand { get; }
    public ICommand ToggleOutliningExpansionCommand { get; }
    public ICommand ToggleAllOutliningExpansionCommand { get; }
    public ICommand StopOutliningCommand { get; }
    public ICommand StartAutomaticOutliningCommand { get; }


    public ICommand CutCommand { get; }
    public ICommand CopyCommand { get; }
      
    public ICommand GoToDefinitionCommand { get; }
    public ICommand AddWatchCommand { get; }
    public ICommand ToggleBreakPointCommand { get; }
    public ICommand ToggleBreakPointStateCommand { get; }
    public ICommand ToggleBreakPointStateByKeyCommand { get; }
    public ICommand DeleteBreakPointCommand { get; }
    public ICommand ToggleBookmarkCommand { get; }
    public ICommand ToggleBookmarkCurrentLineCommand { get; }
    public ICommand PreviousBookmarkThisDocumentCommand { get; }
    public ICommand NextBookmarkThisDocumentCommand { get; }
    public ICommand ClearBookmarkCommand { get; }
    
    public ICommand ViewSplitWindowCommand { get; }

    #endregion

    #region Properties

    /// <summary>
    /// Null when ModelObject is unset or not a CodeDocument. Every model-backed property above
    /// dereferences it directly.
    /// </summary>
    protected CodeDocument CodeDocumentModel { get { return this.ModelObject as CodeDocument; } }
    
    protected IMessageBoxService MessageBox { get; set; }
    protected IEventAggregator EventAggregator { get; set; }
    protected ISyntaxLanguageManager LanguageManager { get; }
    protected IDocumentWorkspaceManager DocumentWorkspaceManager { get; }
    protected IFileSystemBrowser FileSystemBrowser { get; }
    protected IApplicationOptionsManager ApplicationOptionsManager { get; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Base rule for breakpoints: returns false here, which disables toggling, hides the delete and
    /// state commands, and skips breakpoint restoration in OnModelObjectChanged. Derived classes
    /// override it to allow breakpoints.
    /// </summary>
    public virtual bool IsBreakPointAllowed()
    {
      return false;
    }

    /// <summary>
    /// This is used for searching the text editor. It uses the regex search function that comes with Actipro.
    /// We are using this for going to macros and sub functions.
    /// </summary>
    /// <param name="pattern">The regex pattern.</param>
    /// <param name="searchWord">The word to search within the found results.</param>
    public void SearchFirst(string pattern, string searchWord)
    {
      // Runs a case-insensitive regular-expression search over the whole document. It then narrows
      // the selection from the whole match to the first occurrence of searchWord inside it.
      var editor = this.SyntaxEditor;

      var options = new EditorSearchOptions
      {
        FindText = pattern,
        PatternProvider = SearchPatternProviders.RegularExpression,
        MatchCase = false,
        Scope = EditorSearchScope.Document
      };

      // If no results, return
      if (!editor.ActiveView.Searcher.FindNext(options).Results.Any())
      {
        // With no match the selection, caret and focus are left as they were.
        return;
      }

      editor.Focus();

      // Scrolls the matched line to the middle of the view before the selection is narrowed.
      editor.ActiveView.Scroller.ScrollLineToVisibleMiddle();
      // Column positions come from the match text, so they equal line columns only when the match
      // begins at column 0, as patterns anchored with ^.* do. For example, a match "Sub Foo()"
      // with searchWord "Foo" gives start 4, so columns 4 to 7 of the caret's line are selected.
      var start = editor.ActiveView.Selection.SnapshotRange.Text.IndexOf(searchWord, StringComparison.OrdinalIgnoreCase);

      editor.ActiveView.Selection.SelectRange(new TextPositionRange(new TextPosition(editor.ActiveView.CurrentSnapshotLine.Index, start), new TextPosition(editor.ActiveView.CurrentSnapshotLine.Index, start + searchWord.Length)));
      // Queues a second Focus at Input priority so it runs after work already pending on the
      // editor's dispatcher.
      editor.Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
      {
        editor.Focus();
      }));
    }

    /// <summary>
    /// Inserts code at the start of the caret's line, not at the caret, and falls back to this view
    /// model's editor when null is passed.
    /// </summary>
    public void CodeProvider(SyntaxEditor editor, string code)
    {
      if (editor == null)
      {
        editor = this.SyntaxEditor;
      }

      editor.Focus();
      var editorLineStart = editor.ActiveView.CurrentSnapshotLine.TextRange.StartOffset;
      // CheckReadOnly makes the insertion respect the document's read-only state. RetainSelection
      // keeps the current selection instead of moving it over the new text.
      var changeOptions = new TextChangeOptions
      {
        CheckReadOnly = true,
        RetainSelection = true
      };

      editor.Document.InsertText(TextChangeTypes.Typing, editorLineStart, code, changeOptions);
    }

    /// <summary>
    /// Removes every breakpoint whose start offset, translated to the current snapshot, falls in
    /// the target line's range. It does nothing when GetSnapshotRangeFromLine finds no line where a
    /// breakpoint is allowed.
    /// </summary>
    public void OnDeleteBreakPointCommand()
    {
      var snapshotRange = this.GetCurrentSnapshotRangeForCommands();
      if (snapshotRange == null)
      {
        return;
      }

      // Translation is needed because a breakpoint's version range may belong to an older snapshot
      // than the one being compared.
      this.SyntaxEditor.Document.IndicatorManager.Breakpoints.RemoveAll(tr => snapshotRange.Value.IntersectsWith(tr.VersionRange.Translate(SyntaxEditor.ActiveView.CurrentSnapshot).StartOffset));
    }

    public void OnToggleBreakPointCommand()
    {
      var snapshotRange = this.GetCurrentSnapshotRangeForCommands();
      if (snapshotRange == null)
      {
        return;
      }

      // A newly placed breakpoint starts enabled. If the line already has one, Toggle removes it
      // instead.
      var tag = new BreakpointIndicatorTag { IsEnabled = true };
      var document = SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot.Document as IEditorDocument;
      if (document != null)
      {
        // The range is rebuilt on the snapshot taken from the selection's end offset, spanning the
        // offsets returned for the target line.
        document.IndicatorManager.Breakpoints.Toggle(new TextSnapshotRange(SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot, snapshotRange.Value.StartOffset, snapshotRange.Value.EndOffset), tag);
      }
    }

    public void OnToggleBreakPointStateCommand()
    {
      // Flips the enabled state of every breakpoint on the target line, so one enabled and one
      // disabled breakpoint both change.
      var snapshotRange = GetCurrentSnapshotRangeForCommands();
      if (snapshotRange == null)
      {
        return;
      }

      var tagVersions = this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances(snapshotRange.Value);
      foreach (var tagVersion in tagVersions)
      {
        this.SyntaxEditor.Document.IndicatorManager.Breakpoints.ToggleEnabledState(tagVersion.Tag);
      }
    }

    public void SelectAll()
    {
      this.SyntaxEditor.ActiveView.ExecuteEditAction(new SelectAllAction());
    }

    /// <summary>
    /// lineNumber is a zero-based line index, and the caret is placed at column 0. InvalidateViews
    /// forces a redraw so the caret move is shown right away.
    /// </summary>
    public void GoToLineResult(int lineNumber)
    {
      var editor = this.SyntaxEditor;

      editor.Caret.Position = new TextPosition(lineNumber, 0);
      editor.Focus();
      editor.InvalidateViews();
    }

    public void AppendText(string text)
    {
      if (text == null)
      {
        // A null argument is rejected before any change reaches the document.
        throw new ArgumentNullException("text");
      }

      // Appends at the document's end with the Custom change type, whatever the caret position is.
      SyntaxEditor.Document.AppendText(TextChangeTypes.Custom, text);
    }

    /// <summary>
    /// Returns the full text range of the given zero-based line if the document's language allows a
    /// breakpoint on any of its tokens. Returns null when the language is not a SyntaxLanguageBase,
    /// or when no token on the line qualifies.
    /// </summary>
    public TextSnapshotRange? GetSnapshotRangeFromLine(int lineNumber)
    {
      ITextSnapshotLine snapshotLine = SyntaxEditor.Document.CurrentSnapshot.Lines[lineNumber];
      var snapshotReader = snapshotLine.SnapshotRange.Snapshot.GetReader(snapshotLine.StartOffset);
      // Starts the token scan at the beginning of the line so that every token on it is examined.
      if (!snapshotReader.IsAtSnapshotLineStart)
      {
        snapshotReader.GoToCurrentSnapshotLineStart();
      }

      var language = SyntaxEditor.Document.Language as SyntaxLanguageBase;
      if (language != null)
      {
        while (!snapshotReader.IsAtSnapshotEnd)
        {
          var token = snapshotReader.Token;
          // A token qualifies only if the language accepts its key and the view line at that
          // position does not end with "_". For example, for a line "x = a + _" with a trailing
          // underscore, every token fails the second test and null is returned.
          if (language.IsBreakPointAllowed(token.Key) && !SyntaxEditor.ActiveView.GetViewLine(snapshotReader.Position).Text.EndsWith("_", StringComparison.Ordinal))
          {
            return new TextSnapshotRange(SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Snapshot,
                                         snapshotReader.SnapshotLine.TextRange.StartOffset, snapshotReader.SnapshotLine.TextRange.EndOffset);
          }

          // Stops at the end of the line so tokens on following lines are never examined.
          if (snapshotReader.IsAtSnapshotLineEnd)
          {
            break;
          }

          snapshotReader.GoToNextToken();
        }
      }
      return null;
    }

    /// <summary>
    /// Determines whether this instance has breakpoints.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if this instance has breakpoints; otherwise, <c>false</c>.
    /// </returns>
    public bool HasBreakpoints()
    {
      // Counts breakpoints in every state, enabled or disabled, anywhere in the document.
      return this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances().Any();
    }
    
    /// <summary>
    /// Determines whether the current editor has a breakpoint on the specified line.
    /// </summary>
    /// <param name="lineNumber">The line number.</param>
    /// <returns>
    ///   <c>true</c> if the current editor has a set breakpoint; otherwise, <c>false</c>.
    /// </returns>
    public bool IsBreakPoint(int lineNumber)
    {
      // The captured local receives the result from inside the lambda. Dispatcher.Invoke blocks
      // until the lambda finishes, so the value is set before the return.
      bool isBreakPoint = false;
      Action action = () =>
                        {
                          var snapshotline = SyntaxEditor.Document.CurrentSnapshot.Lines[lineNumber];
                          isBreakPoint = SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances(snapshotline.SnapshotRange).Any(b => b.Tag.IsEnabled);
                        };

      // Runs synchronously on the editor's UI thread at Send priority, so this method can be
      // called from another thread. Only enabled breakpoints on the zero-based line count.
      SyntaxEditor.Dispatcher.Invoke(DispatcherPriority.Send, action);
      return isBreakPoint;
    }
    
    /// <summary>
    /// Converts the breakpoint margin signs to a list of breakpoint strings and updates the
    /// Breakpoint Model with this list.
    /// </summary>
    public void BuildBreakpointList(string layerName)
    {
      // Refills in place the list that DebuggerManager keeps for layerName. Every breakpoint in
      // the document becomes one entry holding its zero-based start line and enabled state, and
      // the entries keep the order in which GetInstances returns them.
      var breakpoints = this.DebuggerManager.GetBreakPoints(layerName);
      breakpoints.Clear();

      var start = this.SyntaxEditor.ActiveView.CurrentSnapshot.SnapshotRange.StartOffset;
      var end = this.SyntaxEditor.ActiveView.CurrentSnapshot.SnapshotRange.EndOffset;
      // The range covers the whole current snapshot, so no breakpoint is missed.
      var range = new TextSnapshotRange(this.SyntaxEditor.ActiveView.CurrentSnapshot, start, end);

      foreach (var tag in this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances(range))
      {
        // Each breakpoint is mapped to the current snapshot first so that its line number reflects
        // later edits.
        var snapshot = tag.VersionRange.Translate(this.SyntaxEditor.ActiveView.CurrentSnapshot);
        var lineNumber = snapshot.StartLine;
        var breakpoint = new DebuggerBreakPoint
        {
          LineNumber = lineNumber.Index,
          IsEnabled = tag.Tag.IsEnabled
        };

        breakpoints.Add(breakpoint);
      }
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Updates the highlighting style registry.
    /// </summary>
    /// <param name="fontsAndColors">The fonts and colors.</param>
    /// <param name="editor">The SyntaxEditor.</param>
    protected static void UpdateHighlightingStyleRegistry(FontsAndColorsBase fontsAndColors, SyntaxEditor editor)
    {
      // Overwrites each registered highlighting style with the option's colors and weights, then
      // styles the line-number margin and the editor font. A null option object leaves everything
      // unchanged.
      if (fontsAndColors == null)
      {
        return;
      }

      // Perform edit of highlighting style registry
      foreach (var hs in fontsAndColors.Styles)
      {
        // Looks up the classification type by the option style's key in the editor's current
        // registry, so SetupCodeStreams must assign the registry before this runs.
        var classificationType = ((IClassificationTypeRegistry)editor.HighlightingStyleRegistry)[hs.Key];
        var hls = editor.HighlightingStyleRegistry[classificationType];

        // An option color with no value clears that brush on the style instead of keeping the
        // previous one.
        hls.Background = hs.Background.HasValue ? new SolidColorBrush(hs.Background.Value) : null;
        hls.Foreground = hs.Foreground.HasValue ? new SolidColorBrush(hs.Foreground.Value) : null;
        hls.BorderBrush = hs.BorderBrush.HasValue ? new SolidColorBrush(hs.BorderBrush.Value) : null;

        hls.Bold = hs.IsBold;
        hls.Italic = hs.IsItalic;
      }

      // Line number margin
      var lineNumberClassification = ((IClassificationTypeRegistry)editor.HighlightingStyleRegistry)["LineNumbers"];
      // The margin is restyled only when the registry defines a "LineNumbers" classification. It
      // copies that style's colors and uses the option's font.
      if (lineNumberClassification != null)
      {
        editor.LineNumberMarginFontFamily = new FontFamily(fontsAndColors.FontFamilyName);
        editor.LineNumberMarginFontSize = fontsAndColors.FontSize;
        editor.LineNumberMarginBackground = editor.HighlightingStyleRegistry[lineNumberClassification].Background;
        editor.LineNumberMarginForeground = editor.HighlightingStyleRegistry[lineNumberClassification].Foreground;
      }

      // The editor's own font is applied whether or not a line-number style exists.
      editor.FontFamily = new FontFamily(fontsAndColors.FontFamilyName);
      editor.FontSize = fontsAndColors.FontSize;
    }

    /// <summary>
    /// Copies the new model's path, flags and text into the editor document, sets up the language
    /// and styles, and then restores saved breakpoints.
    /// </summary>
    protected override void OnModelObjectChanged()
    {
      base.OnModelObjectChanged();

      this.SyntaxEditor.Document.FileName = this.FilePath;
      this.SyntaxEditor.Document.IsModified = this.IsModified;
      this.SyntaxEditor.Document.IsReadOnly = this.IsReadOnly;
      this.SyntaxEditor.Document.SetText(this.Text);

      // Runs after the text is set. It may overwrite the read-only flag set above with the file's
      // read-only attribute.
      this.SetupCodeStreams();

      //Check if the document has breakpoints (don't set document breakpoints if it's already been performed before)
      if (!string.IsNullOrEmpty(this.SyntaxEditor.Document.FileName) && !HasBreakpoints() && IsBreakPointAllowed())
      {
        // Breakpoints are keyed by the file name without its extension, the same key that
        // OnRunToCursorCommand uses.
        var fileName = Path.GetFileNameWithoutExtension(this.FilePath);
        var breakpoints = this.DebuggerManager.GetBreakPoints(fileName);
        var x = 0;
        // Uses a manual index because stale entries are removed from the shared list while it is
        // walked. After a removal the next entry moves into slot x, so x is not increased.
        while (x < breakpoints.Count)
        {
          var debuggerBreakPoint = breakpoints[x];
          var tag = new BreakpointIndicatorTag { IsEnabled = debuggerBreakPoint.IsEnabled };
          // Drops saved breakpoints that point past the end of the document. In a 10-line
          // document, for example, an entry with LineNumber 12 is removed from the debugger's
          // list.
          if (this.SyntaxEditor.Document.CurrentSnapshot.Lines.Count <= debuggerBreakPoint.LineNumber)
          {
            breakpoints.Remove(debuggerBreakPoint);
            continue;
          }

          var currentSnapshotLine = this.SyntaxEditor.Document.CurrentSnapshot.Lines[debuggerBreakPoint.LineNumber];
          this.SyntaxEditor.Document.IndicatorManager.Breakpoints.Add(currentSnapshotLine.SnapshotRange, tag);
          x++;
        }
      }
    }

    /// <summary>
    /// After the base raises the notification, pushes a model change into the editor document based
    /// on the property name. Other names only pass through.
    /// </summary>
    protected override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
    {
      base.RaisePropertyChanged(propertyName);

      switch (propertyName)
      {
        case "IsReadOnly":
          this.SyntaxEditor.Document.IsReadOnly = this.IsReadOnly;
          // The background is recomputed because read-only documents use a separate color.
          this.SetEditorBackground();
          break;

        case "FilePath":
          this.SyntaxEditor.Document.FileName = this.FilePath;
          break;

        case "Text":
          // When the editor itself caused the change, its snapshot already equals Text. The
          // comparison then skips a SetText that would replace the document again.
          if (this.SyntaxEditor.Document.CurrentSnapshot.Text != this.Text)
          {
            this.SyntaxEditor.Document.SetText(TextChangeTypes.Custom, this.Text);
          }
          break;

        case "IsModified":
          this.SyntaxEditor.Document.IsModified = this.IsModified;
          break;

        default:
          break;
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Sets up the code streams.
    /// </summary>
    protected void SetupCodeStreams()
    {
      // Chooses the language for the document's key. If that language is not a SyntaxLanguageBase,
      // it falls back to the HighlightedText language, and failing that to the shared ambient
      // highlighting registry.
      var language = this.LanguageManager.LoadLanguage(this.CodeDocumentModel.LanguageKey);

      this.SyntaxEditor.Document.OutliningMode = OutliningMode.Automatic;
      // Outlining is switched to automatic before the language is assigned.
      this.SyntaxEditor.Document.Language = language;

      // Assign language for the custom editor functionality only
      var sl = language as SyntaxLanguageBase;
      if (sl != null)
      {
        // Each SyntaxLanguageBase supplies its own highlighting registry, which
        // UpdateHighlightingStyleRegistry later edits in place.
        this.SyntaxEditor.HighlightingStyleRegistry = sl.GetHighlightingStyleRegistry();
      }
      else
      {
        // otherwise we will default to a backup language
        language = this.LanguageManager.LoadLanguage(LanguageKey.HighlightedText);

        // Loads the highlighted text if the loaded language is not our own
        sl = language as SyntaxLanguageBase;
        if (sl != null)
        {
          this.SyntaxEditor.HighlightingStyleRegistry = sl.GetHighlightingStyleRegistry();
        }
        else
        {
          // Default highlighting style
          var classificationTypeProvider = new DisplayItemClassificationTypeProvider(AmbientHighlightingStyleRegistry.Instance);
          // Registers the display-item classification types in the shared ambient registry, plus a
          // blank style for the current-line classification, so the editor still has a usable
          // registry.
          classificationTypeProvider.RegisterAll();
          AmbientHighlightingStyleRegistry.Instance.Register(classificationTypeProvider.CurrentLine, new HighlightingStyle(), false);

          this.SyntaxEditor.HighlightingStyleRegistry = AmbientHighlightingStyleRegistry.Instance;
        }
      }

      // The editor document becomes read-only when the file exists and carries the read-only
      // attribute, and stays editable for an empty path or a missing file. Only the editor's flag
      // changes, not the model's.
      this.SyntaxEditor.Document.IsReadOnly = IsFileReadOnly(FilePath);

      // Runs after the highlighting registry is assigned, because the style update writes into
      // whichever registry is current.
      this.SetEditorProperties();

      switch (this.CodeDocumentModel.LanguageKey)
      {
        case LanguageKey.Mill:
          // SetResourceReference resolves the menu by resource key from the element's resources,
          // with Mill, VBScript and NC each getting a dedicated menu and every other key a shared
          // one.
          this.SyntaxEditor.SetResourceReference(FrameworkElement.ContextMenuProperty, "mpContextMenu");
          break;

        case LanguageKey.VBScript:
          this.SyntaxEditor.SetResourceReference(FrameworkElement.ContextMenuProperty, "vbscriptContextMenu");
          break;

        case LanguageKey.NC:
          this.SyntaxEditor.SetResourceReference(FrameworkElement.ContextMenuProperty, "ncContextMenu");
          break;

        default:
          this.SyntaxEditor.SetResourceReference(FrameworkElement.ContextMenuProperty, "SyntaxEditorContextMenu");
          break;
      }

      if (this.CodeDocumentModel.LanguageKey == LanguageKey.Mill)
      {
        // Only Mill documents read the product type from their header. Other languages keep the
        // current Product.
        this.SetProductFromStream(this.CodeDocumentModel.Text);
      }
    }

    /// <summary>
    /// Comment the current line or selected area.
    /// </summary>
    protected void CommentCurrentLine()
    {
      // The edit action runs only when its own CanExecute accepts the active view. Otherwise the
      // call does nothing.
      IEditAction action = new CommentLinesAction();
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }

    /// <summary>
    /// Uncomment the current line or selected area.
    /// </summary>
    protected void UncommentCurrentLine()
    {
      IEditAction action = new UncommentLinesAction();
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }
    
    /// <summary>
    /// Can the run to cursor command execute; Defaults to false.
    /// </summary>
    protected virtual bool CanRunToCursorCommandExecute()
    {
      // Base rule: run-to-cursor stays disabled unless a derived class overrides this.
      return false;
    }

    #endregion

    #region Private Methods

    private static bool IsFileReadOnly(string filename)
    {
      // An empty path or a file that does not exist counts as writable.
      if (string.IsNullOrEmpty(filename))
      {
        return false;
      }

      var info = new FileInfo(filename);
      return info.Exists && info.IsReadOnly;
    }

    private static bool IsCheckableCommandParameterValid<T>(ICheckableCommandParameter param)
    {
      // Throws when the tag is null or not a defined value of T. Otherwise it returns true, so
      // callers never receive false.
      if (param.Tag == null || !Enum.IsDefined(typeof(T), param.Tag))
      {
        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Type {0} expected in CheckableCommandParameter.Tag", typeof(T).Name));
      }

      return true;
    }

    /// <summary>
    /// Gives the word-wrap glyph margin a minimum width of 10 in every view. It is called once for
    /// the existing view and then for each view opened later, such as split panes.
    /// </summary>
    private static void OnViewOpened(object sender, ActiproSoftware.Windows.Controls.SyntaxEditor.TextViewEventArgs e)
    {
      var view = e.View as IEditorView;
      if (view != null)
      {
        view.Margins["Word-Wrap Glyph"].VisualElement.MinWidth = 10.0;
      }
    }
    
    private void OnApplicationOptionsUpdatedEvent(object value)
    {
      // A null payload throws. Payloads of an unlisted type fall through every branch and change
      // nothing.
      if (value == null)
      {
        throw new ArgumentNullException("value");
      }

      // Matching uses exact runtime types, so a subclass of an option type is ignored. Each branch
      // replaces one cached option and reapplies all editor settings, not only those of that type.
      if (value.GetType() == typeof(AllDocuments))
      {
        this.optionsAllDocuments = value as AllDocuments;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(InterfaceColors))
      {
        this.optionsFontsAndColors = value as InterfaceColors;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(MPNETTabs))
      {
        this.optionsMPNetTabs = value as MPNETTabs;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(MPTabs))
      {
        this.optionsMPTabs = value as MPTabs;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(NCTabs))
      {
        this.optionsNCTabs = value as NCTabs;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(VBScriptTabs))
      {
        this.optionsVBScriptTabs = value as VBScriptTabs;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(DefaultTextTabs))
      {
        this.optionsDefaultTextTabs = value as DefaultTextTabs;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(MPFontsAndColors))
      {
        this.optionsMPFontsAndColors = value as MPFontsAndColors;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(MPNETFontsAndColors))
      {
        this.optionsMPNetFontsAndColors = value as MPNETFontsAndColors;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(VBScriptFontsAndColors))
      {
        this.optionsVBScriptFontsAndColors = value as VBScriptFontsAndColors;
        this.SetEditorProperties();
      }
      else if (value.GetType() == typeof(DefaultTextFontsAndColors))
      {
        this.optionsDefaultTextFontsAndColors = value as DefaultTextFontsAndColors;
        this.SetEditorProperties();
      }
    }
    
    private bool CanCopyFilePathNameCommand()
    {
      // Enabled only when the path is non-empty and the file exists on disk, so a document that
      // was never saved cannot copy its path.
      if (string.IsNullOrEmpty(this.FilePath))
      {
        return false;
      }

      return File.Exists(this.FilePath);
    }
    
    private void OnCopyFilePathNameCommand()
    {
      Clipboard.SetText(this.FilePath);
    }
    
    private void OnCopyCommand()
    {
      // Focus comes first so the clipboard action works on the editor's active view.
      // InvalidateViews redraws the view afterwards.
      this.SyntaxEditor.Focus();
      this.SyntaxEditor.ActiveView.CopyToClipboard();
      this.SyntaxEditor.InvalidateViews();
    }
    
    private void OnCutCommand()
    {
      this.SyntaxEditor.Focus();
      this.SyntaxEditor.ActiveView.CutToClipboard();
      this.SyntaxEditor.InvalidateViews();
    }
    
    private void OnCutAppendCommand()
    {
      this.SyntaxEditor.Focus();
      this.SyntaxEditor.ActiveView.CutAndAppendToClipboard();
      this.SyntaxEditor.InvalidateViews();
    }
    
    private void OnCopyAppendCommand()
    {
      this.SyntaxEditor.Focus();
      this.SyntaxEditor.ActiveView.CopyAndAppendToClipboard();
      this.SyntaxEditor.InvalidateViews();
    }
    
    private void OnGoToDefinitionCommand()
    {
      // The target word is taken from the selection first, then from the word under the mouse
      // pointer, then from the word at the caret.
      var word = this.SyntaxEditor.ActiveView.SelectedText;

      if (string.IsNullOrEmpty(word))
      {
        var result = this.SyntaxEditor.HitTest(Mouse.GetPosition(this.SyntaxEditor));
        word = this.SyntaxEditor.GetWordUnderCursor(result);
      }

      if (string.IsNullOrEmpty(word))
      {
        word = this.SyntaxEditor.ActiveView.GetCurrentWordText(); // word under the caret, if any
      }

      if (string.IsNullOrEmpty(word))
      {
        return;
      }

      // Walks backward from the previous word start to the nearest token that is neither the word
      // itself nor whitespace. For example, if the lexer splits "Call Foo" into "Call", a space
      // and "Foo", with the word Foo the result is "Call". At the start of the document the result
      // is an empty string.
      var offset = this.SyntaxEditor.ActiveView.FindPreviousWordStart();
      var reader = this.SyntaxEditor.ActiveView.CurrentSnapshot.GetReader(offset);
      var splitText = reader.TokenText;

      while (word == splitText || string.IsNullOrWhiteSpace(splitText))
      {
        if (reader.IsAtSnapshotStart)
        {
          splitText = string.Empty;
          break;
        }

        reader.ReadTokenReverse();
        splitText = reader.TokenText;
      }

      // When debugger text services are attached they resolve the definition from the word and the
      // preceding token. Without them only VBScript documents search for a Sub or Function
      // declaration with that name.
      if (this.DebuggerTextServices != null)
      {
        this.DebuggerTextServices.GoToDefinition(word, splitText);
      }
      else
      {
        var languageKey = this.LanguageManager.GetLanguageKey(this.SyntaxEditor.Document.Language);
        if (languageKey == LanguageKey.VBScript)
        {
          // The word is escaped before it is put into the regex, so it is matched literally.
          this.SearchFirst(@"^.*\b(Public Sub|Private Sub|Sub|Public Function|Private Function|Function)\b.\b(" + Regex.Escape(word) + @")\b", word);
        }
      }
    }
    
    private void OnCommentCommand()
    {
      this.SyntaxEditor.Focus();
      this.CommentCurrentLine();
    }
    
    private void OnUnCommentCommand()
    {
      this.SyntaxEditor.Focus();
      this.UncommentCurrentLine();
    }
    
    private void OnInsertFileAsTextCommand()
    {
      var format = new TextFileFormat();
      var filter = new FileFilter(format.Name, format.Extensions);
      var options = new BrowseFileOpenOptions();

      // Offers a single selectable file of the plain-text format. A null result from the browser
      // skips the insertion.
      options.Filters.Add(filter);
      options.AllowMultiple = false;

      var result = this.FileSystemBrowser.BrowseFileOpen(options);

      if (result != null)
      {
        // Inserts the first chosen file's contents at the caret, then scrolls so the caret is
        // visible.
        this.SyntaxEditor.ActiveView.InsertFile(result.Files[0]);
        this.SyntaxEditor.ActiveView.Scroller.ScrollToCaret();
      }
    }

    private void OnMakeUpperCommand()
    {
      this.SyntaxEditor.Focus();

      // Each case command focuses the editor and runs its edit action only if the action accepts
      // the active view.
      var action = new MakeUppercaseAction();
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }
    
    private void OnMakeLowerCommand()
    {
      this.SyntaxEditor.Focus();

      var action = new MakeLowercaseAction();
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }
    
    private void OnCapitalizeCommand()
    {
      this.SyntaxEditor.Focus();

      var action = new CapitalizeAction();
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }

    private void OnToggleCaseCommand()
    {
      this.SyntaxEditor.Focus();

      var action = new ToggleCharacterCasingAction();
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }
    
    private void OnDateTimeCommand()
    {
      this.SyntaxEditor.Focus();

      // Types the current local date and time, formatted by the current culture, at the caret as
      // an ordinary typing edit.
      var action = new TypingAction(DateTime.Now.ToString(CultureInfo.CurrentCulture), true);
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }
    
    private void OnHideSelectionCommand()
    {
      this.SyntaxEditor.Focus();

      // Hides the selected text through the editor's own action, which applies only when the
      // action reports it can execute.
      var action = new HideSelectionAction();
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }
    
    private void OnToggleOutliningExpansion()
    {
      ExecuteEditActionInActiveView<ToggleOutliningExpansionAction>();
    }

    private void OnToggleAllOutliningExpansion()
    {
      ExecuteEditActionInActiveView<ToggleAllOutliningExpansionAction>();
    }

    private void OnStopOutliningCommand()
    {
      ExecuteEditActionInActiveView<StopOutliningAction>();
    }

    private void OnStartAutomaticOutlining()
    {
      ExecuteEditActionInActiveView<StartAutomaticOutliningAction>();
    }

    /// <summary>
    /// Shared helper for the outlining commands. It focuses the editor, creates the action, and
    /// runs it only if it accepts the active view.
    /// </summary>
    private void ExecuteEditActionInActiveView<T>() where T : IEditAction, new()
    {
      this.SyntaxEditor.Focus();
      T action = new T();
      if (action.CanExecute(this.SyntaxEditor.ActiveView))
      {
        this.SyntaxEditor.ActiveView.ExecuteEditAction(action);
      }
    }

    private bool CanPostVisibilityCommand()
    {
      // Enabled only when the editor document's language maps to the MPNET key.
      var languageKey = this.LanguageManager.GetLanguageKey(this.SyntaxEditor.Document.Language);
      return languageKey == LanguageKey.MPNET;
    }
    
    private void OnAddWatchCommand()
    {
      // The watch text comes from the selection or, if nothing is selected, the word at the caret.
      // The caret line is read before any of this so the search below can use it.
      var currentWord = this.SyntaxEditor.ActiveView.SelectedText;
      var snapshotLine = this.SyntaxEditor.ActiveView.GetReader().SnapshotLine;
      if (string.IsNullOrEmpty(currentWord))
      {
        currentWord = this.SyntaxEditor.ActiveView.GetCurrentWordText();
      }

      if (string.IsNullOrEmpty(currentWord))
      {
        return;
      }

      var word = currentWord;
      // For text such as "buf[12]", the part before the first '[' ("buf") is the name checked
      // against the watchable tokens.
      if (currentWord.Contains('[') && currentWord.Contains(']'))
      {
        word = currentWord.Remove(currentWord.IndexOf('['));
      }

      // A name the watch behavior does not recognise ends the command without adding a watch.
      if (this.DebuggerManager.WatchBehavior.FindWatchablePostToken(word) == null)
      {
        return;
      }

      var start = currentWord.IndexOf('[');
      var end = currentWord.IndexOf(']');
      // Bracketed text adds the watch with the index between the brackets, so "buf[12]" yields the
      // name "buf" and the index "12".
      if (start > -1 && end > start)
      {
        this.DebuggerTextServices.AddWatch(word, currentWord.Substring(start + 1, end - start - 1));
      }
      else if (this.SyntaxEditor.ActiveView.SelectedText.Length == 0)
      {
        if (snapshotLine != null)
        {
          // With no selection, the caret line is scanned for name[index] at or after the start of
          // the current word. For example, on the line "x = buf[12] + 1" with the caret on buf,
          // the index "12" is used. With no match the index is an empty string.
          var regex = new Regex(word + @"\[([a-zA-Z0-9]+)\]", RegexOptions.Singleline);
          var virtualNumber = string.Empty;
          var range = SyntaxEditor.ActiveView.GetCurrentWordTextRange();

          foreach (Match match in regex.Matches(snapshotLine.Text).Cast<Match>().Where(match => snapshotLine.StartOffset + match.Index >= range.FirstOffset))
          {
            virtualNumber = match.Groups[1].Value;
            break;
          }

          this.DebuggerTextServices.AddWatch(word, virtualNumber);
        }
      }
      else
      {
        // A selection without brackets adds the watch with a null index.
        this.DebuggerTextServices.AddWatch(word, null);
      }
    }
    
    private bool CanCutCopyAppend()
    {
      // The cut and copy commands are enabled only when the active view has a non-empty selection.
      return this.SyntaxEditor.ActiveView.SelectedText.Length > 0;
    }
    
    private bool CanPostVBScriptVisibilityCommand()
    {
      var languageKey = this.LanguageManager.GetLanguageKey(this.SyntaxEditor.Document.Language);
      // Returns true only for MPNET, VBScript and NC, judged from the language assigned to the
      // editor document.
      return languageKey == LanguageKey.MPNET || languageKey == LanguageKey.VBScript || languageKey == LanguageKey.NC;
    }

    private bool CanToggleBreakPointCommand()
    {
      return this.IsBreakPointAllowed();
    }

    private bool CanDeleteBreakPointCommand()
    {
      return BreakPointExistsMarginHitTestCommand();
    }

    private bool CanToggleBreakPointStateCommand()
    {
      return BreakPointExistsMarginHitTestCommand();
    }
    
    /// <summary>
    /// True only when breakpoints are allowed and the target line, chosen from the margin click or
    /// the selection start, already holds at least one breakpoint.
    /// </summary>
    private bool BreakPointExistsMarginHitTestCommand()
    {
      if (this.IsBreakPointAllowed())
      {
        var snapshotRange = this.GetCurrentSnapshotRangeForCommands();
        return snapshotRange != null && this.SyntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances(snapshotRange.Value).Any();
      }
      return false;
    }

    private bool CanBookmarkCommand()
    {
      // Bookmark clearing is enabled only while the document holds at least one bookmark.
      return this.SyntaxEditor.Document.IndicatorManager.Bookmarks.GetInstances().Any();
    }

    private bool CanNavigateBookmarkThisDocumentCommand()
    {
      return this.SyntaxEditor.Document.IndicatorManager.Bookmarks.GetInstances().Any();
    }

    private void OnPreviousBookmarkThisDocumentCommand()
    {
      this.BookmarkSearch(true);
    }

    private void OnNextBookmarkThisDocumentCommand()
    {
      this.BookmarkSearch(false);
    }
    
    /// <summary>
    /// Searches from the line at the selection's end in the chosen direction and wraps around the
    /// document. It moves the caret to the found bookmark's start, and focuses the editor even when
    /// nothing is found.
    /// </summary>
    private void BookmarkSearch(bool searchUp = false)
    {
      var tagSearchOptions = new TagSearchOptions<BookmarkIndicatorTag> { CanWrap = true, SearchUp = searchUp };
      var curentTagRange = this.SyntaxEditor.Document.IndicatorManager.Bookmarks.FindNext(this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Line, tagSearchOptions) as TagVersionRange<BookmarkIndicatorTag>;
      if (curentTagRange != null)
      {
        // The bookmark's range is translated to the current snapshot so its offset reflects later
        // edits.
        this.SyntaxEditor.Caret.Offset = curentTagRange.VersionRange.Translate(this.SyntaxEditor.ActiveView.CurrentSnapshot).StartOffset;
      }

      this.SyntaxEditor.Focus();
    }

    private void OnToggleBookmarkCommand()
    {
      // Toggles the bookmark on the line at the selection's end, ignoring any margin click. The
      // current-line variant below honors a margin click.
      this.SyntaxEditor.Document.IndicatorManager.Bookmarks.Toggle(this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Line);
    }
    
    private void OnToggleBookmarkCurrentLineCommand()
    {
      // The line comes from GetCurrentLineForCommands, so a right-click in the line-number margin
      // bookmarks the clicked line.
      this.SyntaxEditor.Document.IndicatorManager.Bookmarks.Toggle(this.SyntaxEditor.Document.CurrentSnapshot.Lines[this.GetCurrentLineForCommands()]);
    }

    private void OnClearBookmarkCommand()
    {
      // Removes every bookmark in the document, then returns focus to the editor.
      this.SyntaxEditor.Document.IndicatorManager.Bookmarks.Clear();
      this.SyntaxEditor.Focus();
    }
    
    private void OnRunToCursorCommand()
    {
      this.SyntaxEditor.Focus();

      // The temporary breakpoint is keyed by the file name without its extension, matching the key
      // used when breakpoints are restored.
      var fileName = Path.GetFileNameWithoutExtension(this.FilePath);
      var lineNumber = this.GetCurrentLineForCommands();
      this.DebuggerManager.SetTemporaryBreakPoint(fileName, lineNumber);

      // The published event carries the caret's line index and the full file path. The temporary
      // breakpoint above uses the command line, which differs only when the command comes from the
      // line-number margin menu.
      var posteventargs = new PostEventArgs
      {
        Type = PostEventType.RunToCursor,
        LineNumber = this.SyntaxEditor.ActiveView.CurrentSnapshotLine.Index,
        FilePath = this.FilePath
      };

      this.EventAggregator.GetEvent<PostEvent>().Publish(posteventargs);
    }
    
    private void OnViewSplitWindowCommand()
    {
      var editor = this.SyntaxEditor;
      // Enables splitting and flips both split directions together. Starting from no split, one
      // call shows both splits and the next call removes both.
      editor.CanSplitHorizontally = true;
      editor.CanSplitVertically = true;
      editor.HasVerticalSplit = !editor.HasVerticalSplit;
      editor.HasHorizontalSplit = !editor.HasHorizontalSplit;
    }
    
    private void OnSetProductTypeCommand(ICheckableCommandParameter param)
    {
      if (param == null)
      {
        // A null parameter throws. A tag that is missing or not a ProductType value throws from
        // the validity check.
        throw new ArgumentNullException("param");
      }

      if (!IsCheckableCommandParameterValid<ProductType>(param))
      {
        return;
      }

      this.Product = (ProductType)param.Tag;
      // The chosen product is also recorded in the document's Properties under "ProductType", as
      // SetProductFromStream does.
      this.SyntaxEditor.Document.Properties["ProductType"] = this.Product;
    }
    
    private bool CanSetProductTypeCommand(ICheckableCommandParameter param)
    {
      // A null or invalid parameter leaves it untouched and still returns true, so the command
      // always stays enabled.
      if (param == null || !IsCheckableCommandParameterValid<ProductType>(param))
      {
        return true;
      }

      // Marks the parameter handled and checks it only when its tag matches the current Product.
      // This is how the ribbon shows which product is selected.
      param.Handled = true;
      param.IsChecked = this.Product == (ProductType)param.Tag;
      return true;
    }

    private void InitializeSyntaxEditor()
    {
      // The editor uses this view model as its data context, so elements bound inside it, such as
      // the context menus, bind to these commands.
      this.SyntaxEditor.DataContext = this;

      this.SyntaxEditor.DocumentTextChanged += (sender, args) =>
      {
        // Update the document and local model object.
        this.Text = args.NewSnapshot.Text;
      };

      this.SyntaxEditor.DocumentIsModifiedChanged += (sender, args) =>
      {
        // Update the document and local model object.
        this.IsModified = this.SyntaxEditor.Document.IsModified;
      };

      this.SyntaxEditor.ContextMenuOpening += (sender, args) =>
      {
        // Records where the menu was opened so the line-based commands can tell a
        // line-number-margin click from a click in the text.
        this.editorHitTestResult = this.SyntaxEditor.HitTest(Mouse.GetPosition(this.SyntaxEditor));
      };

      // Clearing the hit test on close makes later keyboard or ribbon use fall back to the
      // selection.
      this.SyntaxEditor.ContextMenuClosing += (sender, args) =>
      {
        this.editorHitTestResult = null;
      };

      // Applies the margin width to the view that already exists, because ViewOpened fires only
      // for views opened later.
      OnViewOpened(this.SyntaxEditor, new ActiproSoftware.Windows.Controls.SyntaxEditor.TextViewEventArgs(this.SyntaxEditor.ActiveView));
      this.SyntaxEditor.ViewOpened += new EventHandler<ActiproSoftware.Windows.Controls.SyntaxEditor.TextViewEventArgs>(OnViewOpened);
    }

    /// <summary>
    /// Set the editor's background based on it being read only or not.
    /// </summary>
    private void SetEditorBackground()
    {
      // Read-only documents use the option's read-only background and editable ones its normal
      // background. Both colors come from optionsFontsAndColors.
      this.SyntaxEditor.Background = this.IsReadOnly ? new SolidColorBrush(this.optionsFontsAndColors.ReadOnlyBackground) : new SolidColorBrush(this.optionsFontsAndColors.Background);
    }

    /// <summary>
    /// Returns a zero-based line index: the clicked line for a line-number-margin hit, otherwise
    /// the line of the selection's end.
    /// </summary>
    private int GetCurrentLineForCommands()
    {
      var result = 0;

      if (this.editorHitTestResult == null || this.editorHitTestResult.Type != HitTestResultType.LineNumberMargin)
      {
        result = this.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset.Line.Index;
      }
      else
      {
        result = this.editorHitTestResult.GetReader().Position.Line;
      }

      return result;
    }
    
    private TextSnapshotRange? GetCurrentSnapshotRangeForCommands()
    {
      // Uses the clicked line for a margin hit, otherwise the selection's start line. It then
      // returns that line's range only if a breakpoint is allowed on it.
      var lineNumber = (this.editorHitTestResult != null  && this.editorHitTestResult.Type == HitTestResultType.LineNumberMargin) ?  this.editorHitTestResult.GetReader().Position.Line : this.SyntaxEditor.ActiveView.Selection.StartPosition.Line;
      return GetSnapshotRangeFromLine(lineNumber);
    }

    /// <summary>
    /// Sets the editor properties.
    /// </summary>
    private void SetEditorProperties()
    {
      // Reapplies every editor setting from the cached options. Option groups that are null are
      // skipped, and the tab and style block follows the document's language key.
      var editor = this.SyntaxEditor;

      // All documents
      if (this.optionsAllDocuments != null)
      {
        editor.AreLineModificationMarksVisible = this.optionsAllDocuments.AreLineModificationMarksVisible;
        editor.AreWordWrapGlyphsVisible = this.optionsAllDocuments.AreWordWrapGlyphsVisible;
        editor.Document.AutoConvertTabsToSpaces = this.optionsAllDocuments.AutoConvertTabsToSpaces;
        editor.CanCutCopyBlankLineWhenNoSelection = this.optionsAllDocuments.CanCutCopyBlankLineWhenNoSelection;
        editor.CanCutCopyDragWithHtml = this.optionsAllDocuments.CanCutCopyDragWithHtml;
        editor.CanCutCopyDragWithRtf = this.optionsAllDocuments.CanCutCopyDragWithRtf;
        editor.CanScrollPastDocumentEnd = this.optionsAllDocuments.CanScrollPastDocumentEnd;
        editor.IsWhitespaceVisible = this.optionsAllDocuments.IsWhitespaceVisible;
        editor.ScrollToCaretOnSelectAll = this.optionsAllDocuments.ScrollToCaretOnSelectAll;
        editor.Document.WhitespaceTrimModes = this.optionsAllDocuments.WhitespaceTrimModes;
        editor.WordWrapMode = this.optionsAllDocuments.WordWrapMode;
        editor.IsIndicatorMarginVisible = this.optionsAllDocuments.IsIndicatorMarginVisible;
        editor.IsLineNumberMarginVisible = this.optionsAllDocuments.IsLineNumberMarginVisible;
        editor.IsRulerMarginVisible = this.optionsAllDocuments.IsRulerMarginVisible;
        editor.IsSelectionMarginVisible = this.optionsAllDocuments.IsSelectionMarginVisible;
        editor.IsCurrentLineHighlightingEnabled = this.optionsAllDocuments.IsCurrentLineHighlightingEnabled;

        // NOT user option dependent
        editor.IsDelimiterHighlightingEnabled = true;
      }

      // Interface colors
      if (this.optionsFontsAndColors != null)
      {
        // Editor brushes.
        editor.SelectionBackgroundActive = new SolidColorBrush(this.optionsFontsAndColors.SelectionBackgroundActive);
        editor.SelectionBorderActiveBrush = new SolidColorBrush(this.optionsFontsAndColors.SelectionBorderActiveBrush);
        editor.CaretBrush = new SolidColorBrush(this.optionsFontsAndColors.CaretBrush);
        editor.Foreground = new SolidColorBrush(this.optionsFontsAndColors.Foreground);
        editor.SelectionBackgroundInactive = new SolidColorBrush(this.optionsFontsAndColors.InactiveSelectionBackground);
        editor.SelectionBorderInactiveBrush = new SolidColorBrush(this.optionsFontsAndColors.SelectionBorderInactiveBrush);
        editor.OutliningMarginBackground = new SolidColorBrush(this.optionsFontsAndColors.OutliningMarginBackground);
        editor.SelectionMarginBackground = new SolidColorBrush(this.optionsFontsAndColors.SelectionMarginBackground);

        // The background is recomputed here so a color change also reaches read-only documents.
        SetEditorBackground();
      }

      // Each language takes its own tab size and styles. NC documents get only a tab size, and
      // unlisted keys use the default-text options.
      switch (this.CodeDocumentModel.LanguageKey)
      {
        case LanguageKey.MPNET:
          if (this.optionsMPNetTabs != null)
          {
            editor.Document.TabSize = this.optionsMPNetTabs.TabSize;
          }

          UpdateHighlightingStyleRegistry(this.optionsMPNetFontsAndColors, editor);
          break;

        case LanguageKey.Mill:
          if (this.optionsMPTabs != null)
          {
            editor.Document.TabSize = this.optionsMPTabs.TabSize;
          }

          UpdateHighlightingStyleRegistry(this.optionsMPFontsAndColors, editor);
          break;

        case LanguageKey.NC:
          if (this.optionsNCTabs != null)
          {
            editor.Document.TabSize = this.optionsNCTabs.TabSize;
          }
          break;

        case LanguageKey.VBScript:
          if (this.optionsVBScriptTabs != null)
          {
            editor.Document.TabSize = this.optionsVBScriptTabs.TabSize;
          }

          UpdateHighlightingStyleRegistry(this.optionsVBScriptFontsAndColors, editor);
          break;

        default:
          if (this.optionsDefaultTextTabs != null)
          {
            editor.Document.TabSize = this.optionsDefaultTextTabs.TabSize;
          }

          UpdateHighlightingStyleRegistry(this.optionsDefaultTextFontsAndColors, editor);
          break;
      }
    }

    /// <summary>
    /// Sets the product from the streams header.
    /// </summary>
    /// <param name="codeStream">The code stream.</param>
    private void SetProductFromStream(string codeStream)
    {
      // Reads the product from the header only when the text starts with "[POST_VERSION]", in any
      // letter case. Otherwise Product is left unchanged.
      if (codeStream == null)
      {
        return;
      }

      if (codeStream.StartsWith("[POST_VERSION]", StringComparison.OrdinalIgnoreCase))
      {
        var lineEnd = codeStream.IndexOf('\n');
        // Only the first line is examined, or the whole text when it contains no newline.
        var post = lineEnd < 0 ? codeStream : codeStream.Substring(0, lineEnd);
        // Takes the first "P" followed by a digit on that line. For example, the first line
        // "[POST_VERSION] X P2" yields "P2", which selects Lathe.
        var version = Regex.Match(post, @"P\d").Value;
        switch (version)
        {
          case "P0":
            this.Product = ProductType.Mill;
            break;

          case "P1":
            this.Product = ProductType.Router;
            break;

          case "P2":
            this.Product = ProductType.Lathe;
            break;

          case "P3":
            this.Product = ProductType.Wire;
            break;

          case "P4":
            this.Product = ProductType.Update;
            break;
          default:
            // Any other code, or no match, returns without touching Product or the document's
            // properties.
            return;
        }

        // Mirrors the detected product into the document's Properties, the same key that the
        // product command writes.
        this.SyntaxEditor.Document.Properties["ProductType"] = this.Product;
      }
    }

    #endregion

    #region IDocumentFileContent implementation

    object IDocumentContent.Content
    {
      // The document content is the model object itself, not this view model.
      get { return this.ModelObject; }
    }

    IFileFormat IDocumentFileContent.FileFormat { get; set; }
    IFileExporter IDocumentFileContent.DefaultExporter { get; set; }
    DateTime IDocumentFileContent.LastSerialized { get; set; }

    void IDocumentContent.ClearIsModified()
    {
      // Clears the model's flag through IsModified. The editor document's flag is synced only when
      // an "IsModified" notification is raised.
      this.IsModified = false;
    }

    #endregion

    #region IFindReplaceSource implementation

    /// <summary>
    /// Gets a value indicating whether this instance can replace.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance can replace; otherwise, <c>false</c>.
    /// </value>
    public bool CanReplace
    {
      get
      {
        // The helper is shared by every find/replace member, so each one points it at this editor
        // before forwarding the call.
        this.syntaxEditorSource.Editor = this.SyntaxEditor;
        return this.syntaxEditorSource.CanReplace;
      }
    }
    
    /// <summary>
    /// Gets the starting find text.
    /// </summary>
    /// <returns>
    /// The starting find text.
    /// </returns>
    public string GetStartingFindText()
    {
      this.syntaxEditorSource.Editor = this.SyntaxEditor;
      return this.syntaxEditorSource.GetStartingFindText();
    }

    /// <summary>
    /// Determines whether the specified find text and options contain matches.
    /// </summary>
    /// <param name="options">The options.</param>
    /// <returns>
    ///   <c>true</c> if contains; otherwise, <c>false</c>.
    /// </returns>
    public bool Contains(FindReplaceOptions options)
    {
      this.syntaxEditorSource.Editor = this.SyntaxEditor;
      return this.syntaxEditorSource.Contains(options);
    }

    /// <summary>
    /// Find the next match.
    /// </summary>
    /// <param name="options">The find/replace options.</param>
    /// <param name="wrapped">au parameter set to true if the search wrapped when looking for the item.</param>
    /// <returns>true if the text is found; otherwise, false.</returns>
    public bool FindNext(FindReplaceOptions options, out bool wrapped)
    {
      this.syntaxEditorSource.Editor = this.SyntaxEditor;
      return this.syntaxEditorSource.FindNext(options, out wrapped);
    }

    /// <summary>
    /// Replaces the next match.
    /// </summary>
    /// <param name="options">The replace options.</param>
    /// <param name="wrapped">au parameter set to true if the search wrapped when looking for the item.</param>
    /// <returns>true if the text is replaced; otherwise, false.</returns>
    public bool ReplaceNext(FindReplaceOptions options, out bool wrapped)
    {
      this.syntaxEditorSource.Editor = this.SyntaxEditor;
      return this.syntaxEditorSource.ReplaceNext(options, out wrapped);
    }

    /// <summary>
    /// Replaces all matches.
    /// </summary>
    /// <param name="options">The replace options.</param>
    /// <returns>
    /// The number of replaced matches.
    /// </returns>
    public int ReplaceAll(FindReplaceOptions options)
    {
      this.syntaxEditorSource.Editor = this.SyntaxEditor;
      return this.syntaxEditorSource.ReplaceAll(options);
    }

    /// <summary>
    /// Moves the cursor to the beginning of the source.
    /// </summary>
    public void MoveToStart()
    {
      this.syntaxEditorSource.Editor = this.SyntaxEditor;
      this.syntaxEditorSource.MoveToStart();
    }

    /// <summary>
    /// Moves the cursor to the end of the source.
    /// </summary>
    public void MoveToEnd()
    {
      this.syntaxEditorSource.Editor = this.SyntaxEditor;
      this.syntaxEditorSource.MoveToEnd();
    }
    #endregion

    #region IGoToTarget implementation

    /// <summary>
    /// Go-to navigation works directly on the editor's document and caret.
    /// </summary>
    IEditorDocument IGoToTarget.Document { get { return this.SyntaxEditor.Document; } }
    ICaret IGoToTarget.Caret { get { return this.SyntaxEditor.Caret; } }
    #endregion

    /// <summary>
    /// Defines a navigation direction.
    /// </summary>
    public enum NavigationDirection
    {
      First,
      Next,
      Previous,
      Last
    }
  }
}
