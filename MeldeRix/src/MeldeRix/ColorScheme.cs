/*
 * Wraps a native color scheme pointer supplied through an internal constructor.
 */
namespace MeldeRix
{
    public class ColorScheme
    {
        private unsafe mwMachSimVerifierColorScheme* m_pColorScheme;

        internal unsafe ColorScheme(mwMachSimVerifierColorScheme* colorScheme)
        {
            m_pColorScheme = colorScheme;
        }
    }
}
