using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;
using bool_t = System.Boolean;

namespace MeldeRix
{
    /// <summary>
    /// in memory storage of cached simulation data,
    /// the cached data can be processed in the specified ISimulationStream
    /// </summary>
    public class CachedSimulation
    {
        #region Cached call details

        /// <summary>
        /// mimic call to a method with reference to a 'CachedMethod'
        /// and the used parameters
        /// </summary>
        public class CachedCall
        {
            /// <summary>
            /// Shared with the CachedMethod of every other call to the same method, so equality and
            /// hashing go by its id.
            /// </summary>
            public CachedMethod method;
            /// <summary>
            /// Stored as passed, with no copy made; later changes to these objects before replay
            /// show up in the replay.
            /// </summary>
            public Object[] @params;

            /// <summary>
            /// creates a cached method-call
            /// </summary>
            /// <param name="method">cached method reference</param>
            /// <param name="params">used parameters in call to Method</param>
            internal CachedCall(CachedMethod method, Object[] @params)
            {
                this.method = method;
                this.@params = @params;
            }
        }

        #endregion Cached call details

        #region Cached Method details

        /// <summary>
        /// Describes a recorded method by name and parameter types, which is enough to find the
        /// same method on any other stream type during replay.
        /// </summary>
        public class CachedMethod
        {
            public string name;
            internal Type[] parameterTypes;
            internal int id;

            internal CachedMethod(string name, Type[] parameterTypes, int id)
            {
                this.name = name;
                this.parameterTypes = parameterTypes;
                this.id = id;
            }

            /// <summary>
            /// Equality is by id alone. Ids are only unique within the CachedSimulation that issued
            /// them, so methods from two caches must not be mixed.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            public override bool Equals(object obj)
            {
                CachedMethod d = obj as CachedMethod;
                if (d != null)
                    return (id == d.id);
                return false;
            }

            public override int GetHashCode()
            {
                return id;
            }
        }

        #endregion Cached Method details

        #region Public callback types

        /// <summary>
        /// callback function to report progress in processing cache
        /// </summary>
        /// <param name="progress">progress of processing done: [0, 1.0]</param>
        /// <returns>false to stop processing</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool_t ProgressCallback(float progress);

        #endregion Public callback types

        #region Private api

        /// <summary>
        /// in memory list of all collected api-calls
        /// </summary>
        private List<CachedCall> callCache = new List<CachedCall>();

        /// <summary>
        /// Maps each recorded MethodBase to its descriptor, so the parameter types are read only
        /// once per method. Ids are assigned in first-call order starting at 0.
        /// </summary>
        private Dictionary<MethodBase, CachedMethod> knownMethods = new Dictionary<MethodBase, CachedMethod>();

        #endregion Private api

        #region Public api

        internal CachedSimulation() {}

        /// <summary>
        /// readonly access to list of the collected api-commands
        /// </summary>
        public List<CachedCall> CachedApiCalls { get { return callCache; } }

        /// <summary>
        /// adds method call with used parameters to cache list
        /// </summary>
        /// <param name="method">method info of call</param>
        /// <param name="params">used call-parameters</param>
        public void AddCachedCall(MethodBase method, Object[] @params)
        {
            CachedMethod cm = null;

            if (!knownMethods.TryGetValue(method, out cm))
            {
                string methodName = method.Name;
                ParameterInfo[] pi = method.GetParameters();
                int nParams = pi.Length;
                Type[] types = new Type[nParams];
                for (int i = 0; i < pi.Length; ++i)
                {
                    Type t = pi[i].ParameterType;
                    types[i] = t;
                }
                // The current count becomes the next id, so ids run 0, 1, 2 with no gaps and never
                // repeat within one cache.
                int id = knownMethods.Count;
                cm = new CachedMethod(methodName, types, id);
                knownMethods.Add(method, cm);
            }
            callCache.Add(new CachedCall(cm, @params));
        }

        /// <summary>
        /// processes the cached calls by calling them with reflection in methods of 'handler'
        /// </summary>
        /// <param name="handler">target stream to process cached data into</param>
        /// <param name="progressCallback">optional progress report, may stop processing</param>
        public void Process(ISimulationStream handler, ProgressCallback progressCallback)
        {
            CachedMethod method;
            MethodBase methodInfo = null;
            // Each method is resolved on the handler type only once per Process run. For example,
            // 10000 AddMove calls need a single GetMethod lookup.
            Dictionary<CachedMethod, MethodBase> registered = new Dictionary<CachedMethod, MethodBase>();
            if (progressCallback != null)
                progressCallback(0);
            int count = 0;
            foreach (var call in callCache)
            {
                method = call.method;
                methodInfo = null;
                if (!registered.TryGetValue(method, out methodInfo))
                {
                    string name = method.name;
                    Type[] pt = method.parameterTypes;
                    // GetMethod returns null when the handler type has no public method with this
                    // exact name and these parameter types; the Invoke below then fails.
                    methodInfo = handler.GetType().GetMethod(name, pt);
                    registered.Add(method, methodInfo);
                }
                // Calls run in recorded order. An exception thrown by the handler comes out
                // wrapped in TargetInvocationException and ends the replay.
                methodInfo.Invoke(handler, call.@params);
                if (progressCallback != null)
                {
                    // count only advances while a callback is present, so the ratio runs from 1/n
                    // up to exactly 1.0 after the last call. For example, with 4 calls it reports
                    // 0.25, 0.5, 0.75 and 1.0.
                    ++count;
                    // A false return stops the replay after the current call; the calls still to
                    // come are skipped, but the cache is not changed.
                    if (!progressCallback((float)count / (float)callCache.Count))
                        break;
                }
            }
        }

        public void Process(ISimulationStream handler)
        {
            Process(handler, null);
        }

        #endregion Public api
    }
}
