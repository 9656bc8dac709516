using Editor.Models;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript
{
    /// <summary>
    /// The VBScript language of the host's scripts, lexed by the embedded VBScript definition.
    /// </summary>
    public class VBScriptSyntaxLanguage : SyntaxLanguageBase
    {
        public VBScriptSyntaxLanguage()
            : base(LanguageKey.VBScript.ToString())
        {
            InitializeLanguageFromResourceStream(this, LanguageKey.VBScript.ToString());
        }
    }
}
