/*
 * Destroy releases the native object only while one is held, then clears the pointer so later
 * calls do nothing.
 */
namespace MeldeRix
{
    public partial class HijackedSpaceMouse
    {
        private unsafe void Destroy()
        {
            if (m_nativeSpaceMouse != null)
            {
                Module1.delete(m_nativeSpaceMouse, 16ul);
                m_nativeSpaceMouse = null;
            }
        }
    }
}
