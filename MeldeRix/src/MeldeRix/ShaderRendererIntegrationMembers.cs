/*
 * Drops the references to the caching and shader renderers and marks the integration
 * uninitialised.
 */
namespace MeldeRix
{
    public partial class ShaderRendererIntegration
    {
        private unsafe void FreeNativeResources()
        {
            m_cachingAbstractRenderer = null;
            m_shaderRendererObject = null;
            m_isInitialized = false;
        }
    }
}
