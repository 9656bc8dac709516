using System.Reflection;

namespace MeldeRix
{
    /// <summary>
    /// special ISimulationStream that can store api-calls in memory cache
    /// </summary>
    public class CachedSimulationStream : SimulationStreamLogger
    {
        /// <summary>
        /// The cache is supplied by the caller and is not owned here; several streams may write
        /// into the same cache.
        /// </summary>
        private CachedSimulation m_cache;

        /// <summary>
        /// constructor of simulationstream used to cache api function-calls
        /// in memory
        /// </summary>
        /// <param name="cache">cache receiving the calls</param>
        public CachedSimulationStream(CachedSimulation cache)
        {
            m_cache = cache;
        }

        /// <summary>
        /// places methodcall into associated CachedSimulation
        /// </summary>
        /// <param name="method">called method</param>
        /// <param name="params">arguments of the call</param>
        protected override void Log(MethodBase method, params object[] @params)
        {
            // Each logged call is appended, so the cache grows for as long as the stream receives
            // calls.
            m_cache.AddCachedCall(method, @params);
        }
    }
}
