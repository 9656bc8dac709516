using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using Editor.Common.SyntaxLanguages.NC.Lexer;
using Editor.NCConfiguration;
using NcConfig = Editor.NCConfiguration.NCConfiguration;

namespace Editor.Common.SyntaxLanguages.NC
{
    /// <summary>
    /// Language for NC program text whose comment delimiters and sync-point pattern come from the
    /// machine configuration rather than being fixed.
    /// </summary>
    public class NCSyntaxLanguage : SyntaxLanguageBase
    {
        private readonly Editor.Common.SyntaxLanguages.NC.Lexer.NCClassificationTypeProvider classificationTypeProvider;
        private readonly NCLexer nclexer;
        private NcConfig ncconfiguration;

        public CommandPattern SyncPointPattern => this.ncconfiguration.SyncPointPattern;
        public Dictionary<IParseTarget, IEnumerable<string>> ExtentAddressCharacters { get; }
        public CommandPattern CommentPattern => this.ncconfiguration.GetCommentPattern();

        public void UpdateFromNCConfiguration(NcConfig configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException(nameof(configuration));

            // Keeps a copy, so later changes to the caller's configuration object do not alter
            // SyncPointPattern or CommentPattern until this method runs again.
            this.ncconfiguration = new NcConfig(configuration);

            // The cast assumes the registered line commenter is an NCLineBasedCommenter; any other
            // ILineCommenter throws InvalidCastException here.
            var commenter = (NCLineBasedCommenter)this.GetService<ILineCommenter>();
            commenter.StartDelimiter = configuration.CommentStart;
            commenter.EndDelimiter = configuration.CommentEnd;

            UpdateLexerFromNcConfiguration(configuration);
        }

        public override IHighlightingStyleRegistry GetHighlightingStyleRegistry()
        {
            return classificationTypeProvider.Registry;
        }

        /// <summary>
        /// Rewrites the lexer's comment and sync-point patterns in place so highlighting follows
        /// the configured markers.
        /// </summary>
        private void UpdateLexerFromNcConfiguration(NcConfig configuration)
        {
            void ReplacePattern(DynamicLexicalPatternGroup patternGroup, CommandPattern pattern)
            {
                // Comment delimiters are always matched literally; only the sync-point pattern may
                // be a regex, as its CommandPattern says.
                patternGroup.PatternType = pattern.IsRegex
                    ? DynamicLexicalPatternType.Regex
                    : DynamicLexicalPatternType.Explicit;
                // Clears first so each group holds exactly one pattern, the configured one,
                // instead of adding to the old ones.
                patternGroup.Patterns.Clear();
                patternGroup.Patterns.Add(new DynamicLexicalPattern(pattern.Text));
            }

            // Batching applies all pattern changes together rather than one lexer update per
            // group.
            using (this.nclexer.CreateChangeBatch())
            {
                foreach (DynamicLexicalState lexicalState in this.nclexer.LexicalStates)
                {
                    switch (lexicalState.Key)
                    {
                        case "SingleLineComment":
                            foreach (DynamicLexicalScope lexicalScope in lexicalState.LexicalScopes)
                            {
                                if (lexicalScope.StartLexicalPatternGroup.TokenKey == "SingleLineCommentStartDelimiter")
                                    ReplacePattern(lexicalScope.StartLexicalPatternGroup, new CommandPattern(configuration.CommentStart, false));
                                else if (lexicalScope.StartLexicalPatternGroup.TokenKey == "SingleLineCommentEndDelimiter")
                                    ReplacePattern(lexicalScope.StartLexicalPatternGroup, new CommandPattern(configuration.CommentEnd, false));
                            }
                            break;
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
