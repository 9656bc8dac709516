namespace Editor.Common.SyntaxLanguages.NC.Lexer {
    using System;
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Tagging;
    using ActiproSoftware.Text.Tagging.Implementation;
    
    
    /// <summary>
    /// A <see cref="ICodeDocumentTaggerProvider"/> that provides <see cref="NCTokenTagger"/> objects.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "17.2.664.0")]
    public class NCTokenTaggerProvider : TaggerProviderBase<NCTokenTagger>, ICodeDocumentTaggerProvider {
        
        private INCClassificationTypeProvider classificationTypeProviderValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NCTokenTaggerProvider"/> class.
        /// </summary>
        /// <param name="classificationTypeProvider">The <see cref="INCClassificationTypeProvider"/> for the tagger.</param>
        public NCTokenTaggerProvider(INCClassificationTypeProvider classificationTypeProvider) {
            if ((classificationTypeProvider == null)) {
                throw new ArgumentNullException("classificationTypeProvider");
            }
            this.classificationTypeProviderValue = classificationTypeProvider;
        }
        
        /// <summary>
        /// Gets a tagger of a specified type for a <see cref="ICodeDocument"/>.
        /// </summary>
        /// <typeparam name="T">The type of tagger to get.</typeparam>
        /// <param name="document">The <see cref="ICodeDocument"/> that owns the tagger.</param>
        /// <returns>An <see cref="ITagger{T}"/> for the document or <see langword="null"/> if the specified tagger could not be obtained.</returns>
        public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag {
            if (typeof(ITagger<T>).IsAssignableFrom(typeof(NCTokenTagger))) {
                TaggerFactory factory = new TaggerFactory(this, document);
                return ((ITagger<T>)(document.Properties.GetOrCreateSingleton<NCTokenTagger>(typeof(ITagger<ITokenTag>), factory.CreateTagger)));
            }
            return null;
        }
        
        /// <summary>
        /// Creates NC taggers.
        /// </summary>
        public class TaggerFactory {
            
            private ICodeDocument documentValue;
            
            private NCTokenTaggerProvider providerValue;
            
            /// <summary>
            /// Initializes a new instance of the <see cref="TaggerFactory"/> class.
            /// </summary>
            /// <param name="provider">The containing provider.</param>
            /// <param name="document">The document that will own the tagger.</param>
            internal TaggerFactory(NCTokenTaggerProvider provider, ICodeDocument document) {
                this.providerValue = provider;
                this.documentValue = document;
            }
            
            /// <summary>
            /// Creates a new NC token tagger.
            /// </summary>
            /// <returns>A new <see cref="NCTokenTagger"/>.</returns>
            public NCTokenTagger CreateTagger() {
                return new NCTokenTagger(this.documentValue, this.providerValue.classificationTypeProviderValue);
            }
        }
    }
}
