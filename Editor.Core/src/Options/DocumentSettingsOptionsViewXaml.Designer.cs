namespace Editor.Options
{
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DocumentSettingsOptionsViewXaml
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal DocumentSettingsOptionsViewXaml()
        {
        }
        
        /// <summary>
        ///    Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Editor.Options.DocumentSettingsOptionsViewXaml", typeof(DocumentSettingsOptionsViewXaml).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///    Overrides the current thread's CurrentUICulture property for all
        ///    resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        public static string AutoConvertTabsToSpacesCheckbox_Content {
            get {
                return ResourceManager.GetString("AutoConvertTabsToSpacesCheckbox_Content", resourceCulture);
            }
        }
        
        public static string BlankLineWhenNoSelectionCheckbox_Content {
            get {
                return ResourceManager.GetString("BlankLineWhenNoSelectionCheckbox_Content", resourceCulture);
            }
        }
        
        public static string CurrentLineTextBlock_Text {
            get {
                return ResourceManager.GetString("CurrentLineTextBlock_Text", resourceCulture);
            }
        }
        
        public static string DefaultEncodingLabel_Content {
            get {
                return ResourceManager.GetString("DefaultEncodingLabel_Content", resourceCulture);
            }
        }
        
        public static string DisplayTextBlock_Text {
            get {
                return ResourceManager.GetString("DisplayTextBlock_Text", resourceCulture);
            }
        }
        
        public static string DragWithHTMLCheckbox_Content {
            get {
                return ResourceManager.GetString("DragWithHTMLCheckbox_Content", resourceCulture);
            }
        }
        
        public static string DragWithRTFCheckbox_Content {
            get {
                return ResourceManager.GetString("DragWithRTFCheckbox_Content", resourceCulture);
            }
        }
        
        public static string EnableCurrentLineHighlightingCheckbox_Content {
            get {
                return ResourceManager.GetString("EnableCurrentLineHighlightingCheckbox_Content", resourceCulture);
            }
        }
        
        public static string LineModificationsCheckbox_Content {
            get {
                return ResourceManager.GetString("LineModificationsCheckbox_Content", resourceCulture);
            }
        }
        
        public static string MarginsIndicatorCheckbox_Content {
            get {
                return ResourceManager.GetString("MarginsIndicatorCheckbox_Content", resourceCulture);
            }
        }
        
        public static string MarginsLineNumbersCheckbox_Content {
            get {
                return ResourceManager.GetString("MarginsLineNumbersCheckbox_Content", resourceCulture);
            }
        }
        
        public static string MarginsRulerCheckbox_Content {
            get {
                return ResourceManager.GetString("MarginsRulerCheckbox_Content", resourceCulture);
            }
        }
        
        public static string MarginsSelectionCheckbox_Content {
            get {
                return ResourceManager.GetString("MarginsSelectionCheckbox_Content", resourceCulture);
            }
        }
        
        public static string MarginsTextBlock_Text {
            get {
                return ResourceManager.GetString("MarginsTextBlock_Text", resourceCulture);
            }
        }
        
        public static string ScrollPastDocEndCheckbox_Content {
            get {
                return ResourceManager.GetString("ScrollPastDocEndCheckbox_Content", resourceCulture);
            }
        }
        
        public static string ScrollToCaretOnSelectAllCheckbox_Content {
            get {
                return ResourceManager.GetString("ScrollToCaretOnSelectAllCheckbox_Content", resourceCulture);
            }
        }
        
        public static string SettingsTextBlock_Text {
            get {
                return ResourceManager.GetString("SettingsTextBlock_Text", resourceCulture);
            }
        }
        
        public static string ShowWhitespaceCheckbox_Content {
            get {
                return ResourceManager.GetString("ShowWhitespaceCheckbox_Content", resourceCulture);
            }
        }
        
        public static string ShowWordWrapGlyphsCheckbox_Content {
            get {
                return ResourceManager.GetString("ShowWordWrapGlyphsCheckbox_Content", resourceCulture);
            }
        }
        
        public static string TitleTextBlock_Text {
            get {
                return ResourceManager.GetString("TitleTextBlock_Text", resourceCulture);
            }
        }
        
        public static string WhitespaceTrimModes_None {
            get {
                return ResourceManager.GetString("WhitespaceTrimModes_None", resourceCulture);
            }
        }
        
        public static string WhitespaceTrimModes_TrailingOnPaste {
            get {
                return ResourceManager.GetString("WhitespaceTrimModes_TrailingOnPaste", resourceCulture);
            }
        }
        
        public static string WhitespaceTrimModes_TrailingOnTextReplacement {
            get {
                return ResourceManager.GetString("WhitespaceTrimModes_TrailingOnTextReplacement", resourceCulture);
            }
        }
        
        public static string WhiteSpaceTrimModesLabel_Content {
            get {
                return ResourceManager.GetString("WhiteSpaceTrimModesLabel_Content", resourceCulture);
            }
        }
        
        public static string WordWrapMode_None {
            get {
                return ResourceManager.GetString("WordWrapMode_None", resourceCulture);
            }
        }
        
        public static string WordWrapMode_Word {
            get {
                return ResourceManager.GetString("WordWrapMode_Word", resourceCulture);
            }
        }
        
        public static string WordWrapModeLabel_Content {
            get {
                return ResourceManager.GetString("WordWrapModeLabel_Content", resourceCulture);
            }
        }
    }
}
