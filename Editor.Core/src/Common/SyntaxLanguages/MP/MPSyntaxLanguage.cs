using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.Common.SyntaxLanguages.MP.CodeOutlining;
using Editor.Common.SyntaxLanguages.MP.CompletionProvider;
using Editor.Common.SyntaxLanguages.MP.Parser;
using Editor.Models;

namespace Editor.Common.SyntaxLanguages.MP
{
    /// <summary>
    /// The MP post language: lexer from the embedded MP definition, the parser that gives the
    /// completion lists, completion and region outlining.
    /// </summary>
    public class MPSyntaxLanguage : SyntaxLanguageBase
    {
        public MPSyntaxLanguage(IntellisenseManager intellisenseManager)
            : base(LanguageKey.MP.ToString())
        {
            InitializeLanguageFromResourceStream(this, LanguageKey.MP.ToString());
            this.RegisterService<IParser>(new MPParser(intellisenseManager));
            this.RegisterService<ICompletionProvider>(new MPCompletionProvider());
            this.RegisterService<IOutliner>(new TokenOutliner(snapshot => new MPOutliningSource(snapshot)));
        }
    }
}
