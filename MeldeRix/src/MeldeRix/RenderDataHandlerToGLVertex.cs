/*
 * Forwards every point given to HandleRenderData straight to glVertex3f through Module1, so the
 * points go to the current OpenGL primitive.
 */
using System;
using System.Runtime.InteropServices;

namespace MeldeRix
{
    // Forward RenderData to OpenGL
    public class RenderDataHandlerToGLVertex : IRenderDataHandler, IDisposable
    {
        public RenderDataHandlerToGLVertex()
        {
        }
        public virtual void HandleRenderData(float x, float y, float z)
        {
            Module1.glVertex3f(x, y, z);
        }

        ~RenderDataHandlerToGLVertex()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases nothing here, since the class holds no resources of its own.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
