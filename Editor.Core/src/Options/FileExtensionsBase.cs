/*
 * Holds a bindable set of file extensions for one language: a user-editable extension string, a
 * system extension string and the language key. Each property notifies only on an actual change,
 * and both strings start empty.
 */
using System;

using Editor.Models;

using DorririaExtensions;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Services.FileSystem;

namespace Editor.Options
{
    public class FileExtensionsBase : NotifyPropertyChangedBase
    {
        #region Members
        public const char Delimiter = ';';
        private string extensions;
        private string systemExtensions;
        private LanguageKey languageKey;
        #endregion Members

        #region Constructors

        public FileExtensionsBase()
            : base()
        {
            // Starting empty rather than null gives Trim in the Extensions getter a string to work
            // on from construction.
            this.extensions = string.Empty;
            this.systemExtensions = string.Empty;
        }

        #endregion Constructors

        #region Properties

        public virtual string Extensions
        {
            // Reads trim surrounding whitespace, but the setter stores and compares the raw text.
            // After setting " .nc;.tap " the getter returns ".nc;.tap", and a later set of
            // ".nc;.tap" still counts as a change.
            get { return this.extensions.Trim(); }
            set
            {
                if (this.extensions != value)
                {
                    this.extensions = value;
                    this.RaisePropertyChanged(nameof(this.Extensions));
                }
            }
        }

        public string SystemExtensions
        {
            get { return this.systemExtensions; }
            set
            {
                if (this.systemExtensions != value)
                {
                    this.systemExtensions = value;
                    this.RaisePropertyChanged(nameof(this.SystemExtensions));
                }
            }
        }

        public LanguageKey LanguageKey
        {
            get { return this.languageKey; }
            set
            {
                if (this.languageKey != value)
                {
                    this.languageKey = value;
                    this.RaisePropertyChanged(nameof(this.LanguageKey));
                }
            }
        }
        #endregion
    }
}
