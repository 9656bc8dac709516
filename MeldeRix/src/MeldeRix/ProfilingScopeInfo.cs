/*
 * Holds the counters of one named profiling scope; the constructor and Reset both zero them.
 */
namespace MeldeRix
{
    public partial class ProfilingScopeInfo
    {
        private string m_description;
        private ulong m_pcSum;
        private ulong m_pcMaxTime;
        private ulong m_pcStart;
        private uint m_currentStackFrames;
        private uint m_highestLevelCalls;

        public ProfilingScopeInfo(string description)
        {
            m_description = description;
            Reset();
        }

        internal void Reset()
        {
            m_pcSum = 0;
            m_pcMaxTime = 0;
            m_pcStart = 0;
            m_highestLevelCalls = 0;
            m_currentStackFrames = 0;
        }

        /// <summary>
        /// Gives the accumulated sum only when no frames are open; a scope still in progress
        /// reports 0.
        /// </summary>
        internal ulong GetTscSum()
        {
            if (m_currentStackFrames == 0)
            {
                return m_pcSum;
            }
            return 0;
        }

        /// <summary>
        /// Delegates to the ToString overload with an overall total of 0.
        /// </summary>
        public override string ToString()
        {
            return ToString(0ul);
        }
    }
}
