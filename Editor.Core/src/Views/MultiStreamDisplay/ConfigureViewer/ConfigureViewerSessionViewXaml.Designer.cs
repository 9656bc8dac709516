namespace Editor.Views.MultiStreamDisplay.ConfigureViewer {


    /// <summary>
    ///    XAML resources
    ///    Page source: '/views/multistreamdisplay/configureviewer/ConfigureViewerSessionView.xaml' from project 'Editor.Core'
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ConfigureViewerSessionViewXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigureViewerSessionViewXaml() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Editor.Views.MultiStreamDisplay.ConfigureViewer.ConfigureViewerSessionVi" +
                            "ewXaml", typeof(ConfigureViewerSessionViewXaml).Assembly);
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
        ///   Looks up a localized string similar to Browse....
        /// </summary>
        public static string BrowseForFilesButton_Text {
            get {
                return ResourceManager.GetString("BrowseForFilesButton_Text", resourceCulture);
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
        ///   Looks up a localized string similar to Preview File.
        /// </summary>
        public static string FileListPreviewFileContextMenuItem_Text {
            get {
                return ResourceManager.GetString("FileListPreviewFileContextMenuItem_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Selected Files.
        /// </summary>
        public static string FileListRemoveSelectedFilesContextMenuItem_Text {
            get {
                return ResourceManager.GetString("FileListRemoveSelectedFilesContextMenuItem_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files to view: (Add files and/or select files to open in editor.  Drag/drop files onto the list as a shortcut.).
        /// </summary>
        public static string FilesToViewTextBlock_Text {
            get {
                return ResourceManager.GetString("FilesToViewTextBlock_Text", resourceCulture);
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
        ///   Looks up a localized string similar to More than one NC file can be opened.  Overlapping streams will occupy the same overlay.  Each stream of each NC file will be opened in a separate overlay.  Magnitude Beta 3: Scrolling individual windows is not synchronized, expect some on-screen viewing problems (panning will be fixed when addressed).
        /// </summary>
        public static string MoreThanOneNCFileAllowedTextBlock_Text {
            get {
                return ResourceManager.GetString("MoreThanOneNCFileAllowedTextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NC Configuration.
        /// </summary>
        public static string NCConfigurationSelectionLabel_Text {
            get {
                return ResourceManager.GetString("NCConfigurationSelectionLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string OKButton_Text {
            get {
                return ResourceManager.GetString("OKButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one NC file can be opened at a time.  All streams will occupy the same overlay.  Magnitude Beta 3: Scrolling may not be synchronized (panning will be fixed when addressed).
        /// </summary>
        public static string OneNCFileAllowedTextBlock_Text {
            get {
                return ResourceManager.GetString("OneNCFileAllowedTextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Opened Files....
        /// </summary>
        public static string SelectOpenedFilesButton_Text {
            get {
                return ResourceManager.GetString("SelectOpenedFilesButton_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure Viewer.
        /// </summary>
        public static string Window_Title {
            get {
                return ResourceManager.GetString("Window_Title", resourceCulture);
            }
        }
    }
}
