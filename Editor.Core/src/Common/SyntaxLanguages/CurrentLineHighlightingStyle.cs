/*
 * Builds the style used for the current line: the background and a double border share one fixed
 * colour, and only the border may be edited.
 */
using System;
using System.Windows.Media;
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using ISyntaxLanguage = ActiproSoftware.Text.ISyntaxLanguage;

namespace Editor.Common.SyntaxLanguages
{
    /// <summary>
    /// Defines the styling for the current line highlighting.
    /// </summary>
    internal class CurrentLineHighlightingStyle : HighlightingStyle
    {
        #region Field...
        private readonly Color color = Color.FromRgb(237, 246, 255);
        #endregion

        #region Constructor...
        public CurrentLineHighlightingStyle()
        {
            // Bold, italic and foreground are locked, so a style editor can change only the border
            // of this style.
            IsBoldEditable = false;
            IsItalicEditable = false;
            IsForegroundEditable = false;
            IsBorderEditable = true;

            BorderStyle = HighlightingStyleLineStyle.Double;
            // Each brush is built from the same colour, so the border does not stand out from the
            // fill.
            Background = new SolidColorBrush(color);
            BorderBrush = new SolidColorBrush(color);
        }
        #endregion
    }
}
