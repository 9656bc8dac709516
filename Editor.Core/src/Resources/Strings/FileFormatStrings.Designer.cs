namespace Editor.Resources.Strings {
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class FileFormatStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal FileFormatStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Editor.Resources.Strings.FileFormatStrings", typeof(FileFormatStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to VBScript File.
        /// </summary>
        internal static string DorririaVBScriptFileName {
            get {
                return ResourceManager.GetString("DorririaVBScriptFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to VBScript Files.
        /// </summary>
        internal static string DorririaVBScriptFileDescription {
            get {
                return ResourceManager.GetString("DorririaVBScriptFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to APT File.
        /// </summary>
        internal static string GenericAPTFileName {
            get {
                return ResourceManager.GetString("GenericAPTFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generic APT Files.
        /// </summary>
        internal static string GenericAPTFileDescription {
            get {
                return ResourceManager.GetString("GenericAPTFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Heidenhain File.
        /// </summary>
        internal static string HeidenhainFileName {
            get {
                return ResourceManager.GetString("HeidenhainFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Heidenhain Files.
        /// </summary>
        internal static string HeidenhainFileDescription {
            get {
                return ResourceManager.GetString("HeidenhainFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Log File.
        /// </summary>
        internal static string LogFileName {
            get {
                return ResourceManager.GetString("LogFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Log Files.
        /// </summary>
        internal static string LogFileDescription {
            get {
                return ResourceManager.GetString("LogFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Visual Basic File.
        /// </summary>
        internal static string MicrosoftVBFileName {
            get {
                return ResourceManager.GetString("MicrosoftVBFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Visual Basic Files.
        /// </summary>
        internal static string MicrosoftVBFileDescription {
            get {
                return ResourceManager.GetString("MicrosoftVBFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NC Configuration File.
        /// </summary>
        internal static string NCConfigurationFileName {
            get {
                return ResourceManager.GetString("NCConfigurationFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NC Configuration Files.
        /// </summary>
        internal static string NCConfigurationFileDescription {
            get {
                return ResourceManager.GetString("NCConfigurationFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NC File.
        /// </summary>
        internal static string NCFileName {
            get {
                return ResourceManager.GetString("NCFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NC Files.
        /// </summary>
        internal static string NCFileDescription {
            get {
                return ResourceManager.GetString("NCFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Post File.
        /// </summary>
        internal static string PostFileName {
            get {
                return ResourceManager.GetString("PostFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Post Files.
        /// </summary>
        internal static string PostFileDescription {
            get {
                return ResourceManager.GetString("PostFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Post Text File.
        /// </summary>
        internal static string PostTextFileName {
            get {
                return ResourceManager.GetString("PostTextFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Post Text Files.
        /// </summary>
        internal static string PostTextFileDescription {
            get {
                return ResourceManager.GetString("PostTextFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text File.
        /// </summary>
        internal static string TextFileName {
            get {
                return ResourceManager.GetString("TextFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text Files.
        /// </summary>
        internal static string TextFileDescription {
            get {
                return ResourceManager.GetString("TextFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transfer File.
        /// </summary>
        internal static string TransferFileName {
            get {
                return ResourceManager.GetString("TransferFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transfer Files.
        /// </summary>
        internal static string TransferFileDescription {
            get {
                return ResourceManager.GetString("TransferFileDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to XML File.
        /// </summary>
        internal static string XmlFileName {
            get {
                return ResourceManager.GetString("XmlFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to XML Files.
        /// </summary>
        internal static string XmlFileDescription {
            get {
                return ResourceManager.GetString("XmlFileDescription", resourceCulture);
            }
        }
    }
}
