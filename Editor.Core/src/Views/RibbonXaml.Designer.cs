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
    public class RibbonXaml {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RibbonXaml() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Editor.Views.RibbonXaml", typeof(RibbonXaml).Assembly);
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
        
        public static string RibbonEditorContextualTabGroup_Label {
            get {
                return ResourceManager.GetString("RibbonEditorContextualTabGroup_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsGroup_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsGroup_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsReceiveButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsReceiveButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsReceiveButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsReceiveButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsReceiveButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsReceiveButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsReceiveButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsReceiveButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsSendButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsSendButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsSendButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsSendButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsSendButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsSendButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsSendButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsSendButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsSendFileButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsSendFileButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsSendFileButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsSendFileButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsSendFileButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsSendFileButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsCommunicationsSendFileButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsCommunicationsSendFileButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayAlignSyncs_KeyTipAccess {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayAlignSyncs_KeyTipAccess", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayAlignSyncs_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayAlignSyncs_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayAlignSyncs_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayAlignSyncs_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayAlignSyncs_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayAlignSyncs_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayGroup_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayGroup_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayMultiStream_KeyTipAccess {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayMultiStream_KeyTipAccess", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayMultiStream_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayMultiStream_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayMultiStream_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayMultiStream_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplayMultiStream_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplayMultiStream_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplaySingleStream_KeyTipAccess {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplaySingleStream_KeyTipAccess", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplaySingleStream_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplaySingleStream_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplaySingleStream_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplaySingleStream_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsDisplaySingleStream_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsDisplaySingleStream_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingGoToButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingGoToButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingGoToButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingGoToButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingGoToButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingGoToButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingGoToButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingGoToButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingGroup_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingGroup_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingInsertBlockNumbersButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingInsertBlockNumbersButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingInsertBlockNumbersButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingInsertBlockNumbersButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingInsertBlockNumbersButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingInsertBlockNumbersButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingInsertBlockNumbersButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingInsertBlockNumbersButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingInsertBlockSkipButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingInsertBlockSkipButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingInsertBlockSkipButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingInsertBlockSkipButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingInsertBlockSkipButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingInsertBlockSkipButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingInsertBlockSkipButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingInsertBlockSkipButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveBlockNumbersButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveBlockNumbersButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveBlockNumbersButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveBlockNumbersButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveBlockNumbersButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveBlockNumbersButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveBlockNumbersButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveBlockNumbersButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveBlockSkipButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveBlockSkipButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveBlockSkipButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveBlockSkipButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveBlockSkipButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveBlockSkipButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveBlockSkipButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveBlockSkipButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveCommentsButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveCommentsButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveCommentsButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveCommentsButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveCommentsButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveCommentsButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveCommentsButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveCommentsButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveSpacesButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveSpacesButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveSpacesButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveSpacesButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveSpacesButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveSpacesButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsEditingRemoveSpacesButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsEditingRemoveSpacesButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsFirstButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsFirstButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsFirstButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsFirstButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsFirstButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsFirstButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsFirstButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsFirstButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsGroup_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsGroup_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsLastButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsLastButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsLastButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsLastButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsLastButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsLastButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsLastButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsLastButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsNextButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsNextButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsNextButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsNextButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsNextButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsNextButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsNextButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsNextButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsPreviousButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsPreviousButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsPreviousButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsPreviousButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsPreviousButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsPreviousButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsSyncsPreviousButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsSyncsPreviousButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsTab_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsTab_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsTab_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsTab_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsFirstButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsFirstButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsFirstButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsFirstButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsFirstButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsFirstButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsFirstButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsFirstButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsGroup_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsGroup_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsLastButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsLastButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsLastButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsLastButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsLastButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsLastButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsLastButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsLastButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsMarkButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsMarkButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsMarkButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsMarkButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsMarkButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsMarkButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsMarkButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsMarkButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsNextButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsNextButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsNextButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsNextButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsNextButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsNextButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsNextButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsNextButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsPreviousButton_KeyTipAccessText {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsPreviousButton_KeyTipAccessText", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsPreviousButton_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsPreviousButton_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsPreviousButton_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsPreviousButton_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsToolsPreviousButton_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsToolsPreviousButton_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsUtilitiesEditNCConfiguration_KeyTipAccess {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsUtilitiesEditNCConfiguration_KeyTipAccess", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsUtilitiesEditNCConfiguration_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsUtilitiesEditNCConfiguration_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsUtilitiesFindExtents_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsUtilitiesFindExtents_Label", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsUtilitiesEditNCConfiguration_ScreenTipDescription {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsUtilitiesEditNCConfiguration_ScreenTipDescription", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsUtilitiesEditNCConfiguration_ScreenTipHeader {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsUtilitiesEditNCConfiguration_ScreenTipHeader", resourceCulture);
            }
        }
        
        public static string RibbonEditorNCFunctionsUtilitiesGroup_Label {
            get {
                return ResourceManager.GetString("RibbonEditorNCFunctionsUtilitiesGroup_Label", resourceCulture);
            }
        }
    }
}
