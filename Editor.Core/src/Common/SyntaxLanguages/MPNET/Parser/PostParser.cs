namespace Editor.Common.SyntaxLanguages.MPNET.Parser
{
    using System.Collections.Generic;
    using System.Linq;
    using ActiproSoftware.Text.Parsing;
    using ActiproSoftware.Text.Parsing.Implementation;
    using CodeExpert.Shared.Debugger;

    /// <summary>
    /// The post keywords that completion offers after "Api." and "Python.", as the debugger
    /// knows them when parsed.
    /// </summary>
    public class PostParseData : IParseData
    {
        public PostParseData(EditTimeBehavior keywords)
        {
            this.ApiKeywords = keywords.ApiKeywords.ToList();
            this.PythonMathKeywords = keywords.PythonMathKeywords.ToList();
            this.ApiJobSetupParameterKeywords = keywords.ApiJobSetupParameterKeywords.ToList();
        }

        public IReadOnlyList<IIntellisensePostItem> ApiKeywords { get; }

        public IReadOnlyList<IIntellisensePostItem> PythonMathKeywords { get; }

        public IReadOnlyList<IIntellisensePostItem> ApiJobSetupParameterKeywords { get; }
    }

    /// <summary>
    /// Parses a post document into the debugger's keywords of the moment.
    /// </summary>
    public class PostParser : ParserBase
    {
        private readonly DebuggerManager debuggerManager;

        public PostParser(DebuggerManager debuggerManager)
            : base("PostParser")
        {
            this.debuggerManager = debuggerManager;
        }

        public override IParseData Parse(IParseRequest request)
        {
            return new PostParseData(this.debuggerManager.EditTimeBehavior);
        }
    }
}
