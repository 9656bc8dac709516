namespace Editor.Views {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FontsAndColorsViewXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FontsAndColorsViewXaml() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Editor.Views.FontsAndColorsViewXaml", typeof(FontsAndColorsViewXaml).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        public static string BaseStylesTextBlock_Text {
            get {
                return ResourceManager.GetString("BaseStylesTextBlock_Text", resourceCulture);
            }
        }
        
        public static string FontNameLabel_Content {
            get {
                return ResourceManager.GetString("FontNameLabel_Content", resourceCulture);
            }
        }
        
        public static string FontSizeLabel_Content {
            get {
                return ResourceManager.GetString("FontSizeLabel_Content", resourceCulture);
            }
        }
        
        public static string PreviewTextBlock_Text {
            get {
                return ResourceManager.GetString("PreviewTextBlock_Text", resourceCulture);
            }
        }
        
        public static string TextStylesBoldCheckbox_Content {
            get {
                return ResourceManager.GetString("TextStylesBoldCheckbox_Content", resourceCulture);
            }
        }
        
        public static string TextStylesFontStylesLabel_Content {
            get {
                return ResourceManager.GetString("TextStylesFontStylesLabel_Content", resourceCulture);
            }
        }
        
        public static string TextStylesItalicCheckbox_Content {
            get {
                return ResourceManager.GetString("TextStylesItalicCheckbox_Content", resourceCulture);
            }
        }
        
        public static string TextStylesItemBackgroundLabel_Text {
            get {
                return ResourceManager.GetString("TextStylesItemBackgroundLabel_Text", resourceCulture);
            }
        }
        
        public static string TextStylesItemBorderLabel_Text {
            get {
                return ResourceManager.GetString("TextStylesItemBorderLabel_Text", resourceCulture);
            }
        }
        
        public static string TextStylesItemForegroundLabel_Text {
            get {
                return ResourceManager.GetString("TextStylesItemForegroundLabel_Text", resourceCulture);
            }
        }
        
        public static string TextStylesTextBlock_Text {
            get {
                return ResourceManager.GetString("TextStylesTextBlock_Text", resourceCulture);
            }
        }
    }
}
