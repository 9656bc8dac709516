// Stands in for the editor library's text model: tokens and a dynamic lexer of states, pattern groups and scopes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ActiproSoftware.Text.Lexing
{
    public interface IToken
    {
        int Id { get; }
        string Key { get; }
        int StartOffset { get; }
        int EndOffset { get; }
        int Length { get; }
    }

    /// <summary>Splits text into tokens that cover it without gaps.</summary>
    public interface ILexer
    {
        /// <summary>Changes whenever the lexer's rules change, so cached tokens can be dropped.</summary>
        int Version { get; }
        IList<IToken> Lex(string text);
    }
}

namespace ActiproSoftware.Text.Lexing.Implementation
{
    public class Token : IToken
    {
        public Token(int id, string key, int startOffset, int endOffset)
        {
            Id = id;
            Key = key;
            StartOffset = startOffset;
            EndOffset = endOffset;
        }

        public int Id { get; }
        public string Key { get; }
        public int StartOffset { get; }
        public int EndOffset { get; }
        public int Length => EndOffset - StartOffset;
        public override string ToString() => $"{Key}[{StartOffset}-{EndOffset}]";
    }

    public enum DynamicLexicalPatternType
    {
        Explicit,
        Regex,
    }

    /// <summary>One explicit text or regular expression; patterns with the same text are equal.</summary>
    public class DynamicLexicalPattern : IEquatable<DynamicLexicalPattern>
    {
        private Regex regex;
        private bool regexCaseSensitive;

        public DynamicLexicalPattern(string pattern) => Pattern = pattern ?? string.Empty;

        public string Pattern { get; }

        internal int Match(string text, int offset, DynamicLexicalPatternType type, bool caseSensitive)
        {
            if (Pattern.Length == 0)
                return 0;
            if (type == DynamicLexicalPatternType.Explicit)
            {
                var comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                return offset + Pattern.Length <= text.Length && string.Compare(text, offset, Pattern, 0, Pattern.Length, comparison) == 0 ? Pattern.Length : 0;
            }
            if (regex == null || regexCaseSensitive != caseSensitive)
            {
                regex = new Regex(@"\G(?:" + Pattern + ")", caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
                regexCaseSensitive = caseSensitive;
            }
            return regex.Match(text, offset) is Match m && m.Success ? m.Length : 0;
        }

        public bool Equals(DynamicLexicalPattern other) => other != null && other.Pattern == Pattern;
        public override bool Equals(object obj) => Equals(obj as DynamicLexicalPattern);
        public override int GetHashCode() => Pattern.GetHashCode();
        public override string ToString() => Pattern;
    }

    /// <summary>Patterns of one type that all give tokens of one key and id.</summary>
    public class DynamicLexicalPatternGroup
    {
        public DynamicLexicalPatternGroup(DynamicLexicalPatternType patternType, string tokenKey, int tokenId)
        {
            PatternType = patternType;
            TokenKey = tokenKey;
            TokenId = tokenId;
        }

        public DynamicLexicalPatternType PatternType { get; set; }
        public string TokenKey { get; set; }
        public int TokenId { get; set; }
        public bool CaseSensitive { get; set; } = true;
        public IList<DynamicLexicalPattern> Patterns { get; } = new List<DynamicLexicalPattern>();

        /// <summary>The length of the longest pattern matching at the offset, or 0.</summary>
        internal int Match(string text, int offset) => Patterns.Select(p => p.Match(text, offset, PatternType, CaseSensitive)).DefaultIfEmpty(0).Max();
    }

    /// <summary>How a state is entered from its parent and left; without an end pattern the state ends with the line.</summary>
    public class DynamicLexicalScope
    {
        public DynamicLexicalPatternGroup StartLexicalPatternGroup { get; set; }
        public DynamicLexicalPatternGroup EndLexicalPatternGroup { get; set; }
    }

    public class DynamicLexicalState
    {
        public DynamicLexicalState(int id, string key)
        {
            Id = id;
            Key = key;
        }

        public int Id { get; }
        public string Key { get; }
        /// <summary>Key and id of the text that no pattern matches; the key defaults to the state's key.</summary>
        public string DefaultTokenKey { get; set; }
        public int DefaultTokenId { get; set; }
        public IList<DynamicLexicalPatternGroup> LexicalPatternGroups { get; } = new List<DynamicLexicalPatternGroup>();
        public IList<DynamicLexicalScope> LexicalScopes { get; } = new List<DynamicLexicalScope>();
        public IList<DynamicLexicalState> ChildLexicalStates { get; } = new List<DynamicLexicalState>();
    }

    /// <summary>
    /// A lexer whose rules are data. The first state is the default one. At each offset the current state's
    /// scope end, then the longest match among its child states' scope starts and its own pattern groups
    /// (earlier wins a tie) gives the token; unmatched text forms tokens of the state's default key, split
    /// into runs of whitespace, of word characters and single other characters. Line terminators are
    /// tokens of their own ("LineTerminator"); a state whose scope has no end pattern ends with its line.
    /// </summary>
    public class DynamicLexer : ILexer
    {
        internal static readonly DynamicLexer Fallback = new DynamicLexer();

        public IList<DynamicLexicalState> LexicalStates { get; } = new List<DynamicLexicalState>();

        public int Version { get; private set; }

        /// <summary>Groups rule changes; tokens are lexed anew once the batch is disposed.</summary>
        public IDisposable CreateChangeBatch() => new Batch(this);

        public IList<IToken> Lex(string text)
        {
            var tokens = new List<IToken>();
            var root = LexicalStates.FirstOrDefault() ?? new DynamicLexicalState(0, "Default");
            var stack = new Stack<(DynamicLexicalState State, DynamicLexicalScope Scope)>();
            stack.Push((root, null));
            int runStart = 0, pos = 0;

            void Flush()
            {
                var state = stack.Peek().State;
                for (int start = runStart; start < pos;)
                {
                    int kind = CharKind(text[start]), end = start + 1;
                    while (kind != 2 && end < pos && CharKind(text[end]) == kind)
                        end++;
                    tokens.Add(new Token(state.DefaultTokenId, state.DefaultTokenKey ?? state.Key, start, end));
                    start = end;
                }
            }

            void Emit(DynamicLexicalPatternGroup group, int length)
            {
                Flush();
                tokens.Add(new Token(group.TokenId, group.TokenKey, pos, pos + length));
                pos += length;
                runStart = pos;
            }

            while (pos < text.Length)
            {
                char c = text[pos];
                if (c == '\r' || c == '\n')
                {
                    Flush();
                    int length = c == '\r' && pos + 1 < text.Length && text[pos + 1] == '\n' ? 2 : 1;
                    tokens.Add(new Token(0, "LineTerminator", pos, pos + length));
                    pos += length;
                    runStart = pos;
                    while (stack.Count > 1 && !(stack.Peek().Scope.EndLexicalPatternGroup?.Patterns.Any(p => p.Pattern.Length > 0) ?? false))
                        stack.Pop();
                    continue;
                }

                var (current, scope) = stack.Peek();
                int endLength = scope?.EndLexicalPatternGroup?.Match(text, pos) ?? 0;
                if (endLength > 0)
                {
                    Emit(scope.EndLexicalPatternGroup, endLength);
                    stack.Pop();
                    continue;
                }

                int bestLength = 0;
                DynamicLexicalPatternGroup bestGroup = null;
                (DynamicLexicalState, DynamicLexicalScope)? enter = null;
                foreach (var child in current.ChildLexicalStates)
                {
                    foreach (var childScope in child.LexicalScopes.Where(s => s.StartLexicalPatternGroup != null))
                    {
                        int length = childScope.StartLexicalPatternGroup.Match(text, pos);
                        if (length > bestLength)
                            (bestLength, bestGroup, enter) = (length, childScope.StartLexicalPatternGroup, (child, childScope));
                    }
                }
                foreach (var group in current.LexicalPatternGroups)
                {
                    int length = group.Match(text, pos);
                    if (length > bestLength)
                        (bestLength, bestGroup, enter) = (length, group, null);
                }

                if (bestGroup == null)
                {
                    pos++;
                    continue;
                }
                Emit(bestGroup, bestLength);
                if (enter.HasValue)
                    stack.Push(enter.Value);
            }
            Flush();
            return tokens;
        }

        private static int CharKind(char c) => char.IsWhiteSpace(c) ? 0 : char.IsLetterOrDigit(c) || c == '_' ? 1 : 2;

        private class Batch : IDisposable
        {
            private DynamicLexer lexer;

            public Batch(DynamicLexer lexer) => this.lexer = lexer;

            public void Dispose()
            {
                if (lexer != null)
                    lexer.Version++;
                lexer = null;
            }
        }
    }

    /// <summary>Names the numeric token ids of a language.</summary>
    public abstract class TokenIdProviderBase
    {
        public abstract int MinId { get; }
        public abstract int MaxId { get; }
        public abstract bool ContainsId(int id);
        public abstract string GetDescription(int id);
        public abstract string GetKey(int id);
    }

    /// <summary>Names the numeric lexical state ids of a language.</summary>
    public abstract class LexicalStateIdProviderBase
    {
        public abstract int MinId { get; }
        public abstract int MaxId { get; }
        public abstract bool ContainsId(int id);
        public abstract string GetDescription(int id);
        public abstract string GetKey(int id);
    }
}
