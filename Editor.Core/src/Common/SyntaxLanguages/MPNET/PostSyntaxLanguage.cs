/*
 * Defines the MPNET language for the editor. It registers the lexer, parser, token tagger and
 * outliner, and registers itself as the mouse input sink for editor views. Characters typed into
 * the document open completion lists built from parse data or from the debugger manager's
 * edit-time keyword, state, indexer and format lists. A PostEvent of type UpdateSyntaxWord
 * rewrites the lexer's dynamic pattern groups from those same edit-time lists, so highlighting
 * follows the current keyword set. A left click in the indicator margin scans the clicked line's
 * tokens and toggles a breakpoint over the whole line.
 */
using CodeExpert.Shared.Debugger;
using CodeExpert.Shared.Events;
using Editor.Common.SyntaxLanguages.MPNET.Lexer;
using Editor.Common.SyntaxLanguages.MPNET.Parser;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.EditActions;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.Text.Tagging;
using DynamicLexicalPatternGroup = ActiproSoftware.Text.Lexing.Implementation.DynamicLexicalPatternGroup;
using DynamicLexicalPattern = ActiproSoftware.Text.Lexing.Implementation.DynamicLexicalPattern;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using CompletionItem = ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionItem;
using CompletionSession = ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionSession;
using DynamicLexicalState = ActiproSoftware.Text.Lexing.Implementation.DynamicLexicalState;
using CommonImage = ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.CommonImage;
using CompletionSelection = ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.CompletionSelection;
using CommonImageSourceProvider = ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.CommonImageSourceProvider;
using HtmlContentProvider = ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation.HtmlContentProvider;
using CompletionMatchOptions = ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.CompletionMatchOptions;

namespace Editor.Common.SyntaxLanguages.MPNET
{
    /// <summary>
    /// Represents language for syntax highlighting.
    /// </summary>
    public class PostSyntaxLanguage : SyntaxLanguageBase, IEditorViewMouseInputEventSink
    {
        #region Private Members
        /// <summary>
        /// Built once in the constructor and shared by two consumers: the token tagger provider
        /// registered there, and GetHighlightingStyleRegistry, which returns its Registry.
        /// </summary>
        private readonly PostClassificationTypeProvider classificationTypeProvider;
        /// <summary>
        /// The lexer instance registered as the ILexer service. OnPostEvent rewrites this same
        /// instance's pattern groups, so keyword updates reach every document lexed through this
        /// language.
        /// </summary>
        private readonly PostLexer postLexer;
        /// <summary>
        /// Held only to subscribe OnPostEvent to PostEvent at the end of the constructor.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        #endregion

        #region Constructors

        /// <summary>
        /// Creates the lexer from the embedded MPNET definition, the classification types, the
        /// parser and outliner, links the debugger's keywords and listens for post events.
        /// </summary>
        public PostSyntaxLanguage(IEventAggregator eventAggregator, CodeExpert.Shared.Debugger.DebuggerManager debuggerManager)
            : base(Editor.Models.LanguageKey.MPNET.ToString())
        {
            // Both arguments are checked before any service is created or registered, so a null
            // argument throws before the language is half set up.
            this.eventAggregator = eventAggregator ?? throw new ArgumentNullException(nameof(eventAggregator));
            this.DebuggerManager = debuggerManager ?? throw new ArgumentNullException(nameof(debuggerManager));

            // Created before the services because the token tagger provider registered below is
            // handed this same instance.
            this.classificationTypeProvider = new PostClassificationTypeProvider(new ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation.HighlightingStyleRegistry());
            this.postLexer = new PostLexer();
            // The lexer is already registered as a service when the language is initialized from
            // the resource stream on the next line; that call receives this language and its key
            // name.
            this.RegisterService<ILexer>(this.postLexer);
            InitializeLanguageFromResourceStream(this, Editor.Models.LanguageKey.MPNET.ToString());

            // The parser receives the same debugger manager that the completion lists and
            // OnPostEvent query.
            this.RegisterService<IParser>(new PostParser(debuggerManager));
            this.RegisterService(new Token.PostTokenTaggerProvider(this.classificationTypeProvider));
            // The outliner's factory builds a new PostOutliningSource for each snapshot it is
            // given.
            this.RegisterService<ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.IOutliner>(
                new ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation.TokenOutliner(snapshot => new CodeOutlining.PostOutliningSource(snapshot)));
            // Registering the language itself as the mouse sink is what routes editor views'
            // mouse-down events to the breakpoint toggling in NotifyMouseDown.
            this.RegisterService<IEditorViewMouseInputEventSink>(this);
            // When true, NotifyDocumentTextChanged requests a completion session as soon as a new
            // word starts being typed.
            this.CanShowCompletionListForNewWords = true;

            // With ThreadOption.PublisherThread, OnPostEvent runs synchronously on whichever
            // thread publishes the event. Passing false for keepSubscriberReferenceAlive makes the
            // aggregator hold only a weak reference, so this subscription does not by itself keep
            // the language alive.
            this.eventAggregator.GetEvent<PostEvent>().Subscribe(this.OnPostEvent, ThreadOption.PublisherThread, false);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns the highlighting style registry for the current language.
        /// </summary>
        /// <returns>The highlighting style registry for the current language.</returns>
        public override IHighlightingStyleRegistry GetHighlightingStyleRegistry()
        {
            // Returns the registry held by the classification type provider built in the
            // constructor, so highlighting styles and the tagger's classifications come from one
            // source.
            return classificationTypeProvider.Registry;
        }

        /// <summary>
        /// Notifies the syntax language that the text of the document has changed.
        /// </summary>
        /// <param name="editor">The syntax editor for the syntax language.</param>
        /// <param name="e">An <see cref="EditorSnapshotChangedEventArgs" /> that contains the event data.</param>
        public override void NotifyDocumentTextChanged(SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            // A typed word start takes priority: the method returns right after the request, so
            // the trigger characters below are not examined for that change.
            if (CanShowCompletionListForNewWords && e.IsTypedWordStart)
            {
                RequestIntelliPromptCompletionSession(editor);
                return;
            }

            // TypedText is null for changes that were not typed. The backspace branch below is
            // reached only in that case.
            if (e.TypedText != null)
            {
                // Each trigger closes all open sessions first because every Show method returns
                // early when a completion session is already open; without the close, a list left
                // open would block the new one.
                switch (e.TypedText)
                {
                    case ".":
                        editor.IntelliPrompt.CloseAllSessions();
                        this.ShowStateCompletionList(editor);
                        break;
                    case "[":
                        editor.IntelliPrompt.CloseAllSessions();
                        this.ShowIndexerCompletionList(editor);
                        break;
                    case "(":
                        editor.IntelliPrompt.CloseAllSessions();
                        this.ShowApiParameterCompletionList(editor);
                        break;
                    case " ":
                        // A space opens the equal-sign list only when the changed range's end line
                        // now ends with "= ". For example, "x.Format = " qualifies, while "x = y "
                        // does not.
                        if (e.ChangedSnapshotRange.EndLine.Text.EndsWith(@"= ", StringComparison.OrdinalIgnoreCase))
                        {
                            editor.IntelliPrompt.CloseAllSessions();
                            this.ShowEqualSignCompletionList(editor);
                        }
                        break;
                    // The backslash does not close open sessions.
                    // RequestIntelliPromptCompletionSession returns on its own if a completion
                    // session is already open.
                    case @"\":
                        RequestIntelliPromptCompletionSession(editor);
                        break;
                }
            }
            else if (e.TextChange.Type == TextChangeTypes.Backspace)
            {
                // After a backspace, completion is requested again so a list can reappear over the
                // shortened word. The same open-session and nearest-token checks apply.
                RequestIntelliPromptCompletionSession(editor);
            }
        }
        /// <summary>
        /// Set once in the constructor. Its EditTimeBehavior supplies the token states, indexer
        /// values, override, format and keyword lists that both the completion lists and the lexer
        /// updates read.
        /// </summary>
        public CodeExpert.Shared.Debugger.DebuggerManager DebuggerManager { get; }
        #endregion

        #region Properties
        /// <summary>
        /// Set to true in the constructor. When false, typing a new word no longer requests
        /// completion, but the trigger characters and backspace still do.
        /// </summary>
        public bool CanShowCompletionListForNewWords { get; set; }

        /// <summary>
        /// Exposes the same provider instance that the token tagger provider was built with.
        /// </summary>
        public PostClassificationTypeProvider PostClassificationTypeProvider => classificationTypeProvider;

        /// <summary>
        /// Notifies the syntax language that the text of the document is changing.
        /// </summary>
        /// <param name="editor">The syntax editor for the syntax language.</param>
        /// <param name="e">The event data.</param>
        public override void NotifyDocumentTextChanging(SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
        }

        /// <summary>
        /// Notifies the syntax language that the active editor view has changed.
        /// </summary>
        /// <param name="editor">The syntax editor for the syntax language.</param>
        /// <param name="e">An <see cref="EditorViewChangedEventArgs" /> that contains the event data.</param>
        public override void NotifyActiveEditorViewChanged(SyntaxEditor editor, EditorViewChangedEventArgs e)
        {
        }

        /// <summary>
        /// Determines whether a breakpoint is allowed for the specified token key.
        /// </summary>
        /// <param name="key">The key or name.</param>
        /// <returns>
        /// <c>true</c> if a breakpoint is allowed for the specified key; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsBreakPointAllowed(string key)
        {
            // Keys are lexer token keys. NotifyMouseDown toggles a breakpoint on the first token
            // of a line whose key is listed here. Any other key, including null, falls past the
            // switch to the false return.
            switch (key)
            {
                case "KeywordLine":
                case "KeywordOperator":
                case "KeywordApi":
                case "TokensSystem":
                case "TokensUser":
                case "TokensOverrideSystem":
                case "TokensOverrideUser":
                case "KeywordAllTokenState":
                case "KeywordBlockEnd":
                case "CallBackBlocksSystem":
                case "CallBackBlocksUser":
                case "CallBackBlocksOverride":
                case "PostBlocksSystem":
                case "PostBlocksUser":
                case "PostBlocksOverrideSystem":
                case "PostBlocksOverrideUser":
                case "MachineLayerBlocksSystem":
                case "MachineLayerBlocksUser":
                case "MachineLayerBlocksOverride":
                case "KeywordOutputCallBackStart":
                case "KeywordPostBlockStart":
                case "KeywordMachineLayerStart":
                case "Identifier":
                    return true;
            }

            return false;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Replaces a group's patterns with one pattern per keyword name. An empty keyword list
        /// returns before the Clear, so the group keeps its previous patterns rather than being
        /// emptied.
        /// </summary>
        private static void AssignDynamicLexicalPatternGroup(DynamicLexicalPatternGroup lexicalPatternGroup,
            IEnumerable<IIntellisensePostItem> keywords)
        {
            // Materializing the sequence once means Any and the loop do not enumerate the source
            // twice; a sequence that is already a list is used as it is.
            var localKeywords = keywords as IList<IIntellisensePostItem> ?? keywords.ToList();
            if (localKeywords.Any() == false)
            {
                return;
            }

            lexicalPatternGroup.Patterns.Clear();
            // Where runs lazily inside the loop, so each Contains check sees the patterns added
            // for earlier keywords in the same pass.
            foreach (var word in localKeywords
                                            .Select(keyword => new DynamicLexicalPattern(keyword.Name))
                                            .Where(word => lexicalPatternGroup.Patterns.Contains(word) == false))
            {
                lexicalPatternGroup.Patterns.Add(word);
            }
        }

        /// <summary>
        /// Same replacement as above, but only keywords whose Overrides equals the given state are
        /// kept. The empty check runs on the unfiltered list: if keywords exist but none has that
        /// state, the group is cleared and left with no patterns.
        /// </summary>
        private static void AssignDynamicLexicalPatternGroup(DynamicLexicalPatternGroup lexicalPatternGroup,
            IEnumerable<IIntellisensePostItem> keywords, OverrideStates overRideState)
        {
            var localKeywords = keywords as IList<IIntellisensePostItem> ?? keywords.ToList();
            if (localKeywords.Any() == false)
            {
                return;
            }

            lexicalPatternGroup.Patterns.Clear();
            // The state filter runs before patterns are built, so one shared list such as Tokens
            // is split across several groups by state.
            foreach (var word in localKeywords.Where(keyword => keyword.Overrides == overRideState)
                                              .Select(keyword => new DynamicLexicalPattern(keyword.Name))
                                              .Where(word =>
                                                  lexicalPatternGroup.Patterns.Contains(word) == false))
            {
                lexicalPatternGroup.Patterns.Add(word);
            }
        }

        /// <summary>
        /// Appends the icon file name to the 16x16 icon resource path in the Editor.Core assembly,
        /// for example "override.png". Each call builds a new BitmapImage.
        /// </summary>
        private static DirectImageSourceProvider IntellisenseListItemImage(string icon)
        {
            return new DirectImageSourceProvider(
                new BitmapImage(
                    new Uri("pack://application:,,,/Editor.Core;component/Resources/Icons/16x16/" + icon,
                        UriKind.RelativeOrAbsolute)));
        }

        /// <summary>
        /// Walks backward from the caret to the nearest non-whitespace token on the current line.
        /// The completion edit action runs only when such a token exists and its id is not one of
        /// those listed below.
        /// </summary>
        private static void RequestIntelliPromptCompletionSession(SyntaxEditor editor)
        {
            // Returns at once if a completion session is already open, so repeated triggers do not
            // stack sessions.
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            var reader = editor.ActiveView.GetReader();
            var showInternalIntellisensePopup = false;
            // When the caret is at the start of the line, the loop never runs, the flag stays
            // false, and nothing is requested.
            while (!reader.IsAtSnapshotLineStart)
            {
                var token = reader.ReadTokenReverse();
                // Whitespace tokens are skipped and the reverse walk continues toward the line
                // start.
                if (!reader.IsCharacterWhitespace)
                {
                    // The twelve case labels fall through to a single return, so a nearest token
                    // with any of these ids ends the method without a popup.
                    switch (token.Id)
                    {
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 30:
                        case 34:
                        case 37:
                        case 38:
                        case 69:
                        case 70:
                        case 71:

                        case 72:
                            return;
                    }

                    showInternalIntellisensePopup = true;
                }

                // Only the nearest non-whitespace token is judged: once it passes the id check,
                // the loop stops.
                if (showInternalIntellisensePopup)
                {
                    break;
                }
            }

            // Reached with a false flag only when the line start came before any non-whitespace
            // token, for example on a line holding only spaces.
            if (showInternalIntellisensePopup == false)
            {
                return;
            }

            // The editor is focused first. The action runs only if CanExecute allows it for the
            // active view.
            editor.Focus();
            IEditAction action = new RequestIntelliPromptCompletionSessionAction();
            if (action.CanExecute(editor.ActiveView))
            {
                editor.ActiveView.ExecuteEditAction(action);
            }
        }

        /// <summary>
        /// Handler attached to every session built by CreateCompletionSession. On open, it marks
        /// the first item as an exact selection. The callers sort before opening, except the
        /// indexer list, so this is usually the first item in sorted order. Sessions with no items
        /// are left without a selection.
        /// </summary>
        private static void SessionOpened(object sender, EventArgs e)
        {
            if (!(sender is CompletionSession session))
            {
                return;
            }

            if (session.Items.Any() == false)
            {
                return;
            }

            session.Selection = new CompletionSelection(session.Items[0],
                CompletionSelectionState.Exact);
        }

        /// <summary>
        /// Shared factory for every list in this class: matching is case-insensitive, unmatched
        /// items are filtered out, matched text is highlighted, and no commit happens without the
        /// popup. Each new session gets its own SessionOpened subscription.
        /// </summary>
        private static CompletionSession CreateCompletionSession()
        {
            var session = new CompletionSession
            {
                CanCommitWithoutPopup = false,
                CanFilterUnmatchedItems = true,
                CanHighlightMatchedText = true,
                MatchOptions = CompletionMatchOptions.IsCaseInsensitive
            };
            session.Opened += SessionOpened;

            return session;
        }

        /// <summary>
        /// Runs after "." is typed. It identifies the token before the dot and fills the list by
        /// that token's text: API members, Python math members, or the states and override keywords
        /// of a known debugger token.
        /// </summary>
        private void ShowStateCompletionList(SyntaxEditor editor)
        {
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            editor.Focus();
            var reader = editor.ActiveView.GetReader();
            var lineText = reader.SnapshotLine.Text;
            IToken token;
            // When the line contains a dot, the reader moves back through the dot nearest the
            // caret and then reads the token before it. For "Api." with the caret after the dot,
            // TokenText becomes "Api". Without a dot, the token just before the caret is read.
            if (lineText.Contains("."))
            {
                reader.ReadCharacterReverseThrough('.');
                token = reader.ReadTokenReverse();
            }
            else
            {
                token = reader.ReadTokenReverse();
            }


            // No token before the dot means there is nothing to look up, so no session is created.
            if (token == null)
            {
                return;
            }

            var session = CreateCompletionSession();
            // Branches on the text of the last token read, not on its id.
            switch (reader.TokenText)
            {
                case "Api":
                    {


                        // The parse data comes from parsing an empty string with this language,
                        // not the editor text; only its keyword collections are read. A null or
                        // non-PostParseData result ends the method without a popup.
                        var data = SyntaxLanguageParsingExtensions.Parse(this, string.Empty) as PostParseData;
                        if (data == null)
                        {
                            return;
                        }

                        // An entry named "Api" in any casing is left out, so after "Api." only its
                        // members are offered.
                        foreach (var item in data.ApiKeywords
                            .Where(item => string.Compare(item.Name, "Api",
                                               StringComparison.OrdinalIgnoreCase) != 0))
                        {
                            session.Items.Add(new CompletionItem(item.Name,
                                new CommonImageSourceProvider(CommonImage.Property),
                                new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture,
                                    @"<span style=""color: black;"">{0}</span>",
                                    item.Description))));
                        }
                    }
                    break;
                case "Python":
                    {
                        var data = SyntaxLanguageParsingExtensions.Parse(this, string.Empty) as PostParseData;
                        // A line that already contains "Api." gets no Python list, for example
                        // "Api.Python.". That check is case-sensitive.
                        if (data == null || lineText.Contains(@"Api."))
                        {
                            return;
                        }

                        foreach (var item in data.PythonMathKeywords
                            .Where(item => string.Compare(item.Name, "Python",
                                               StringComparison.OrdinalIgnoreCase) != 0))
                        {
                            session.Items.Add(new CompletionItem(item.Name,
                                new CommonImageSourceProvider(CommonImage.Property),
                                new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture,
                                    @"<span style=""color: black;"">{0}</span>",
                                    item.Description))));
                        }
                    }
                    break;
                default:
                    {
                        // For any other token text, the token's states are listed with the column
                        // icon if the debugger knows the token. A null states lookup returns at
                        // once, so the override keywords below are not added either.
                        if (DebuggerManager.EditTimeBehavior.FindTextToken(reader.TokenText) != null)
                        {
                            var stateLookup = DebuggerManager.EditTimeBehavior.FindTextTokenStates(reader.TokenText);
                            if (stateLookup == null)
                            {
                                return;
                            }

                            if (stateLookup.Count > 0)
                            {
                                foreach (var state in stateLookup)
                                {
                                    session.Items.Add(new CompletionItem(state.Name,
                                        new CommonImageSourceProvider(CommonImage.Column),
                                        new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture,
                                            @"<span style=""color: black;"">{0}</span>",
                                            state.Description))));
                                }
                            }
                        }

                        // Override keywords are added for known tokens and also when the token
                        // before the dot is "]". For example, "Tok[1]." gets overrides but no
                        // states, because "]" is not itself a known token.
                        if (DebuggerManager.EditTimeBehavior.FindTextToken(reader.TokenText) != null ||
                            reader.TokenText == "]")
                        {
                            var overRideKeywords = DebuggerManager.EditTimeBehavior.OverrideKeywords;

                            // One image provider is shared by all override items in this list, so
                            // only one bitmap is built per popup.
                            var imageSourceProvider = IntellisenseListItemImage("override.png");
                            foreach (var item in overRideKeywords
                                .Where(
                                    item =>
                                        string.Compare(item.Name, "description",
                                            StringComparison.OrdinalIgnoreCase) != 0 &&
                                        string.Compare(item.Name, "function",
                                            StringComparison.OrdinalIgnoreCase) != 0))
                            {
                                // Inserting at Count appends to the end. The final order is set by
                                // SortItems before the popup opens.
                                session.Items.Insert(session.Items.Count, new CompletionItem(item.Name,
                                    imageSourceProvider));
                            }
                        }
                        break;
                    }
            }

            // An empty session is never opened. Sorting before Open means SessionOpened's
            // first-item selection picks the first item alphabetically.
            if (session.Items.Count > 0)
            {
                session.SortItems();
                session.Open(editor.ActiveView);
            }
        }

        /// <summary>
        /// Runs after "[" is typed. It reads back through the bracket and the token before it, then
        /// lists that token's indexer values with the indexer icon.
        /// </summary>
        private void ShowIndexerCompletionList(SyntaxEditor editor)
        {
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            editor.Focus();
            var reader = editor.ActiveView.GetReader();
            reader.ReadCharacterReverseThrough('[');
            // No token before the bracket ends the method before any debugger lookup.
            if (reader.ReadTokenReverse() == null)
            {
                return;
            }


            // The pattern match fails for null and for any result that is not an IList of strings,
            // and both cases end without a popup.
            if (!(DebuggerManager.EditTimeBehavior.FindIndexerValuesForToken(reader.TokenText) is IList<string> lookups))
            {
                return;
            }

            var session = CreateCompletionSession();

            var imageSourceProvider = IntellisenseListItemImage("indexer.png");
            // The values keep the lookup's order because this list is not sorted. SessionOpened
            // preselects the first value.
            foreach (var lookup in lookups)
            {
                session.Items.Add(new CompletionItem(lookup, imageSourceProvider));
            }

            // Unlike the other lists, this opens without a count check, so an empty lookup still
            // opens an empty session.
            session.Open(editor.ActiveView);
        }

        /// <summary>
        /// Runs after "(" is typed. It finds the token that names the call and offers API parameter
        /// lists, but only when that token's text is "Api".
        /// </summary>
        private void ShowApiParameterCompletionList(SyntaxEditor editor)
        {
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            editor.Focus();
            var reader = editor.ActiveView.GetReader();
            var lineText = reader.SnapshotLine.Text;
            IToken token = null;
            // If the line has a dot, the token before the dot nearest the caret is used. For
            // "Api.JobSetup(", TokenText is "Api".
            if (lineText.Contains("."))
            {
                reader.ReadCharacterReverseThrough('.');
                token = reader.ReadTokenReverse();
            }
            else if (lineText.Contains("("))
            {
                // With no dot, the reader moves back through the parenthesis and keeps reading
                // tokens backward until it reaches id 2, id 12, or runs out of tokens.
                reader.ReadCharacterReverseThrough('(');
                token = reader.ReadTokenReverse();

                // "token is object" is a non-null test. Running out of tokens leaves token null,
                // and the check below then ends the method.
                while (token is object && token.Id != 2)
                {
                    if (token.Id == 12)
                    {
                        break;
                    }

                    token = reader.ReadTokenReverse();
                }
            }


            if (token == null)
            {
                return;
            }

            var session = CreateCompletionSession();
            // Only "Api" is handled; any other token text leaves the session empty, and it is
            // never opened.
            switch (reader.TokenText)
            {
                case "Api":
                    {
                        // As in the dot list, the parse data comes from an empty string and only
                        // its keyword collections are read.
                        var data = SyntaxLanguageParsingExtensions.Parse(this, string.Empty) as PostParseData;
                        if (data == null)
                        {
                            return;
                        }

                        // JobSetup is tested before Buffer, so a line containing both gets the
                        // JobSetup parameters. Both tests are case-sensitive substring checks on
                        // the whole line.
                        if (lineText.Contains("JobSetup"))
                        {
                            // Any entry named "api" in any casing is skipped.
                            foreach (var item in data.ApiJobSetupParameterKeywords
                                .Where(item => string.Compare(item.Name, "api",
                                                   StringComparison.OrdinalIgnoreCase) != 0))
                            {
                                session.Items.Add(new CompletionItem(item.Name,
                                    new CommonImageSourceProvider(CommonImage.Property),
                                    new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture,
                                        @"<span style=""color: black;"">{0}</span>",
                                        item.Description))));
                            }
                        }
                        else if (lineText.Contains("Buffer"))
                        {
                            // Buffer parameters come from the debugger's edit-time lists rather
                            // than from the parse data. They are shown with the override icon, and
                            // "description" and "function" are excluded as in the dot list.
                            var overRideKeywords = DebuggerManager.EditTimeBehavior.ApiBufferParameterKeywords;

                            var imageSourceProvider = IntellisenseListItemImage("override.png");
                            foreach (var item in overRideKeywords
                                .Where(
                                    item =>
                                        string.Compare(item.Name, "description",
                                            StringComparison.OrdinalIgnoreCase) != 0 &&
                                        string.Compare(item.Name, "function",
                                            StringComparison.OrdinalIgnoreCase) != 0))
                            {
                                session.Items.Insert(session.Items.Count, new CompletionItem(item.Name,
                                    imageSourceProvider));
                            }
                        }
                        
                    }
                    break;
            }

            // As in the dot list, the items are sorted before opening so the preselected first
            // item is the first one alphabetically.
            if (session.Items.Count > 0)
            {
                session.SortItems();
                session.Open(editor.ActiveView);
            }
        }

        /// <summary>
        /// Runs after a space that leaves the line ending in "= ". Only lines that contain a dot
        /// and the text "Format" get a list, filled from the debugger's Formats.
        /// </summary>
        private void ShowEqualSignCompletionList(SyntaxEditor editor)
        {
            if (editor.IntelliPrompt.Sessions.Contains(IntelliPromptSessionTypes.Completion))
            {
                return;
            }

            editor.Focus();
            var reader = editor.ActiveView.GetReader();
            var lineText = reader.SnapshotLine.Text;
            IToken token = null;
            // Without a dot on the line, token stays null and the method returns without a popup.
            if (lineText.Contains("."))
            {
                // The reader moves back to the dot and then reads a token forward from there; a
                // null result ends the method.
                reader.ReadTextReverse('.');
                token = reader.ReadToken();
            }

            if (token == null)
            {
                return;
            }

            var session = CreateCompletionSession();
            // Returns unless parsing yields PostParseData, even though the list itself comes from
            // the debugger's Formats rather than from that data.
            if (!(SyntaxLanguageParsingExtensions.Parse(this, string.Empty) is PostParseData))
                return;

            // The check is a case-sensitive substring test on the whole line, so "x.Format = "
            // qualifies but "x.format = " does not.
            if (lineText.Contains("Format"))
            {
                foreach (var item in DebuggerManager.EditTimeBehavior.Formats)
                {
                    session.Items.Add(new CompletionItem(item.Name,
                        new CommonImageSourceProvider(CommonImage.Column),
                        new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture,
                            @"<span style=""color: black;"">{0}</span>",
                            item.Description))));
                }
                session.SortItems();
            }

            // An empty session is not opened, for example when Formats has no entries.
            if (session.Items.Count > 0)
            {
                session.Open(editor.ActiveView);
            }
        }

        /// <summary>
        /// Only UpdateSyntaxWord events are handled. Each dynamic pattern group of the lexer's
        /// "Default" state is refilled from the matching edit-time list, so newly defined words are
        /// lexed under the right token keys.
        /// </summary>
        private void OnPostEvent(PostEventArgs postEventArgs)
        {
            // Any exception thrown while rebuilding is caught and discarded here, so it never
            // reaches the code that published the event.
            try
            {
                if (postEventArgs.Type == PostEventType.UpdateSyntaxWord)
                {
                    // All pattern edits happen inside one change batch, which ends when the using
                    // block disposes it.
                    using (postLexer.CreateChangeBatch())
                    {
                        foreach (var state in postLexer.LexicalStates)
                        {
                            var lexicalPatternGroups = state.Key;
                            switch (lexicalPatternGroups)
                            {
                                // Only the state keyed "Default" is touched. Groups in other
                                // states, and groups whose token key has no case below, keep their
                                // current patterns.
                                case "Default":
                                    {
                                        foreach (var group in state.LexicalPatternGroups)
                                        {
                                            var tokenKey = group.TokenKey;
                                            switch (tokenKey)
                                            {
                                                // Each keyword group is filled from its own list
                                                // with the two-argument overload, so an empty list
                                                // leaves that group's old patterns in place.
                                                case "KeywordLine":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.LineKeywords);
                                                    break;
                                                case "KeywordOperator":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.OperatorKeywords);
                                                    break;
                                                case "KeywordOverride":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.OverrideKeywords);
                                                    break;
                                                case "KeywordMathOperator":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.MathOperatorKeywords);
                                                    break;
                                                case "KeywordLogic":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.LogicOperatorKeywords);
                                                    break;
                                                case "KeywordBoolean":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.BooleanOperatorKeywords);
                                                    break;
                                                case "KeywordApi":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.ApiKeywords);
                                                    break;
                                                case "KeywordPythonMath":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.PythonMathKeywords);
                                                    break;
                                                case "KeywordApiJobSetupParameter":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.ApiJobSetupParameterKeywords);
                                                    break;
                                                case "KeywordApiBufferParameter":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.ApiBufferParameterKeywords);
                                                    break;
                                                // All four token groups take the same Tokens list
                                                // and keep only entries with their Overrides state.
                                                // If Tokens has entries but none in a given state,
                                                // that group ends up empty.
                                                case "TokensSystem":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.Tokens
                                                        , overRideState: OverrideStates.System);
                                                    break;
                                                case "TokensUser":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.Tokens
                                                        , overRideState: OverrideStates.User);
                                                    break;
                                                case "TokensOverrideSystem":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.Tokens
                                                        , overRideState: OverrideStates.OverrideSystem);
                                                    break;
                                                case "TokensOverrideUser":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.Tokens
                                                        , overRideState: OverrideStates.OverrideUser);
                                                    break;
                                                case "FormatsSystem":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.Formats
                                                        , overRideState: OverrideStates.System);
                                                    break;
                                                case "FormatsUser":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.Formats
                                                        , overRideState: OverrideStates.User);
                                                    break;
                                                // FormatsOverride keeps OverrideSystem formats, so
                                                // formats in the OverrideUser state are placed in
                                                // none of the three format groups.
                                                case "FormatsOverride":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.Formats
                                                        , overRideState: OverrideStates.OverrideSystem);
                                                    break;
                                                // The PostBlocks groups follow the same four-way
                                                // state split as the token groups.
                                                case "PostBlocksSystem":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.PostBlocks
                                                        , overRideState: OverrideStates.System);
                                                    break;
                                                case "PostBlocksUser":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.PostBlocks
                                                        , overRideState: OverrideStates.User);
                                                    break;
                                                case "PostBlocksOverrideSystem":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.PostBlocks
                                                        , overRideState: OverrideStates.OverrideSystem);
                                                    break;
                                                case "PostBlocksOverrideUser":
                                                    AssignDynamicLexicalPatternGroup(lexicalPatternGroup: group
                                                        , keywords: DebuggerManager.EditTimeBehavior.PostBlocks
                                                        , overRideState: OverrideStates.OverrideUser);
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region IEditorViewMouseInputEventSink Interface

        /// <summary>
        /// Notifies the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorViewMouseInputEventSink"/> that a mouse input event occurred in the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/>.
        /// </summary>
        /// <param name="editorView">The <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/> where the mouse input event occurred.</param>
        /// <param name="e">The event data for the mouse event.</param>
        void IEditorViewMouseInputEventSink.NotifyMouseDown(IEditorView editorView, MouseButtonEventArgs e)
        {
            // Only an unhandled event with the left button pressed continues; a null event or any
            // other button returns at once.
            if ((e == null) || e.Handled || (e.LeftButton != MouseButtonState.Pressed))
            {
                return;
            }

            // The click position is taken relative to the view's visual element. Only hits on the
            // margin keyed "Indicator" go on to toggle a breakpoint.
            IHitTestResult hitTestResult = editorView.SyntaxEditor.HitTest(e.GetPosition(editorView.VisualElement));
            if (hitTestResult.Type != HitTestResultType.ViewMargin)
            {
                return;
            }

            if (!(hitTestResult.ViewMargin.Key == "Indicator"))
            {
                return;
            }

            // A margin hit with no view line, for example below the last line, does nothing.
            var viewLine = hitTestResult.ViewLine;

            if (viewLine == null)
            {
                return;
            }


            // The reader starts at the clicked view line and is moved back to the start of its
            // snapshot line, so token scanning always begins at the start of that line.
            var reader = viewLine.SnapshotRange.Snapshot.GetReader(viewLine.StartOffset);
            if (reader.IsAtSnapshotLineStart == false)
            {
                reader.GoToCurrentSnapshotLineStart();
            }

            // Scans tokens forward. The first token whose key passes IsBreakPointAllowed, on a
            // line whose view text does not end with "_", gets a breakpoint over its whole
            // snapshot line, and the scan stops. Lines ending in "_" let the scan continue onto
            // the next line, so a click on "a = b _" sets the breakpoint on the line that
            // completes the statement.
            while (!reader.IsAtSnapshotEnd)
            {
                IToken token = reader.Token;

                // The view line is looked up again for each token because the reader can cross
                // from a "_" line into the following lines.
                IEditorViewLine readerViewLine = editorView.SyntaxEditor.ActiveView.GetViewLine(reader.Position);
                if (IsBreakPointAllowed(token.Key) &&
                    readerViewLine.Text.EndsWith("_", StringComparison.OrdinalIgnoreCase) == false)
                {
                    // The range spans the reader's current snapshot line, from its start offset to
                    // its end offset, on the snapshot of the active selection's end.
                    TextSnapshotOffset endSnapshotOffset = editorView.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset;
                    var snapshot = endSnapshotOffset.Snapshot;
                    var lineTextRange = reader.SnapshotLine.TextRange;
                    int startOffset = lineTextRange.StartOffset;
                    lineTextRange = reader.SnapshotLine.TextRange;
                    TextSnapshotRange? value = new TextSnapshotRange(snapshot: snapshot
                        , startOffset: startOffset
                        , endOffset: lineTextRange.EndOffset);

                    endSnapshotOffset = editorView.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset;

                    // Breakpoints are stored through the document's indicator manager. If the
                    // document is not an IEditorDocument, the scan ends with nothing toggled.
                    if (!(endSnapshotOffset.Snapshot.Document is IEditorDocument editorDocument))
                    {
                        break;
                    }

                    // A new, enabled tag is built for each click and passed to Toggle together
                    // with the line range.
                    BreakpointIndicatorTag tag = new BreakpointIndicatorTag()
                    {
                        IsEnabled = true
                    };
                    endSnapshotOffset = editorView.SyntaxEditor.ActiveView.Selection.EndSnapshotOffset;
                    // The range is rebuilt on the current selection snapshot, using the same start
                    // and end offsets as the line range computed above.
                    TextSnapshotRange textRange = new TextSnapshotRange(endSnapshotOffset.Snapshot, value.Value.StartOffset, value.Value.EndOffset);

                    editorDocument.IndicatorManager.Breakpoints.Toggle(textRange, tag);

                    break;
                }

                // Reaching the end of a line that does not end with "_" stops the scan, so
                // clicking a line with no allowed token toggles nothing.
                if (reader.IsAtSnapshotLineEnd && readerViewLine.Text.EndsWith("_", StringComparison.OrdinalIgnoreCase) == false)
                {
                    break;
                }

                // Advances to the next token; the loop also stops at the end of the snapshot.
                reader.GoToNextToken();
            }

        }

        /// <summary>
        /// Notifies the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorViewMouseInputEventSink"/> that a mouse input event occurred in the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/> where the mouse input event occurred.</param>
        /// <param name="e">The event data for the mouse event.</param>
        void IEditorViewMouseInputEventSink.NotifyMouseEnter(IEditorView view, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Notifies the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorViewMouseInputEventSink"/> that a mouse input event occurred in the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/> where the mouse input event occurred.</param>
        /// <param name="e">The event data for the mouse event.</param>
        void IEditorViewMouseInputEventSink.NotifyMouseHover(IEditorView view, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Notifies the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorViewMouseInputEventSink"/> that a mouse input event occurred in the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/> where the mouse input event occurred.</param>
        /// <param name="e">The event data for the mouse event.</param>
        void IEditorViewMouseInputEventSink.NotifyMouseLeave(IEditorView view, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Notifies the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorViewMouseInputEventSink"/> that a mouse input event occurred in the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/> where the mouse input event occurred.</param>
        /// <param name="e">The event data for the mouse event.</param>
        void IEditorViewMouseInputEventSink.NotifyMouseMove(IEditorView view, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Notifies the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorViewMouseInputEventSink"/> that a mouse input event occurred in the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/>.
        /// </summary>
        /// <param name="view">The <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView"/> where the mouse input event occurred.</param>
        /// <param name="e">The event data for the mouse event.</param>
        void IEditorViewMouseInputEventSink.NotifyMouseUp(IEditorView view, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Notifies the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorViewMouseInputEventSink" /> that a mouse wheel rotation occurred in the <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView" />.
        /// </summary>
        /// <param name="view">The <see cref="T:ActiproSoftware.SyntaxEditor.IEditorView" /> where the mouse wheel rotation occurred.</param>
        /// <param name="e">The event data for the mouse wheel event.</param>
        void IEditorViewMouseInputEventSink.NotifyMouseWheel(IEditorView view, MouseWheelEventArgs e)
        {
        }
        #endregion
    }
}
