namespace Editor.Common.SyntaxLanguages.NC.Lexer {
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
    using ActiproSoftware.Text;
    using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
    using Editor.Common.SyntaxLanguages.NC;
    using ActiproSoftware.Text.Implementation;
    using ActiproSoftware.Windows.Media;
    
    
    /// <summary>
    /// A factory for the <see cref="IClassificationType"/> objects associated with the NC language.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "17.2.664.0")]
    public class NCClassificationTypeProvider : INCClassificationTypeProvider {
        
        private IHighlightingStyleRegistry registryValue;
        
        private IClassificationType axisIdentifierValue;
        
        private IClassificationType commentValue;
        
        private IClassificationType defaultValue;
        
        private IClassificationType delimiterValue;
        
        private IClassificationType feedrateIdentifierValue;
        
        private IClassificationType keywordValue;
        
        private IClassificationType linearArcIdentifierValue;
        
        private IClassificationType mCodeIdentifierValue;
        
        private IClassificationType numberValue;
        
        private IClassificationType operatorValue;
        
        private IClassificationType rapidValue;
        
        private IClassificationType spindleIdentifierValue;
        
        private IClassificationType syncPointConnectionLineValue;
        
        private IClassificationType syncPointIdentifierValue;
        
        private IClassificationType syncPointMultiStreamLineHighlightValue;
        
        private IClassificationType toolIdentifierValue;
        
        private IClassificationType xAxisIdentifierValue;
        
        private IClassificationType yAxisIdentifierValue;
        
        private IClassificationType zAxisIdentifierValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NCClassificationTypeProvider"/> class.
        /// </summary>
        public NCClassificationTypeProvider() : 
                this(null) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NCClassificationTypeProvider"/> class.
        /// </summary>
        /// <param name="targetRegistry">
        /// The target <see cref="IHighlightingStyleRegistry"/>.  Specifying a null reference (Nothing in Visual Basic) will use
        /// the  <see cref="AmbientHighlightingStyleRegistry.Instance"/>.
        /// </param>
        public NCClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry) {
            if ((targetRegistry != null)) {
                this.registryValue = targetRegistry;
            }
            else {
                this.registryValue = AmbientHighlightingStyleRegistry.Instance;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents an axis identifier.
        /// </summary>
        public IClassificationType AxisIdentifier {
            get {
                if ((this.axisIdentifierValue == null)) {
                    string key = "AxisIdentifier";
                    this.axisIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.axisIdentifierValue == null)) {
                        this.axisIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeAxisIdentifier);
                        this.registryValue.Register(this.axisIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 70, 96, 94))));
                    }
                }
                return this.axisIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a comment.
        /// </summary>
        public IClassificationType Comment {
            get {
                if ((this.commentValue == null)) {
                    string key = "Comment";
                    this.commentValue = this.registryValue.GetClassificationType(key);
                    if ((this.commentValue == null)) {
                        this.commentValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeComment);
                        this.registryValue.Register(this.commentValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 28, 154, 28))));
                    }
                }
                return this.commentValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents the default text.
        /// </summary>
        public IClassificationType Default {
            get {
                if ((this.defaultValue == null)) {
                    string key = "Default";
                    this.defaultValue = this.registryValue.GetClassificationType(key);
                    if ((this.defaultValue == null)) {
                        this.defaultValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeDefault);
                        this.registryValue.Register(this.defaultValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 0))));
                    }
                }
                return this.defaultValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a delimiter.
        /// </summary>
        public IClassificationType Delimiter {
            get {
                if ((this.delimiterValue == null)) {
                    string key = "Delimiter";
                    this.delimiterValue = this.registryValue.GetClassificationType(key);
                    if ((this.delimiterValue == null)) {
                        this.delimiterValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeDelimiter);
                        this.registryValue.Register(this.delimiterValue, new HighlightingStyle());
                    }
                }
                return this.delimiterValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a feedrate identifier.
        /// </summary>
        public IClassificationType FeedrateIdentifier {
            get {
                if ((this.feedrateIdentifierValue == null)) {
                    string key = "FeedrateIdentifier";
                    this.feedrateIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.feedrateIdentifierValue == null)) {
                        this.feedrateIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeFeedrateIdentifier);
                        this.registryValue.Register(this.feedrateIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 170, 117, 117))));
                    }
                }
                return this.feedrateIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a keyword.
        /// </summary>
        public IClassificationType Keyword {
            get {
                if ((this.keywordValue == null)) {
                    string key = "Keyword";
                    this.keywordValue = this.registryValue.GetClassificationType(key);
                    if ((this.keywordValue == null)) {
                        this.keywordValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeKeyword);
                        this.registryValue.Register(this.keywordValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 33, 20, 234))));
                    }
                }
                return this.keywordValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a linear arc identifier.
        /// </summary>
        public IClassificationType LinearArcIdentifier {
            get {
                if ((this.linearArcIdentifierValue == null)) {
                    string key = "LinearArcIdentifier";
                    this.linearArcIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.linearArcIdentifierValue == null)) {
                        this.linearArcIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeLinearArcIdentifier);
                        this.registryValue.Register(this.linearArcIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 29, 176, 165))));
                    }
                }
                return this.linearArcIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents an M-code identifier.
        /// </summary>
        public IClassificationType MCodeIdentifier {
            get {
                if ((this.mCodeIdentifierValue == null)) {
                    string key = "MCodeIdentifier";
                    this.mCodeIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.mCodeIdentifierValue == null)) {
                        this.mCodeIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeMCodeIdentifier);
                        this.registryValue.Register(this.mCodeIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 30, 105, 156))));
                    }
                }
                return this.mCodeIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a number.
        /// </summary>
        public IClassificationType Number {
            get {
                if ((this.numberValue == null)) {
                    string key = "Number";
                    this.numberValue = this.registryValue.GetClassificationType(key);
                    if ((this.numberValue == null)) {
                        this.numberValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeNumber);
                        this.registryValue.Register(this.numberValue, new HighlightingStyle());
                    }
                }
                return this.numberValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents an operator.
        /// </summary>
        public IClassificationType Operator {
            get {
                if ((this.operatorValue == null)) {
                    string key = "Operator";
                    this.operatorValue = this.registryValue.GetClassificationType(key);
                    if ((this.operatorValue == null)) {
                        this.operatorValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeOperator);
                        this.registryValue.Register(this.operatorValue, new HighlightingStyle());
                    }
                }
                return this.operatorValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a rapid identifier.
        /// </summary>
        public IClassificationType Rapid {
            get {
                if ((this.rapidValue == null)) {
                    string key = "Rapid";
                    this.rapidValue = this.registryValue.GetClassificationType(key);
                    if ((this.rapidValue == null)) {
                        this.rapidValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeRapid);
                        this.registryValue.Register(this.rapidValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 248, 0, 0))));
                    }
                }
                return this.rapidValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a spindle identifier.
        /// </summary>
        public IClassificationType SpindleIdentifier {
            get {
                if ((this.spindleIdentifierValue == null)) {
                    string key = "SpindleIdentifier";
                    this.spindleIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.spindleIdentifierValue == null)) {
                        this.spindleIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeSpindleIdentifier);
                        this.registryValue.Register(this.spindleIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 168, 128, 113))));
                    }
                }
                return this.spindleIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a sync point connection line.
        /// </summary>
        public IClassificationType SyncPointConnectionLine {
            get {
                if ((this.syncPointConnectionLineValue == null)) {
                    string key = "SyncPointConnectionLine";
                    this.syncPointConnectionLineValue = this.registryValue.GetClassificationType(key);
                    if ((this.syncPointConnectionLineValue == null)) {
                        this.syncPointConnectionLineValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeSyncPointConnectionLine);
                        this.registryValue.Register(this.syncPointConnectionLineValue, new HighlightingStyle() {
                                    Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 248, 0, 0)),
                                    IsBackgroundEditable = false,
                                    IsBorderEditable = false,
                                    IsBoldEditable = false,
                                    IsItalicEditable = false});
                    }
                }
                return this.syncPointConnectionLineValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a sync point identifier.
        /// </summary>
        public IClassificationType SyncPointIdentifier {
            get {
                if ((this.syncPointIdentifierValue == null)) {
                    string key = "SyncPointIdentifier";
                    this.syncPointIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.syncPointIdentifierValue == null)) {
                        this.syncPointIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeSyncPointIdentifier);
                        this.registryValue.Register(this.syncPointIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 30, 105, 156))));
                    }
                }
                return this.syncPointIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a sync point multi-stream line highlight.
        /// </summary>
        public IClassificationType SyncPointMultiStreamLineHighlight {
            get {
                if ((this.syncPointMultiStreamLineHighlightValue == null)) {
                    string key = "SyncPointMultiStreamLineHighlight";
                    this.syncPointMultiStreamLineHighlightValue = this.registryValue.GetClassificationType(key);
                    if ((this.syncPointMultiStreamLineHighlightValue == null)) {
                        this.syncPointMultiStreamLineHighlightValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeSyncPointMultiStreamLineHighlight);
                        this.registryValue.Register(this.syncPointMultiStreamLineHighlightValue, new HighlightingStyle() {
                                    Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(63, 248, 0, 0)),
                                    IsForegroundEditable = false,
                                    IsBorderEditable = false,
                                    IsBoldEditable = false,
                                    IsItalicEditable = false});
                    }
                }
                return this.syncPointMultiStreamLineHighlightValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a tool identifier.
        /// </summary>
        public IClassificationType ToolIdentifier {
            get {
                if ((this.toolIdentifierValue == null)) {
                    string key = "ToolIdentifier";
                    this.toolIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.toolIdentifierValue == null)) {
                        this.toolIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeToolIdentifier);
                        this.registryValue.Register(this.toolIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 66, 10, 152)), null, true));
                    }
                }
                return this.toolIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents an X axis identifier.
        /// </summary>
        public IClassificationType XAxisIdentifier {
            get {
                if ((this.xAxisIdentifierValue == null)) {
                    string key = "XAxisIdentifier";
                    this.xAxisIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.xAxisIdentifierValue == null)) {
                        this.xAxisIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeXAxisIdentifier);
                        this.registryValue.Register(this.xAxisIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 19, 38, 255))));
                    }
                }
                return this.xAxisIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a Y axis identifier.
        /// </summary>
        public IClassificationType YAxisIdentifier {
            get {
                if ((this.yAxisIdentifierValue == null)) {
                    string key = "YAxisIdentifier";
                    this.yAxisIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.yAxisIdentifierValue == null)) {
                        this.yAxisIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeYAxisIdentifier);
                        this.registryValue.Register(this.yAxisIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 178, 86, 19))));
                    }
                }
                return this.yAxisIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the classification type that represents a Z axis identifier.
        /// </summary>
        public IClassificationType ZAxisIdentifier {
            get {
                if ((this.zAxisIdentifierValue == null)) {
                    string key = "ZAxisIdentifier";
                    this.zAxisIdentifierValue = this.registryValue.GetClassificationType(key);
                    if ((this.zAxisIdentifierValue == null)) {
                        this.zAxisIdentifierValue = new ActiproSoftware.Text.Implementation.ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeZAxisIdentifier);
                        this.registryValue.Register(this.zAxisIdentifierValue, new HighlightingStyle(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 248, 0, 0)), null, true));
                    }
                }
                return this.zAxisIdentifierValue;
            }
        }
        
        /// <summary>
        /// Gets the registry that stores the highlighting styles for classification types.
        /// </summary>
        public IHighlightingStyleRegistry Registry {
            get {
                return this.registryValue;
            }
        }
        
        /// <summary>
        /// Registers all classification types with the provider's registry.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{IClassificationType}"/> containing all registered classification types.</returns>
        public System.Collections.Generic.IEnumerable<IClassificationType> RegisterAll() {
            return new IClassificationType[] {
                    this.AxisIdentifier,
                    this.Comment,
                    this.Default,
                    this.Delimiter,
                    this.FeedrateIdentifier,
                    this.Keyword,
                    this.LinearArcIdentifier,
                    this.MCodeIdentifier,
                    this.Number,
                    this.Operator,
                    this.Rapid,
                    this.SpindleIdentifier,
                    this.SyncPointConnectionLine,
                    this.SyncPointIdentifier,
                    this.SyncPointMultiStreamLineHighlight,
                    this.ToolIdentifier,
                    this.XAxisIdentifier,
                    this.YAxisIdentifier,
                    this.ZAxisIdentifier};
        }
    }
}
