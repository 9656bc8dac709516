using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;

namespace Editor.Common.SyntaxLanguages.MPNET.Token
{
    using Editor.Common.SyntaxLanguages.MPNET.Lexer;

    /// <summary>
    /// Implements an <see cref="ITaggerProvider"/> that produces <see cref="PostTokenTagger"/> objects.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "13.1.582.0")]
    public class PostTokenTaggerProvider : TaggerProviderBase<PostTokenTagger>, ICodeDocumentTaggerProvider {
        private readonly IPostClassificationTypeProvider classificationTypeProviderValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="PostTokenTaggerProvider"/> class.
        /// </summary>
        /// <param name="classificationTypeProvider">
        /// An implementation of <see cref="IPostClassificationTypeProvider"/> that resolves classification types.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="classificationTypeProvider"/> is <see langword="null"/>.
        /// </exception>
        public PostTokenTaggerProvider(IPostClassificationTypeProvider classificationTypeProvider) {
            if (classificationTypeProvider == null) throw new ArgumentNullException("classificationTypeProvider");
            this.classificationTypeProviderValue = classificationTypeProvider;
        }

        /// <summary>
        /// Retrieves an instance of an <see cref="PostTokenTagger"/> for the specified
        /// document.
        /// </summary>
        /// <typeparam name="T">
        /// The type of <see cref="ITag"/> whose instance must be assignable.
        /// </typeparam>
        /// <param name="document">The document.</param>
        /// <returns>
        /// A tagger for the <paramref name="document"/> or <see langword="null"/> if the provider
        /// cannot or will not provide the tagger.
        /// </returns>
        public ITagger<T> GetTagger<T>
            (ICodeDocument document) where T : ITag {
            if (!typeof(ITagger<T>).IsAssignableFrom(typeof(PostTokenTagger))) return null;
            TaggerFactory factory = new TaggerFactory(this, document);
            return (ITagger<T>)document.Properties.GetOrCreateSingleton<PostTokenTagger>(typeof(ITagger<ITokenTag>),
                                                               new PropertyDictionary.Creator<PostTokenTagger>(factory.CreateTagger));
        }
        
        /// <summary>
        /// Provides factory methods for creating a tagger.
        /// </summary>
        public class TaggerFactory {
            private readonly ICodeDocument documentValue;
            private readonly PostTokenTaggerProvider providerValue;
        
            internal TaggerFactory(PostTokenTaggerProvider provider, ICodeDocument document) {
                this.providerValue = provider;
                this.documentValue = document;
            }
        
            /// <summary>
            /// Creates an instance of an <see cref="PostTokenTagger"/>.
            /// </summary>
            /// <returns>An instance of a <see cref="PostTokenTagger"/>.</returns>
            public PostTokenTagger CreateTagger() {
               return new PostTokenTagger(documentValue, providerValue.classificationTypeProviderValue);
            }
        }
    }
}
