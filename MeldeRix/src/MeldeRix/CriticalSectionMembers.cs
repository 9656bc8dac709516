/*
 * Wraps a native critical section: the constructor creates it, Lock and Unlock enter and leave it
 * and must be called in pairs, and ReleaseNativeSection destroys and frees it.
 */
namespace MeldeRix
{
    /// <summary>
    /// A re-entrant lock held in a native critical section.
    /// </summary>
    public partial class CriticalSection
    {
        public unsafe CriticalSection()
        {
            m_pCriticalSection = m1.misc.critical_section_.create();
        }

        public unsafe void Lock()
        {
            m1.misc.critical_section_.enter(m_pCriticalSection);
        }

        public unsafe void Unlock()
        {
            m1.misc.critical_section_.leave(m_pCriticalSection);
        }

        private unsafe void ReleaseNativeSection()
        {
            // Nulling the pointer after freeing makes a second release do nothing.
            if (m_pCriticalSection != null)
            {
                m1.misc.critical_section_.destroy(m_pCriticalSection);
                Module1.delete(m_pCriticalSection, 16ul);
            }
            m_pCriticalSection = null;
        }
    }
}
