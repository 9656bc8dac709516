/*
 * Keeps a static registry of named profiling scopes plus one unnamed overall scope, which is
 * entered and left together with every scope given to Enter and Leave. ToString reports each named
 * scope against the overall total, and Reset zeroes the counters but keeps the registered names.
 */
using System.Collections.Generic;
using System.Text;
using MeldeRix.Graphics.OpenGL;
using MeldeRix.Threading;

namespace MeldeRix
{
    public class PerformanceProfiler
    {
        private static CriticalSection m_criticalSection = new CriticalSection();
        private static ProfilingScopeInfo m_overallArea = new ProfilingScopeInfo(string.Empty);
        private static Dictionary<string, ProfilingScopeInfo> m_map = new Dictionary<string, ProfilingScopeInfo>();

        /// <summary>
        /// The unlocked lookup serves names that already exist; the second lookup inside the lock
        /// stops two threads that both missed from adding the same name twice.
        /// </summary>
        public static ProfilingScopeInfo ByName(string name)
        {
            ProfilingScopeInfo area = null;
            if (!m_map.TryGetValue(name, out area))
            {
                m_criticalSection.Lock();
                try
                {
                    if (!m_map.TryGetValue(name, out area))
                    {
                        area = new ProfilingScopeInfo(name);
                        m_map.Add(name, area);
                    }
                }
                finally
                {
                    m_criticalSection.Unlock();
                }
            }
            return area;
        }

        public static new string ToString()
        {
            List<ProfilingScopeInfo> areas = new List<ProfilingScopeInfo>(m_map.Values);
            areas.Sort(new ProfileAreaComparer());
            StringBuilder builder = new StringBuilder();
            // The overall scope is not in the map, so it gets no line of its own; GetTscSum gives
            // 0 while it has open frames.
            ulong overallSum = m_overallArea.GetTscSum();
            foreach (ProfilingScopeInfo area in areas)
            {
                builder.AppendLine(area.ToString(overallSum));
            }
            return builder.ToString();
        }

        public static void Reset()
        {
            m_overallArea.Reset();
            foreach (ProfilingScopeInfo area in m_map.Values)
            {
                area.Reset();
            }
        }

        public static void Enter(ProfilingScopeInfo area)
        {
            m_overallArea.Enter();
            area.Enter();
        }

        /// <summary>
        /// Leaves in the reverse order of Enter, so the overall scope brackets the inner one.
        /// </summary>
        public static void Leave(ProfilingScopeInfo area)
        {
            area.Leave();
            m_overallArea.Leave();
        }
    }
}
