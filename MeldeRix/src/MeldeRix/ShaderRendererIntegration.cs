/*
 * Holds native pointers to shader renderer objects, namely scene, view, material passes,
 * anti-aliasing, silhouettes, lights and ambient occlusion. It also keeps state that tracks
 * viewport size and the OpenGL view matrix. The private helpers read the current modelview and
 * projection matrices from the GL context. IsUpdateProjectionRequired compares the modelview
 * against m_oldViewMatrix to decide whether projection data must be refreshed. Dispose and the
 * finalizer both go straight to FreeNativeResources.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MeldeRix.Graphics;
using OpenTK;
using OpenTK.Graphics.ES20;

namespace MeldeRix
{
    public partial class ShaderRendererIntegration : IDisposable
    {
        /// <summary>
        /// Raw GL enum values, cast to GetPName when querying matrices with GL.GetFloat.
        /// </summary>
        private const int GL_MODELVIEW_MATRIX = 0x0BA6;
        private const int GL_PROJECTION_MATRIX = 0x0BA7;

        private int m_lastWidth;
        private int m_lastHeight;
        private bool m_isInitialized;
        private Matrix4 m_oldViewMatrix;
        private unsafe CachingAbstractRenderer* m_cachingAbstractRenderer;
        private WelrivikVerification m_verifier;
        private MutexWrapper m_mutex;

        private unsafe MyColoredShaderRendererObject* m_shaderRendererObject;

        unsafe VerifierUtil.mwShaderRenderer.ObjectVerifier* m_shaderRendererObjectVerifier;

        unsafe VerifierUtil.mwShaderRenderer.Scene* m_shaderRendererScene;

        unsafe VerifierUtil.mwShaderRenderer.View* m_shaderRendererView;

        unsafe VerifierUtil.mwShaderRenderer.MaterialDeferredPass_Common* m_shaderRendererMaterialDeferredPass;
        unsafe VerifierUtil.mwShaderRenderer.MaterialDeferredPass_Common* m_pickingShaderRendererMaterialDeferredPass;

        unsafe MyFunctor* m_myFunctor;

        unsafe VerifierUtil.mwShaderRenderer.AntiAliasing* m_shaderAntiAliasing;

        unsafe VerifierUtil.mwShaderRenderer.Component_EdgeSilhouettes* m_edgeSilhouettes;

        unsafe NativeLayouts.ffz* m_lights;

        unsafe VerifierUtil.mwShaderRenderer.Component_ScreenSpaceAmbientOcclusion* m_rendererComponentScreenSpaceAmbientOcclusion;


        /// <summary>
        /// Gets a pointer to the <see cref="CachingAbstractRenderer"/>.
        /// </summary>
        /// <returns>Pointer to the <see cref="CachingAbstractRenderer"/>.</returns>
        public unsafe CachingAbstractRenderer* GetCachingAbstractRenderer()
        {
            return this.m_cachingAbstractRenderer;
        }

        /// <summary>
        /// Returns true on any resize without reading GL state. Otherwise it returns true only if
        /// the current modelview differs from m_oldViewMatrix. It does not update m_oldViewMatrix,
        /// so the caller must store the new matrix, or every later call keeps reporting a change.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsUpdateProjectionRequired([MarshalAs(UnmanagedType.U1)] bool hasResized)
        {
            if (!hasResized)
            {
                Matrix4 viewMatrix;
                viewMatrix = default(Matrix4);
                // Reads from the GL context, so it needs a current context on the calling thread.
                GL.GetFloat((GetPName)GL_MODELVIEW_MATRIX, out viewMatrix);
                if (!(this.m_oldViewMatrix != viewMatrix))
                {
                    return false;
                }
            }
            return true;
        }

        private Matrix4 GetViewMatrix()
        {
            Matrix4 viewMatrix;
            viewMatrix = default(Matrix4);
            GL.GetFloat((GetPName)GL_MODELVIEW_MATRIX, out viewMatrix);
            return viewMatrix;
        }

        private Matrix4 GetProjectionMatrix()
        {
            Matrix4 viewMatrix;
            viewMatrix = default(Matrix4);
            GL.GetFloat((GetPName)GL_PROJECTION_MATRIX, out viewMatrix);
            return viewMatrix;
        }

        ~ShaderRendererIntegration()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destroy
        /// </summary>
        /// <param name="disposing">True clean up managed objects and release unmanaged resources,
        /// false only release the unmanaged resources</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Runs on both the disposing and the finalizer paths; from the finalizer it runs on
            // the finalizer thread, where no GL context need be current.
            this.FreeNativeResources();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Prevents FreeNativeResources from running a second time through the finalizer.
            GC.SuppressFinalize(this);
        }
    }
}
