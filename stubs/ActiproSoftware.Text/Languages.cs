// Stands in for the editor library's text model: syntax languages, their services, classification types
// and the loader of language definition data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;

namespace ActiproSoftware.Text
{
    /// <summary>A language: a key and the services (lexer, parser, line commenter, tagger providers...) it registers.</summary>
    public interface ISyntaxLanguage
    {
        string Key { get; }
        T GetService<T>() where T : class;
        IEnumerable<T> GetServices<T>() where T : class;
        void RegisterService<T>(T service) where T : class;
    }

    /// <summary>Comments and uncomments the lines of a range.</summary>
    public interface ILineCommenter
    {
        void Comment(TextSnapshotRange snapshotRange, ITextChangeOptions options);
        void Uncomment(TextSnapshotRange snapshotRange, ITextChangeOptions options);
    }

    public interface IClassificationType
    {
        string Key { get; }
        string Description { get; }
    }

    public interface IClassificationTypeRegistry
    {
        /// <summary>The classification type of the key, or null.</summary>
        IClassificationType this[string key] { get; }
    }
}

namespace ActiproSoftware.Text.Implementation
{
    public class ClassificationType : IClassificationType
    {
        public ClassificationType(string key) : this(key, key)
        {
        }

        public ClassificationType(string key, string description)
        {
            Key = key ?? throw new ArgumentNullException(nameof(key));
            Description = description;
        }

        public string Key { get; }
        public string Description { get; }
        public override string ToString() => Key;
    }

    public class SyntaxLanguage : ISyntaxLanguage
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public SyntaxLanguage(string key) => Key = key;

        /// <summary>A language with no services; its text is read as words, whitespace and single characters.</summary>
        public static ISyntaxLanguage PlainText { get; } = new SyntaxLanguage("PlainText");

        public string Key { get; }

        /// <summary>The service registered under the type, else the first one of that type.</summary>
        public T GetService<T>() where T : class
            => services.TryGetValue(typeof(T), out object service) ? (T)service : services.Values.OfType<T>().FirstOrDefault();

        public IEnumerable<T> GetServices<T>() where T : class => services.Values.OfType<T>();

        /// <summary>Registers the service under its static type, replacing any service of that type.</summary>
        public void RegisterService<T>(T service) where T : class
        {
            if (service == null)
                services.Remove(typeof(T));
            else
                services[typeof(T)] = service;
        }

        public override string ToString() => Key;
    }

    /// <summary>
    /// Reads language definition data, an XML document of this form:
    /// <code>
    /// &lt;LanguageDefinition Key="NC"&gt;
    ///   &lt;State Key="Default" Id="1" TokenKey="Default" TokenId="0" ChildStates="Comment"&gt;
    ///     &lt;PatternGroup Type="Explicit|Regex" TokenKey="XAxis" TokenId="6" CaseSensitive="false"&gt;
    ///       &lt;Pattern&gt;X&lt;/Pattern&gt;
    ///     &lt;/PatternGroup&gt;
    ///   &lt;/State&gt;
    ///   &lt;State Key="Comment" Id="2" TokenKey="CommentText"&gt;
    ///     &lt;Scope&gt;
    ///       &lt;Start Type="Explicit" TokenKey="CommentStartDelimiter" TokenId="9"&gt;&lt;Pattern&gt;(&lt;/Pattern&gt;&lt;/Start&gt;
    ///       &lt;End Type="Explicit" TokenKey="CommentEndDelimiter" TokenId="10"&gt;&lt;Pattern&gt;)&lt;/Pattern&gt;&lt;/End&gt;
    ///     &lt;/Scope&gt;
    ///   &lt;/State&gt;
    /// &lt;/LanguageDefinition&gt;
    /// </code>
    /// The first state is the default one; without a ChildStates list it holds all other states. Type defaults
    /// to Explicit, CaseSensitive to true; a scope without an End pattern ends with its line.
    /// </summary>
    public class SyntaxLanguageDefinitionSerializer
    {
        public ISyntaxLanguage LoadFromStream(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            var language = new SyntaxLanguage((string)root.Attribute("Key") ?? string.Empty);
            Initialize(language, root);
            return language;
        }

        /// <summary>Fills the language's registered dynamic lexer with the states of the data, or registers a new one.</summary>
        public void InitializeFromStream(ISyntaxLanguage language, Stream stream)
        {
            if (language == null)
                throw new ArgumentNullException(nameof(language));
            Initialize(language, XDocument.Load(stream).Root);
        }

        private static void Initialize(ISyntaxLanguage language, XElement root)
        {
            var lexer = language.GetService<ILexer>() as DynamicLexer;
            if (lexer == null)
            {
                lexer = new DynamicLexer();
                language.RegisterService<ILexer>(lexer);
            }

            using (lexer.CreateChangeBatch())
            {
                lexer.LexicalStates.Clear();
                var elements = root.Elements("State").ToList();
                foreach (XElement element in elements)
                {
                    var state = new DynamicLexicalState((int?)element.Attribute("Id") ?? 0, (string)element.Attribute("Key"))
                    {
                        DefaultTokenKey = (string)element.Attribute("TokenKey"),
                        DefaultTokenId = (int?)element.Attribute("TokenId") ?? 0,
                    };
                    foreach (XElement group in element.Elements("PatternGroup"))
                        state.LexicalPatternGroups.Add(ReadGroup(group));
                    foreach (XElement scope in element.Elements("Scope"))
                    {
                        state.LexicalScopes.Add(new DynamicLexicalScope
                        {
                            StartLexicalPatternGroup = ReadGroup(scope.Element("Start")),
                            EndLexicalPatternGroup = ReadGroup(scope.Element("End")),
                        });
                    }
                    lexer.LexicalStates.Add(state);
                }

                for (int i = 0; i < elements.Count; i++)
                {
                    string children = (string)elements[i].Attribute("ChildStates");
                    IEnumerable<DynamicLexicalState> childStates = children == null
                        ? (i == 0 ? lexer.LexicalStates.Skip(1) : Enumerable.Empty<DynamicLexicalState>())
                        : children.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                                  .Select(key => lexer.LexicalStates.First(s => s.Key == key));
                    foreach (var child in childStates.ToList())
                        lexer.LexicalStates[i].ChildLexicalStates.Add(child);
                }
            }
        }

        private static DynamicLexicalPatternGroup ReadGroup(XElement element)
        {
            if (element == null)
                return null;
            var group = new DynamicLexicalPatternGroup(
                Enum.TryParse((string)element.Attribute("Type"), out DynamicLexicalPatternType type) ? type : DynamicLexicalPatternType.Explicit,
                (string)element.Attribute("TokenKey"),
                (int?)element.Attribute("TokenId") ?? 0)
            {
                CaseSensitive = (bool?)element.Attribute("CaseSensitive") ?? true,
            };
            foreach (XElement pattern in element.Elements("Pattern"))
                group.Patterns.Add(new DynamicLexicalPattern(pattern.Value));
            return group;
        }
    }
}
