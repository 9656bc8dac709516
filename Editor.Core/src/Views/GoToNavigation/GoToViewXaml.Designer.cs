namespace Editor.Views.GoToNavigation {


    /// <summary>
    ///    XAML resources
    ///    Page source: '/views/gotonavigation/GoToView.xaml' from project 'Editor.Core'
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class GoToViewXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GoToViewXaml() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Editor.Views.GoToNavigation.GoToViewXaml", typeof(GoToViewXaml).Assembly);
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
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string CancelButton_Text {
            get {
                return ResourceManager.GetString("CancelButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter block number.
        /// </summary>
        public static string EnterBlockNumberTextBlock_Text {
            get {
                return ResourceManager.GetString("EnterBlockNumberTextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column number can contain just a value, or line number followed by a comma and column number.
        /// </summary>
        public static string EnterLineAndColumnNumberDetailsTextBlock_Text {
            get {
                return ResourceManager.GetString("EnterLineAndColumnNumberDetailsTextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the line and column.
        /// </summary>
        public static string EnterLineAndColumnNumberTextBlock_Text {
            get {
                return ResourceManager.GetString("EnterLineAndColumnNumberTextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Block number.
        /// </summary>
        public static string GoToWhatListBlockNumber_Text {
            get {
                return ResourceManager.GetString("GoToWhatListBlockNumber_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bookmark.
        /// </summary>
        public static string GoToWhatListBookmark_Text {
            get {
                return ResourceManager.GetString("GoToWhatListBookmark_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line number.
        /// </summary>
        public static string GoToWhatListLineAndColumnNumber_Text {
            get {
                return ResourceManager.GetString("GoToWhatListLineAndColumnNumber_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to what:.
        /// </summary>
        public static string GoToWhatTextBlock_Text {
            get {
                return ResourceManager.GetString("GoToWhatTextBlock_Text", resourceCulture);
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
        ///   Looks up a localized string similar to All bookmarks are shown. Select the one to navigate to..
        /// </summary>
        public static string SelectBookmark_Text {
            get {
                return ResourceManager.GetString("SelectBookmark_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go To.
        /// </summary>
        public static string Window_Title {
            get {
                return ResourceManager.GetString("Window_Title", resourceCulture);
            }
        }
    }
}
