/*
 * Exposes a FileExtensionsBase model's extension strings and language key to an options page.
 * Every read and write passes straight to the model, which raises its own change notifications.
 */
using Editor.Models;

using DorririaExtensions;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class FileExtensionsBaseViewModel : EditorOptionsViewModel
    {
        #region Constructors

        public FileExtensionsBaseViewModel()
            : base()
        { }
        #endregion Constructors

        #region Properties

        public string Extensions
        {
            get { return this.FileExtensionBase.Extensions; }
            set { this.FileExtensionBase.Extensions = value; }
        }

        public string SystemExtensions
        {
            get { return this.FileExtensionBase.SystemExtensions; }
            set { this.FileExtensionBase.SystemExtensions = value; }
        }

        public LanguageKey LanguageKey
        {
            get { return this.FileExtensionBase.LanguageKey; }
            set { this.FileExtensionBase.LanguageKey = value; }
        }

        /// <summary>
        /// This is a direct cast, so a model object of another type throws InvalidCastException on
        /// first access rather than yielding null.
        /// </summary>
        protected FileExtensionsBase FileExtensionBase => (FileExtensionsBase)this.ModelObject;

        #endregion Properties
    }
}
