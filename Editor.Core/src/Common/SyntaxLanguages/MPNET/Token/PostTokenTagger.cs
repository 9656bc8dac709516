namespace Editor.Common.SyntaxLanguages.MPNET.Token
{
    using System;
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Tagging.Implementation;
    using Editor.Common.SyntaxLanguages.MPNET.Lexer;

    /// <summary>
    /// Tags the tokens of a post document for the post language's classification types.
    /// </summary>
    public class PostTokenTagger : TokenTagger
    {
        public PostTokenTagger(ICodeDocument document, IPostClassificationTypeProvider classificationTypeProvider)
            : base(document)
        {
            this.ClassificationTypeProvider = classificationTypeProvider ?? throw new ArgumentNullException(nameof(classificationTypeProvider));
        }

        public IPostClassificationTypeProvider ClassificationTypeProvider { get; }
    }
}
