namespace Editor.Options
{
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class InterfaceColorsOptionsViewXaml
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal InterfaceColorsOptionsViewXaml()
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Editor.Options.InterfaceColorsOptionsViewXaml", typeof(InterfaceColorsOptionsViewXaml).Assembly);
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
        
        public static string ActiveSelectionBackgroundLabel_Text {
            get {
                return ResourceManager.GetString("ActiveSelectionBackgroundLabel_Text", resourceCulture);
            }
        }
        
        public static string ActiveSelectionBorderLabel_Text {
            get {
                return ResourceManager.GetString("ActiveSelectionBorderLabel_Text", resourceCulture);
            }
        }
        
        public static string ActiveSelectionTextBlock_Text {
            get {
                return ResourceManager.GetString("ActiveSelectionTextBlock_Text", resourceCulture);
            }
        }
        
        public static string CaretColorLabel_Text {
            get {
                return ResourceManager.GetString("CaretColorLabel_Text", resourceCulture);
            }
        }
        
        public static string CaretTextBlock_Text {
            get {
                return ResourceManager.GetString("CaretTextBlock_Text", resourceCulture);
            }
        }
        
        public static string EditorBackgroundLabel_Text {
            get {
                return ResourceManager.GetString("EditorBackgroundLabel_Text", resourceCulture);
            }
        }
        
        public static string EditorForegroundLabel_Text {
            get {
                return ResourceManager.GetString("EditorForegroundLabel_Text", resourceCulture);
            }
        }
        
        public static string EditorReadOnlyBackgroundLabel_Text {
            get {
                return ResourceManager.GetString("EditorReadOnlyBackgroundLabel_Text", resourceCulture);
            }
        }
        
        public static string EditorTextBlock_Text {
            get {
                return ResourceManager.GetString("EditorTextBlock_Text", resourceCulture);
            }
        }
        
        public static string InactiveSelectionBackgroundLabel_Text {
            get {
                return ResourceManager.GetString("InactiveSelectionBackgroundLabel_Text", resourceCulture);
            }
        }
        
        public static string InactiveSelectionBorderLabel_Text {
            get {
                return ResourceManager.GetString("InactiveSelectionBorderLabel_Text", resourceCulture);
            }
        }
        
        public static string InactiveSelectionTextBlock_Text {
            get {
                return ResourceManager.GetString("InactiveSelectionTextBlock_Text", resourceCulture);
            }
        }
        
        public static string MarginsOutliningBackgroundLabel_Text {
            get {
                return ResourceManager.GetString("MarginsOutliningBackgroundLabel_Text", resourceCulture);
            }
        }
        
        public static string MarginsSelectionBackgroundLabel_Text {
            get {
                return ResourceManager.GetString("MarginsSelectionBackgroundLabel_Text", resourceCulture);
            }
        }
        
        public static string MarginsTextBlock_Text {
            get {
                return ResourceManager.GetString("MarginsTextBlock_Text", resourceCulture);
            }
        }
        
        public static string TitleTextBlock_Text {
            get {
                return ResourceManager.GetString("TitleTextBlock_Text", resourceCulture);
            }
        }
    }
}
