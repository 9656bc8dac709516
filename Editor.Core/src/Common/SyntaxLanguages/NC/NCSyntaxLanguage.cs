/*
 * Defines the NC language for the Actipro SyntaxEditor. The constructor registers a lexer, a
 * parser, a line commenter and taggers, and loads the language definition from a resource stream.
 * It then applies a configuration. UpdateFromNCConfiguration keeps its own NcConfig built from the
 * argument, sets the commenter's delimiters, and rewrites the lexer's comment and sync-point
 * patterns inside one change batch. The pattern properties read from that stored NcConfig, so they
 * follow the most recent configuration applied.
 */
using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using Editor.Common.SyntaxLanguages.NC.Lexer;
using Editor.Common.SyntaxLanguages.NC.Parser;
using Editor.Common.SyntaxLanguages.NC.Taggers;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using Editor.Models;
using Editor.NCConfiguration;
using NcConfig = Editor.NCConfiguration.NCConfiguration;

namespace Editor.Common.SyntaxLanguages.NC
{
    public class NCSyntaxLanguage : SyntaxLanguageBase
    {
        private readonly Editor.Common.SyntaxLanguages.NC.Lexer.NCClassificationTypeProvider classificationTypeProvider;
        private readonly NCLexer nclexer;
        private NcConfig ncconfiguration;

        /// <summary>
        /// Uses a default-constructed NcConfig, so comment and sync-point patterns come from its
        /// defaults.
        /// </summary>
        public NCSyntaxLanguage()
            : this(new NcConfig())
        {
        }

        /// <summary>
        /// Creates the lexer from the embedded NC definition, the parser, the line commenter and
        /// the taggers, then takes the comment delimiters and sync-point pattern of the
        /// configuration.
        /// </summary>
        public NCSyntaxLanguage(NcConfig configuration)
            : base(LanguageKey.NC.ToString())
        {
            // The provider gets its own new style registry, and GetHighlightingStyleRegistry hands
            // that same registry to the editor.
            this.classificationTypeProvider = new Editor.Common.SyntaxLanguages.NC.Lexer.NCClassificationTypeProvider(new HighlightingStyleRegistry());
            this.nclexer = new NCLexer();
            // The lexer is kept in a field because UpdateLexerFromNcConfiguration later edits its
            // lexical states directly.
            this.RegisterService<ILexer>(this.nclexer);
            InitializeLanguageFromResourceStream(this, LanguageKey.NC.ToString());

            this.RegisterService<IParser>(new NCParser());
            this.RegisterService<ILineCommenter>(new NCLineBasedCommenter());
            this.RegisterService(new NCTokenTaggerProvider(this.classificationTypeProvider));
            // Each code document gets its own SyncPointTagger, created by this factory.
            this.RegisterService(new CodeDocumentTaggerProvider<SyncPointTagger>(document => new SyncPointTagger(document)));

            // Starts as an empty map, and this class only exposes it.
            this.ExtentAddressCharacters = new Dictionary<IParseTarget, IEnumerable<string>>();
            // Must come after the ILineCommenter registration. UpdateFromNCConfiguration casts
            // that service and sets its delimiters, so without a registered commenter the setter
            // call would fail.
            UpdateFromNCConfiguration(configuration);
        }

        /// <summary>
        /// These three read from the stored NcConfig, not from the object passed to the
        /// constructor.
        /// </summary>
        public CommandPattern SyncPointPattern => this.ncconfiguration.SyncPointPattern;
        public CommandPattern ToolCalloutPattern => this.ncconfiguration.ToolCalloutPattern;
        public Dictionary<IParseTarget, IEnumerable<string>> ExtentAddressCharacters { get; }
        public CommandPattern CommentPattern => this.ncconfiguration.GetCommentPattern();

        public void UpdateFromNCConfiguration(NcConfig configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException(nameof(configuration));

            // The pattern properties read from this new instance, which replaces the previous one
            // on every update.
            this.ncconfiguration = new NcConfig(configuration);

            // The hard cast requires the registered commenter to be an NCLineBasedCommenter, as
            // the constructor registers.
            var commenter = (NCLineBasedCommenter)this.GetService<ILineCommenter>();
            commenter.StartDelimiter = configuration.CommentStart;
            commenter.EndDelimiter = configuration.CommentEnd;

            // The lexer is updated from the argument, while the properties read from the stored
            // NcConfig built from it.
            UpdateLexerFromNcConfiguration(configuration);
        }

        /// <summary>
        /// Returns the registry created in the constructor, which the token tagger's classification
        /// provider also uses.
        /// </summary>
        public override IHighlightingStyleRegistry GetHighlightingStyleRegistry()
        {
            return classificationTypeProvider.Registry;
        }

        private void UpdateLexerFromNcConfiguration(NcConfig configuration)
        {
            // Sets the group to regex or explicit matching based on IsRegex, then replaces all its
            // patterns with the single pattern text.
            void ReplacePattern(DynamicLexicalPatternGroup patternGroup, CommandPattern pattern)
            {
                patternGroup.PatternType = pattern.IsRegex
                    ? DynamicLexicalPatternType.Regex
                    : DynamicLexicalPatternType.Explicit;
                patternGroup.Patterns.Clear();
                patternGroup.Patterns.Add(new DynamicLexicalPattern(pattern.Text));
            }

            // Every pattern edit happens inside one change batch that is closed when the using
            // block disposes it.
            using (this.nclexer.CreateChangeBatch())
            {
                foreach (DynamicLexicalState lexicalState in this.nclexer.LexicalStates)
                {
                    switch (lexicalState.Key)
                    {
                        // Comment delimiters are always wrapped as non-regex patterns, so
                        // characters such as "(" or "*" match literally.
                        case "SingleLineComment":
                            foreach (DynamicLexicalScope lexicalScope in lexicalState.LexicalScopes)
                            {
                                if (lexicalScope.StartLexicalPatternGroup.TokenKey == "SingleLineCommentStartDelimiter")
                                    ReplacePattern(lexicalScope.StartLexicalPatternGroup, new CommandPattern(configuration.CommentStart, false));
                                // The null-conditional skips scopes that have no end pattern
                                // group.
                                if (lexicalScope.EndLexicalPatternGroup?.TokenKey == "SingleLineCommentEndDelimiter")
                                    ReplacePattern(lexicalScope.EndLexicalPatternGroup, new CommandPattern(configuration.CommentEnd, false));
                            }
                            break;
                        // In the default state, only the group keyed "SyncPoint" changes; it takes
                        // the configuration's own regex flag.
                        case "Default":
                            foreach (DynamicLexicalPatternGroup lexicalPatternGroup in lexicalState.LexicalPatternGroups)
                            {
                                if (lexicalPatternGroup.TokenKey == "SyncPoint")
                                    ReplacePattern(lexicalPatternGroup, configuration.SyncPointPattern);
                            }
                            break;
                    }
                }

            }
        }

    }
}
