// Stands in for the editor library's ribbon font combo boxes: plain combo boxes filled with choices.
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace ActiproSoftware.Windows.Controls.Ribbon.Controls
{
    /// <summary>Lists the installed font families.</summary>
    public class FontFamilyComboBox : ComboBox
    {
        public FontFamilyComboBox()
        {
            ItemsSource = Fonts.SystemFontFamilies.OrderBy(f => f.Source).ToList();
        }
    }

    /// <summary>Lists common font sizes; another size may be typed.</summary>
    public class FontSizeComboBox : ComboBox
    {
        public FontSizeComboBox()
        {
            IsEditable = true;
            ItemsSource = new double[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36, 48, 72 };
        }
    }
}
