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
        /// <summary>
        /// Called once per vertex, so it must run between a glBegin and glEnd issued by the caller;
        /// outside such a pair OpenGL ignores or rejects the vertex.
        /// </summary>
        public virtual void HandleRenderData(float arg1, float arg2, float arg3)
        {
            Module1.glVertex3f(arg1, arg2, arg3);
        }

        ~RenderDataHandlerToGLVertex()
        {
            Dispose(false);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        /// <summary>
        /// Suppressing finalization after Dispose(true) keeps the finalizer from running the
        /// release a second time.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
