// Stands in for the editor library's text model: the parser hook of a language.
using System;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Parsing.Implementation;

namespace ActiproSoftware.Text.Parsing
{
    /// <summary>What a parse is for; a code document is one.</summary>
    public interface IParseTarget
    {
    }

    /// <summary>The result of a parse.</summary>
    public interface IParseData
    {
    }

    public interface IParseRequest
    {
        ISyntaxLanguage Language { get; }
        ITextSnapshot Snapshot { get; }
        IParseTarget Target { get; }
    }

    /// <summary>A language service that parses a snapshot.</summary>
    public interface IParser
    {
        string Key { get; }
        IParseData Parse(IParseRequest request);
    }

    public static class SyntaxLanguageParsingExtensions
    {
        /// <summary>Parses the text with the language's parser; null when the language has none.</summary>
        public static IParseData Parse(this ISyntaxLanguage language, string text)
        {
            if (language == null)
                throw new ArgumentNullException(nameof(language));
            var document = new CodeTextDocument(text ?? string.Empty) { Language = language };
            return document.ParseData;
        }
    }
}

namespace ActiproSoftware.Text.Parsing.Implementation
{
    public abstract class ParserBase : IParser
    {
        protected ParserBase(string key) => Key = key;

        public string Key { get; }

        public abstract IParseData Parse(IParseRequest request);
    }

    public class ParseRequest : IParseRequest
    {
        public ParseRequest(ISyntaxLanguage language, ITextSnapshot snapshot, IParseTarget target)
        {
            Language = language;
            Snapshot = snapshot;
            Target = target;
        }

        public ISyntaxLanguage Language { get; }
        public ITextSnapshot Snapshot { get; }
        public IParseTarget Target { get; }
    }
}
