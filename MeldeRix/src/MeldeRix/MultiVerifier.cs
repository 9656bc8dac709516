/*
 * Keeps one verifier per stock component and owns them, so disposing the collection disposes every
 * stored verifier and empties the map. The partial verifier constructor sets up a verifier for one
 * component with stock and tool shown, then passes itself to its label handler and abstract
 * renderer.
 */
using System;
using System.Collections.Generic;

namespace MeldeRix
{
    /// <summary>
    /// The verifiers of a simulation, one per stock component.
    /// </summary>
    public class MultiVerifier : IDisposable
    {
        private readonly Dictionary<LatheComponents, WelrivikVerification> m_verifiers = new Dictionary<LatheComponents, WelrivikVerification>();

        /// <summary>
        /// The verifier of <paramref name="component"/>; null when it has none.
        /// </summary>
        public WelrivikVerification this[LatheComponents component]
        {
            get
            {
                WelrivikVerification v;
                // TryGetValue makes an unregistered component give null instead of a
                // KeyNotFoundException.
                return m_verifiers.TryGetValue(component, out v) ? v : null;
            }
        }

        public IEnumerable<LatheComponents> AllComponents
        {
            // The keys are copied into a list, so a caller can keep iterating while Add or Dispose
            // changes the map.
            get { return new List<LatheComponents>(m_verifiers.Keys); }
        }

        public IEnumerable<WelrivikVerification> AllInstances
        {
            get { return new List<WelrivikVerification>(m_verifiers.Values); }
        }

        public void Add(LatheComponents component, WelrivikVerification verifier)
        {
            // Assigning through the indexer means a second Add for the same component replaces the
            // first verifier, where Dictionary.Add would throw.
            m_verifiers[component] = verifier;
        }

        public void Dispose()
        {
            foreach (WelrivikVerification v in m_verifiers.Values)
            {
                v.Dispose();
            }
            m_verifiers.Clear();
        }
    }

    public partial class WelrivikVerification
    {
        public WelrivikVerification(LatheComponents stockComponent)
        {
            m_stockComp = stockComponent;
            m_progress = new VerifierProgress();
            stockIsVisible = true;
            toolIsVisible = true;
            // Both helpers receive this verifier while its constructor is still running; the
            // fields above are already set by then.
            myLabelHandler = new SimStreamLabelHandler(this);
            myAbstractRenderer = new SimStreamAbstractRenderer(this);
        }
    }
}
