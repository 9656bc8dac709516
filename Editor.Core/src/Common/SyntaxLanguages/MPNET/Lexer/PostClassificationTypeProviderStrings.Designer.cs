namespace Editor.Common.SyntaxLanguages.MPNET.Lexer {
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class PostClassificationTypeProviderStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal PostClassificationTypeProviderStrings() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Editor.Common.SyntaxLanguages.MPNET.Lexer.PostClassificationTypeProviderStrings", typeof(PostClassificationTypeProviderStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Api.
        /// </summary>
        internal static string IClassificationTypeApi {
            get {
                return ResourceManager.GetString("IClassificationTypeApi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        internal static string IClassificationTypeComment {
            get {
                return ResourceManager.GetString("IClassificationTypeComment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delimiter.
        /// </summary>
        internal static string IClassificationTypeDelimiter {
            get {
                return ResourceManager.GetString("IClassificationTypeDelimiter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Formats override.
        /// </summary>
        internal static string IClassificationTypeFormatsOverride {
            get {
                return ResourceManager.GetString("IClassificationTypeFormatsOverride", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Formats system.
        /// </summary>
        internal static string IClassificationTypeFormatsSystem {
            get {
                return ResourceManager.GetString("IClassificationTypeFormatsSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Formats user.
        /// </summary>
        internal static string IClassificationTypeFormatsUser {
            get {
                return ResourceManager.GetString("IClassificationTypeFormatsUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Identifier.
        /// </summary>
        internal static string IClassificationTypeIdentifier {
            get {
                return ResourceManager.GetString("IClassificationTypeIdentifier", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Indexer.
        /// </summary>
        internal static string IClassificationTypeIndexer {
            get {
                return ResourceManager.GetString("IClassificationTypeIndexer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword block end.
        /// </summary>
        internal static string IClassificationTypeKeywordBlockEnd {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordBlockEnd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword boolean.
        /// </summary>
        internal static string IClassificationTypeKeywordBoolean {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordBoolean", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword buffer parameter.
        /// </summary>
        internal static string IClassificationTypeKeywordBufferParameter {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordBufferParameter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword job setup parameter.
        /// </summary>
        internal static string IClassificationTypeKeywordJobSetupParameter {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordJobSetupParameter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword line.
        /// </summary>
        internal static string IClassificationTypeKeywordLine {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordLine", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword line continuation.
        /// </summary>
        internal static string IClassificationTypeKeywordLineContinuation {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordLineContinuation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword logic.
        /// </summary>
        internal static string IClassificationTypeKeywordLogic {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordLogic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword machine layer start.
        /// </summary>
        internal static string IClassificationTypeKeywordMachineLayerStart {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordMachineLayerStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword operator.
        /// </summary>
        internal static string IClassificationTypeKeywordOperator {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordOperator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword output call back start.
        /// </summary>
        internal static string IClassificationTypeKeywordOutputCallBackStart {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordOutputCallBackStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword override.
        /// </summary>
        internal static string IClassificationTypeKeywordOverride {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordOverride", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword post block start.
        /// </summary>
        internal static string IClassificationTypeKeywordPostBlockStart {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordPostBlockStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword python math.
        /// </summary>
        internal static string IClassificationTypeKeywordPythonMath {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordPythonMath", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Keyword set call back start.
        /// </summary>
        internal static string IClassificationTypeKeywordSetCallBackStart {
            get {
                return ResourceManager.GetString("IClassificationTypeKeywordSetCallBackStart", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        internal static string IClassificationTypeNumber {
            get {
                return ResourceManager.GetString("IClassificationTypeNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operator.
        /// </summary>
        internal static string IClassificationTypeOperator {
            get {
                return ResourceManager.GetString("IClassificationTypeOperator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Post blocks override system.
        /// </summary>
        internal static string IClassificationTypePostBlocksOverrideSystem {
            get {
                return ResourceManager.GetString("IClassificationTypePostBlocksOverrideSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Post blocks override user.
        /// </summary>
        internal static string IClassificationTypePostBlocksOverrideUser {
            get {
                return ResourceManager.GetString("IClassificationTypePostBlocksOverrideUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Post blocks system.
        /// </summary>
        internal static string IClassificationTypePostBlocksSystem {
            get {
                return ResourceManager.GetString("IClassificationTypePostBlocksSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Post blocks user.
        /// </summary>
        internal static string IClassificationTypePostBlocksUser {
            get {
                return ResourceManager.GetString("IClassificationTypePostBlocksUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region lines.
        /// </summary>
        internal static string IClassificationTypeRegionLines {
            get {
                return ResourceManager.GetString("IClassificationTypeRegionLines", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        internal static string IClassificationTypeState {
            get {
                return ResourceManager.GetString("IClassificationTypeState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to String.
        /// </summary>
        internal static string IClassificationTypeString {
            get {
                return ResourceManager.GetString("IClassificationTypeString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Token system.
        /// </summary>
        internal static string IClassificationTypeTokenSystem {
            get {
                return ResourceManager.GetString("IClassificationTypeTokenSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Token user.
        /// </summary>
        internal static string IClassificationTypeTokenUser {
            get {
                return ResourceManager.GetString("IClassificationTypeTokenUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tokens override system.
        /// </summary>
        internal static string IClassificationTypeTokensOverrideSystem {
            get {
                return ResourceManager.GetString("IClassificationTypeTokensOverrideSystem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tokens override user.
        /// </summary>
        internal static string IClassificationTypeTokensOverrideUser {
            get {
                return ResourceManager.GetString("IClassificationTypeTokensOverrideUser", resourceCulture);
            }
        }
    }
}
