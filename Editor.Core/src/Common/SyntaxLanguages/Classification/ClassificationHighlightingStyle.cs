using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
using System;
using System.Runtime.Serialization;
using Editor.Models;
using System.Windows.Media;

namespace Editor.Common.SyntaxLanguages.Classification {
    /// <summary>
    /// Data-contract name and namespace define the saved element; changing them stops older saved
    /// styles from loading.
    /// </summary>
    [DataContract(Name = "Style", Namespace = "urn://Mastercam/Extensions/NCConfigurations")]
    public class ClassificationHighlightingStyle : ModelBase {
        #region Fields

        string key;
        string description;
        Color? foreground;
        Color? background;
        Color? borderBrush;
        bool? isBold;
        bool? isItalic;

        #endregion //Fields


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassificationHighlightingStyle"/> class.
        /// </summary>
        public ClassificationHighlightingStyle() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassificationHighlightingStyle"/> class.
        /// </summary>
        /// <param name="other">The <see cref="ClassificationHighlightingStyle"/> instance to copy constructor values from.</param>
        /// <exception cref="System.ArgumentNullException">other</exception>
        public ClassificationHighlightingStyle(ClassificationHighlightingStyle other) {
            if (other == null)
                throw new ArgumentNullException(nameof(other));

            // A field-by-field copy, so setting properties on the copy raises no change
            // notifications.
            key = other.key;
            description = other.description;
            foreground = other.foreground;
            background = other.background;
            borderBrush = other.borderBrush;
            isBold = other.isBold;
            isItalic = other.isItalic;
        }

        #endregion //Constructors


        #region Properties

        /// <summary>
        /// Gets/sets the key for the highlighting style.  This is a unique value.
        /// </summary>
        [OptionId("2B95A473-3278-44BD-9D66-6B2F6872918C")]
        [DataMember]
        public string Key {
            get => key;
            // Passes false where the other setters use the default overload; Key is the unique
            // identifier used to match saved styles.
            set => SetProperty(ref key, value, false, nameof(Key));
        }

        /// <summary>
        /// Gets/sets a description for the key.
        /// </summary>
        public string Description {
            get => description;
            set => SetProperty(ref description, value);
        }

        /// <summary>
        /// Gets/sets the foreground color for the key.
        /// </summary>
        [OptionId("56BE6262-EFE7-4D67-9A13-69582BE098B8")]
        public Color? Foreground {
            // The colour properties are not data members; they are persisted through their Argb
            // string counterparts.
            get => foreground;
            set => SetProperty(ref foreground, value);
        }

        /// <summary>
        /// Gets/sets the background color for the key.
        /// </summary>
        [OptionId("76D8EBEC-CA8D-48A2-9BA1-F53D00346970")]
        public Color? Background {
            get => background;
            set => SetProperty(ref background, value);
        }

        /// <summary>
        /// Gets/sets the border color for the key.
        /// </summary>
        [OptionId("926A4DB4-7997-44EE-9021-87BACDA2F227")]
        public Color? BorderBrush {
            get => borderBrush;
            set => SetProperty(ref borderBrush, value);
        }

        /// <summary>
        /// Gets/sets whether or not the style is bold.
        /// </summary>
        [OptionId("61792B41-2343-43F3-B22E-C577ADE14AD8")]
        [DataMember]
        public bool? IsBold {
            get => isBold;
            set => SetProperty(ref isBold, value);
        }

        /// <summary>
        /// Gets/sets whether or not the style is italic.
        /// </summary>
        [OptionId("FCE60BDF-74E6-40DC-AB10-6E082BDC1B6F")]
        [DataMember]
        public bool? IsItalic {
            get => isItalic;
            set => SetProperty(ref isItalic, value);
        }

        /// <summary>
        /// Gets/sets the foreground color in ARBG format.
        /// </summary>
        [DataMember]
        public string ForegroundArgb {
            // A null colour is saved as an empty string, which the setter turns back into null.
            get => Foreground?.ToString() ?? string.Empty;
            set {
                // The field is written directly, so change notice for Foreground must be raised by
                // hand for bindings on the colour.
                if (SetProperty(ref foreground, GetColorFromArgb(value))) {
                    RaisePropertyChanged(nameof(Foreground));
                }
            }
        }

        /// <summary>
        /// Gets/sets the background color in ARBG format.
        /// </summary>
        [DataMember]
        public string BackgroundArgb {
            get => Background?.ToString() ?? string.Empty;
            set {
                if (SetProperty(ref background, GetColorFromArgb(value))) {
                    RaisePropertyChanged(nameof(Background));
                }
            }
        }

        /// <summary>
        /// Gets/sets the border color in ARBG format.
        /// </summary>
        [DataMember]
        public string BorderBrushArgb {
            get => BorderBrush?.ToString() ?? string.Empty;
            set {
                if (SetProperty(ref borderBrush, GetColorFromArgb(value))) {
                    RaisePropertyChanged(nameof(BorderBrush));
                }
            }
        }

        /// <summary>
        /// Empty or whitespace text means no colour. Any other text goes through ColorConverter,
        /// which throws on text it cannot parse, for example "#FF112233" parses but "red-ish" does
        /// not.
        /// </summary>
        static Color? GetColorFromArgb(string argb) => string.IsNullOrWhiteSpace(argb) ? (Color?)null : (Color)ColorConverter.ConvertFromString(argb);

        #endregion //Properties
    }
}
