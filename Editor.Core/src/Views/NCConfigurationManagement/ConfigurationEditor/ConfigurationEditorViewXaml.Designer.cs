namespace Editor.Views.NCConfigurationManagement.ConfigurationEditor {
    
    
    /// <summary>
    ///    XAML resources
    ///    Page source: '/views/ncconfigurationmanagement/configurationeditor/ConfigurationEditorView.xaml' from project 'Editor.Core'
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ConfigurationEditorViewXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigurationEditorViewXaml() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Editor.Views.NCConfigurationManagement.ConfigurationEditor.ConfigurationEdito" +
                            "rViewXaml", typeof(ConfigurationEditorViewXaml).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address characters.
        /// </summary>
        public static string AddressCharactersForFindExtentsLabel_Text {
            get {
                return ResourceManager.GetString("AddressCharactersForFindExtentsLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increment.
        /// </summary>
        public static string BlockNumberIncrement_Text {
            get {
                return ResourceManager.GetString("BlockNumberIncrement_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skip lines beginning with this character.
        /// </summary>
        public static string BlockNumberLineSkipPrefixesLabel_Text {
            get {
                return ResourceManager.GetString("BlockNumberLineSkipPrefixesLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string BlockNumberMaximum_Text {
            get {
                return ResourceManager.GetString("BlockNumberMaximum_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No separator.
        /// </summary>
        public static string BlockNumberNoSeparatorTextBlock_Text {
            get {
                return ResourceManager.GetString("BlockNumberNoSeparatorTextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix.
        /// </summary>
        public static string BlockNumberPrefix_Text {
            get {
                return ResourceManager.GetString("BlockNumberPrefix_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string BlockNumberStart_Text {
            get {
                return ResourceManager.GetString("BlockNumberStart_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block Number.
        /// </summary>
        public static string BlockNumberTab_Text {
            get {
                return ResourceManager.GetString("BlockNumberTab_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string CancelButton_Text {
            get {
                return ResourceManager.GetString("CancelButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ending comment character.
        /// </summary>
        public static string CommentEndCharacterLabel_Text {
            get {
                return ResourceManager.GetString("CommentEndCharacterLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comments.
        /// </summary>
        public static string CommentsTab_Text {
            get {
                return ResourceManager.GetString("CommentsTab_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial comment character.
        /// </summary>
        public static string CommentStartCharacterLabel_Text {
            get {
                return ResourceManager.GetString("CommentStartCharacterLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration.
        /// </summary>
        public static string ConfigurationListTextBlock_Text {
            get {
                return ResourceManager.GetString("ConfigurationListTextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        public static string CopyConfigurationButton_Text {
            get {
                return ResourceManager.GetString("CopyConfigurationButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string DeleteConfigurationButton_Text {
            get {
                return ResourceManager.GetString("DeleteConfigurationButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File extensions.
        /// </summary>
        public static string FileExtensionsLabel_Text {
            get {
                return ResourceManager.GetString("FileExtensionsLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fonts &amp; Colors.
        /// </summary>
        public static string FontsAndColorsTab_Text {
            get {
                return ResourceManager.GetString("FontsAndColorsTab_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string HelpButton_Text {
            get {
                return ResourceManager.GetString("HelpButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string NewConfigurationButton_Text {
            get {
                return ResourceManager.GetString("NewConfigurationButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number commented lines.
        /// </summary>
        public static string NumberCommentedLinesCheckBox_Text {
            get {
                return ResourceManager.GetString("NumberCommentedLinesCheckBox_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number empty lines.
        /// </summary>
        public static string NumberEmptyLinesCheckBox_Text {
            get {
                return ResourceManager.GetString("NumberEmptyLinesCheckBox_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Built-in number of streams (multi-channel support).
        /// </summary>
        public static string NumberOfStreamsLabel_Text {
            get {
                return ResourceManager.GetString("NumberOfStreamsLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string OKButton_Text {
            get {
                return ResourceManager.GetString("OKButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start-of-stream character(s) pattern.
        /// </summary>
        public static string PatternCharactersLabel_Text {
            get {
                return ResourceManager.GetString("PatternCharactersLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use regular expressions.
        /// </summary>
        public static string PatternCharactersRegularExpressionCheckBox_Text {
            get {
                return ResourceManager.GetString("PatternCharactersRegularExpressionCheckBox_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename.
        /// </summary>
        public static string RenameConfigurationButton_Text {
            get {
                return ResourceManager.GetString("RenameConfigurationButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Separate multiple items with a semi-colon (&quot;;&quot;).
        /// </summary>
        public static string SemiColonSeparatedTextBlock_Text {
            get {
                return ResourceManager.GetString("SemiColonSeparatedTextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End-of-stream character(s) patterns.
        /// </summary>
        public static string StreamEndCharactersPatternLabel_Text {
            get {
                return ResourceManager.GetString("StreamEndCharactersPatternLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-post streams of same program number as separate files with appended block numbers.
        /// </summary>
        public static string StreamsPostAsSeparateFilesLabel_Text {
            get {
                return ResourceManager.GetString("StreamsPostAsSeparateFilesLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Streams.
        /// </summary>
        public static string StreamsTab_Text {
            get {
                return ResourceManager.GetString("StreamsTab_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start-of-stream character(s) patterns.
        /// </summary>
        public static string StreamStartCharactersPatternLabel_Text {
            get {
                return ResourceManager.GetString("StreamStartCharactersPatternLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync Points.
        /// </summary>
        public static string SyncPointsTab_Text {
            get {
                return ResourceManager.GetString("SyncPointsTab_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tool Callouts.
        /// </summary>
        public static string ToolCalloutsTab_Text {
            get {
                return ResourceManager.GetString("ToolCalloutsTab_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Utilities.
        /// </summary>
        public static string UtilitiesTab_Text {
            get {
                return ResourceManager.GetString("UtilitiesTab_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Editor.
        /// </summary>
        public static string Window_Title {
            get {
                return ResourceManager.GetString("Window_Title", resourceCulture);
            }
        }
    }
}
