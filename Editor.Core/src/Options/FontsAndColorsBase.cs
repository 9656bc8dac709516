/*
 * Serializable base for a language's font and color settings: a font family, a font size and a
 * collection of per-classification highlighting styles, with each subclass naming its language
 * key. New instances start at Courier New, size 12. The copy constructor and CopyFrom duplicate
 * each style through its own copy constructor, so a copy shares no style instances with its
 * source.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

using Editor.Common.SyntaxLanguages.Classification;
using Editor.Models;

namespace Editor.Options
{
    [DataContract(Namespace = "urn://Mastercam/Extensions/NCConfigurations")]
    public abstract class FontsAndColorsBase : ModelBase
    {
        private ObservableCollection<ClassificationHighlightingStyle> styles;
        private string fontFamilyName;
        private double fontSize;

        public abstract LanguageKey LanguageKey { get; }

        protected FontsAndColorsBase()
            : base()
        {
            this.fontFamilyName = "Courier New";
            this.fontSize = 12d;
        }

        protected FontsAndColorsBase(FontsAndColorsBase other)
            : base()
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            this.fontFamilyName = other.FontFamilyName;
            this.fontSize = other.FontSize;

            // Reads the source's field rather than Styles, so a source with no collection is not
            // given one. This copy's collection then also stays null until Styles is first read.
            if (other.styles != null)
            {
                this.styles = new ObservableCollection<ClassificationHighlightingStyle>(
                    other.styles.Select(style => new ClassificationHighlightingStyle(style)));
            }
        }

        [DataMember]
        public virtual ObservableCollection<ClassificationHighlightingStyle> Styles
        {
            // Created on first read, so callers get a collection even when none was copied or
            // assigned.
            get { return this.styles ?? (this.styles = new ObservableCollection<ClassificationHighlightingStyle>()); }
            private set { this.styles = value; }
        }

        [DataMember]
        public virtual string FontFamilyName
        {
            get { return this.fontFamilyName; }
            set { this.SetProperty(ref this.fontFamilyName, value, nameof(FontFamilyName)); }
        }

        [DataMember]
        public virtual double FontSize
        {
            get { return this.fontSize; }
            set { this.SetProperty(ref this.fontSize, value, nameof(FontSize)); }
        }

        public void CopyFrom(FontsAndColorsBase options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            this.FontFamilyName = options.FontFamilyName;
            this.FontSize = options.FontSize;
            // Clears and refills the existing collection instead of replacing it, so anything
            // already holding this collection sees the new styles.
            this.Styles.Clear();
            this.Styles.AddRange(options.Styles.Select(style => new ClassificationHighlightingStyle(style)));
        }
    }
}
