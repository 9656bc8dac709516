namespace Editor.Common.SyntaxLanguages.NC.Lexer {
    using ActiproSoftware.Text.Lexing.Implementation;

    /// <summary>
    /// The dynamic lexer of the NC language. Its states and patterns come from the embedded NC
    /// language definition; the comment delimiters and the sync-point pattern are then rewritten
    /// from the NC configuration in use.
    /// </summary>
    public class NCLexer : DynamicLexer {
    }
}
