namespace MeldeRix
{
    public partial class SimStreamColorScheme
    {
        /// <summary>Hands the scheme's draw mode to the verifier.</summary>
        public void UpdateVerifierColorScheme(WelrivikVerification verifier, bool redraw)
        {
            verifier.DrawMode = m_drawMode;
        }
    }
}
