namespace Editor.Common.SyntaxLanguages.NC.Lexer {
    using System;
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Tagging.Implementation;
    
    
    /// <summary>
    /// A lexical tagger that covers the lexical structure of the NC language.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "17.2.664.0")]
    public class NCTokenTagger : TokenTagger {
        
        private INCClassificationTypeProvider classificationTypeProviderValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NCTokenTagger"/> class.
        /// </summary>
        /// <param name="document">The <see cref="ICodeDocument"/> that owns the tagger.</param>
        /// <param name="classificationTypeProvider">The <see cref="INCClassificationTypeProvider"/> for mapping classification types.</param>
        public NCTokenTagger(ICodeDocument document, INCClassificationTypeProvider classificationTypeProvider) : 
                base(document) {
            if ((classificationTypeProvider == null)) {
                throw new ArgumentNullException("classificationTypeProvider");
            }
            this.classificationTypeProviderValue = classificationTypeProvider;
        }
        
        /// <summary>
        /// Gets the associated classification type provider.
        /// </summary>
        public INCClassificationTypeProvider ClassificationTypeProvider {
            get {
                return this.classificationTypeProviderValue;
            }
        }
    }
}
