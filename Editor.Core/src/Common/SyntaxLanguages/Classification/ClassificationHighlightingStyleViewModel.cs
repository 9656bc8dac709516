/*
 * Keeps a ClassificationHighlightingStyle model and an editor IHighlightingStyle in step.
 * Assigning OriginalStyle first copies the model's colors and bold/italic flags onto the style,
 * then watches the style so that later edits to it are written back into the model. The font-style
 * choices are built from whichever of bold and italic the style lets be edited. Choosing one sets
 * the style's Bold and Italic, and the watchers carry that into the model. ModelObject must hold a
 * ClassificationHighlightingStyle before OriginalStyle is set, since the copy reads from it.
 */
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using DorririaExtensions.Infrastructure;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows.Media;
using DorririaExtensions.Infrastructure.ViewModels;
using Editor.Options;
using FontStyle = Editor.Options.FontStyle;

namespace Editor.Common.SyntaxLanguages.Classification {
    [DebuggerDisplay("Key = {Key}")]
    public class ClassificationHighlightingStyleViewModel : ViewModelBase {
        readonly ObservableCollection<Editor.Options.FontStyle> fontStyles;
        PropertyObserver<IHighlightingStyle> highlightingStyleObserver;
        IHighlightingStyle originalStyle;
        Editor.Options.FontStyle fontStyle;

        /// <summary>
        /// The collection starts empty, and SetFontStyles fills it once a style is attached.
        /// </summary>
        public ClassificationHighlightingStyleViewModel() => fontStyles = new ObservableCollection<Editor.Options.FontStyle>();

        public string Key {
            get => ClassificationHighlightingStyleModel.Key;
            set => ClassificationHighlightingStyleModel.Key = value;
        }

        public string Description {
            get => ClassificationHighlightingStyleModel.Description;
            set => ClassificationHighlightingStyleModel.Description = value;
        }

        public IHighlightingStyle OriginalStyle {
            get => originalStyle;
            set {
                // Returning early on the same instance keeps the copy and the handler registration
                // from running a second time.
                if (originalStyle == value) {
                    return;
                }

                originalStyle = value;

                // Clearing the style drops the observer, so model values stop following any former
                // style.
                if (originalStyle == null) {
                    highlightingStyleObserver = null;
                    return;
                }

                // A model color without a value clears the brush instead of leaving the editor's
                // previous one in place.
                originalStyle.Foreground = ClassificationHighlightingStyleModel.Foreground.HasValue ? new SolidColorBrush(ClassificationHighlightingStyleModel.Foreground.Value) : null;
                originalStyle.Background = ClassificationHighlightingStyleModel.Background.HasValue ? new SolidColorBrush(ClassificationHighlightingStyleModel.Background.Value) : null;
                originalStyle.BorderBrush = ClassificationHighlightingStyleModel.BorderBrush.HasValue ? new SolidColorBrush(ClassificationHighlightingStyleModel.BorderBrush.Value) : null;
                originalStyle.Bold = ClassificationHighlightingStyleModel.IsBold;
                originalStyle.Italic = ClassificationHighlightingStyleModel.IsItalic;

                // The copy above runs before the observer exists, so writing the model's values
                // onto the style does not echo back into the model.
                highlightingStyleObserver = new PropertyObserver<IHighlightingStyle>(originalStyle);

                Action<IHighlightingStyle> updateBackground = (IHighlightingStyle style) => {
                    // Only solid brushes carry a single color, so any other brush, or none, stores
                    // null in the model.
                    ClassificationHighlightingStyleModel.Background = (style.Background as SolidColorBrush)?.Color;
                };
                highlightingStyleObserver.RegisterHandler(style => style.Background, updateBackground);

                Action<IHighlightingStyle> updateForeground = (IHighlightingStyle style) => {
                    ClassificationHighlightingStyleModel.Foreground = (style.Foreground as SolidColorBrush)?.Color;
                };
                highlightingStyleObserver.RegisterHandler(style => style.Foreground, updateForeground);

                Action<IHighlightingStyle> updatePenBrush = (IHighlightingStyle style) => {
                    ClassificationHighlightingStyleModel.BorderBrush = (style.BorderBrush as SolidColorBrush)?.Color;
                };
                highlightingStyleObserver.RegisterHandler(style => style.BorderBrush, updatePenBrush);

                Action<IHighlightingStyle> updateBold = (IHighlightingStyle style) => {
                    ClassificationHighlightingStyleModel.IsBold = style.Bold;
                };
                highlightingStyleObserver.RegisterHandler(style => style.Bold, updateBold);

                Action<IHighlightingStyle> updateItalic = (IHighlightingStyle style) => {
                    ClassificationHighlightingStyleModel.IsItalic = style.Italic;
                };
                highlightingStyleObserver.RegisterHandler(style => style.Italic, updateItalic);

                SetFontStyles();
            }
        }

        public ObservableCollection<FontStyle> FontStyles => fontStyles;

        public FontStyle FontStyle {
            get => fontStyle;
            set {
                if (fontStyle == value) {
                    return;
                }

                fontStyle = value;

                // Nullable flags keep their unset state. For example, choosing Italic when Bold is
                // null leaves Bold null, but if Bold was true it becomes false. This setter relies
                // on OriginalStyle having been assigned.
                originalStyle.Bold = value == FontStyle.Bold || value == FontStyle.BoldAndItalic ? true : (originalStyle.Bold.HasValue ? false : (bool?)null);
                originalStyle.Italic = value == FontStyle.Italic || value == FontStyle.BoldAndItalic ? true : (originalStyle.Italic.HasValue ? false : (bool?)null);
            }
        }

        /// <summary>
        /// Null when ModelObject is not a ClassificationHighlightingStyle.
        /// </summary>
        protected ClassificationHighlightingStyle ClassificationHighlightingStyleModel => ModelObject as ClassificationHighlightingStyle;

        public void SetFontStyles() {
            // Regular is offered only when at least one of bold and italic is editable, and
            // BoldAndItalic only when both are.
            if (originalStyle.IsBoldEditable || originalStyle.IsItalicEditable) {
                fontStyles.Add(FontStyle.Regular);
            }

            if (originalStyle.IsBoldEditable) {
                fontStyles.Add(FontStyle.Bold);
            }

            if (originalStyle.IsItalicEditable) {
                fontStyles.Add(FontStyle.Italic);
            }

            if (originalStyle.IsBoldEditable && originalStyle.IsItalicEditable) {
                fontStyles.Add(FontStyle.BoldAndItalic);
            }

            // An unset flag counts as off, so Bold null with Italic true selects Italic.
            var isBold = originalStyle.Bold.HasValue ? originalStyle.Bold.Value : false;
            var isItalic = originalStyle.Italic.HasValue ? originalStyle.Italic.Value : false;

            // The backing field is written directly, so no change is pushed back onto the style.
            fontStyle = isBold
                ? (isItalic ? Editor.Options.FontStyle.BoldAndItalic : Editor.Options.FontStyle.Bold)
                : (isItalic
                    ? Editor.Options.FontStyle.Italic
                    : Editor.Options.FontStyle.Regular);
        }
    }
}
