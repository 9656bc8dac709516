/*
 * Keeps the verifier a label handler serves and two flags for showing gouge and excess labels, set
 * and read by plain accessors.
 */
namespace MeldeRix
{
    public partial class SimStreamLabelHandler
    {
        public SimStreamLabelHandler(WelrivikVerification verifier)
        {
            m_verifier = verifier;
        }

        private bool m_showGougeLabels;
        private bool m_showExcessLabels;

        public bool ShowGougeLabels { get { return m_showGougeLabels; } }
        public bool ShowExcessLabels { get { return m_showExcessLabels; } }

        public void SetShowGougeLabels(bool show) { m_showGougeLabels = show; }
        public void SetShowExcessLabels(bool show) { m_showExcessLabels = show; }

        /// <summary>
        /// Deletes the native handler and clears its pointer, so a repeated call does nothing.
        /// </summary>
        private unsafe void ReleaseNativeHandler()
        {
            if (m_nativeHandler != null)
            {
                Module1.delete(m_nativeHandler, 16ul);
                m_nativeHandler = null;
            }
        }
    }
}
