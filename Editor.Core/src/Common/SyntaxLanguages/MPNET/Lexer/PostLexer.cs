namespace Editor.Common.SyntaxLanguages.MPNET.Lexer
{
    using ActiproSoftware.Text.Lexing.Implementation;

    /// <summary>
    /// The dynamic lexer of the post language. Its states come from the embedded MPNET language
    /// definition; its keyword groups are filled from the debugger's keywords.
    /// </summary>
    public class PostLexer : DynamicLexer
    {
    }
}
