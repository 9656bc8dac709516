/*
 * Five owner classes each hold one native pointer and free it when disposed. Release copies the
 * pointer and, when it is non-null, runs the matching native destructor. It then frees the block
 * through Helper.delete with a size of 16 and sets the field to null, so a second Dispose skips
 * the native calls. Setting AutoPointer, and calling op_Assign or Assign where a class has them,
 * passes the current pointer and the new one to the matching Helper function. Dispose(bool)
 * ignores its flag and always calls Release.
 */
using System;
using System.Runtime.CompilerServices;

namespace MeldeRix
{
    /// <summary>
    /// Owns a native invoke handler and releases it when disposed.
    /// </summary>
    public class InvokeHandlerWrapper : IDisposable
    {
        /// <summary>
        /// Null after Release; Release checks this before destructing, so disposing more than once
        /// calls the destructor at most once.
        /// </summary>
        private unsafe misc.NativeInvokeHandler* p;

        /// <summary>
        /// SpecialName flags this as a specially named method; it forwards the current and incoming
        /// pointers to Helper.AssignInvokeHandler and returns this wrapper.
        /// </summary>
        [SpecialName]
        public unsafe InvokeHandlerWrapper op_Assign(misc.NativeInvokeHandler* ptr)
        {
            Helper.AssignInvokeHandler(p, ptr);
            return this;
        }

        private unsafe void Release()
        {
            // Copied into a local so the null check, the destructor call and the delete all act on
            // the same captured value.
            misc.NativeInvokeHandler* handler = p;
            if (handler != null)
            {
                Helper.DestructInvokeHandler(handler);
                // The destructor runs before the storage is freed; in the other order it would run
                // on freed memory.
                Helper.delete(handler, 16);
            }
            // Cleared even when the pointer was already null, so AutoPointer reads null after
            // disposal.
            p = null;
        }

        public unsafe misc.NativeInvokeHandler* AutoPointer
        {
            get { return p; }
            // The setter does not write p itself; it passes the old and new pointers to
            // Helper.ReplaceInvokeHandler.
            set { Helper.ReplaceInvokeHandler(p, value); }
        }

        public unsafe mwZENNOMEXSimVisualization.mwIInvokeHandler* Reference { get; }

        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Owns a native window invalidator and releases it when disposed.
    /// </summary>
    public class WindowInvalidatorWrapper : IDisposable
    {
        /// <summary>
        /// Uses the same ownership pattern as InvokeHandlerWrapper, with the window invalidator
        /// destructor and Helper functions.
        /// </summary>
        private unsafe misc.NativeWindowInvalidator* p;

        [SpecialName]
        public unsafe WindowInvalidatorWrapper op_Assign(misc.NativeWindowInvalidator* ptr)
        {
            Helper.AssignWindowInvalidator(p, ptr);
            return this;
        }

        private unsafe void Release()
        {
            misc.NativeWindowInvalidator* invalidator = p;
            if (invalidator != null)
            {
                Helper.DestructWindowInvalidator(invalidator);
                Helper.delete(invalidator, 16);
            }
            p = null;
        }

        public unsafe misc.NativeWindowInvalidator* AutoPointer
        {
            get { return p; }
            // Passes the current and new invalidator pointers to Helper.ReplaceWindowInvalidator
            // instead of storing value in p.
            set { Helper.ReplaceWindowInvalidator(p, value); }
        }

        public unsafe mwZENNOMEXSimVisualization.mwIWindowInvalidator* Reference { get; }

        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Owns a native machine tree synchronization callback and releases it when disposed.
    /// </summary>
    public class TreeSyncCallbackWrapper : IDisposable
    {
        /// <summary>
        /// Uses the same ownership pattern for the machine tree synchronization callback.
        /// </summary>
        private unsafe misc.NativeTreeSyncCallback* p;

        [SpecialName]
        public unsafe TreeSyncCallbackWrapper op_Assign(misc.NativeTreeSyncCallback* ptr)
        {
            Helper.AssignTreeSyncCallback(p, ptr);
            return this;
        }

        private unsafe void Release()
        {
            misc.NativeTreeSyncCallback* callback = p;
            if (callback != null)
            {
                Helper.DestructTreeSyncCallback(callback);
                // Frees the callback storage only after DestructTreeSyncCallback has run on it.
                Helper.delete(callback, 16);
            }
            p = null;
        }

        public unsafe misc.NativeTreeSyncCallback* AutoPointer
        {
            get { return p; }
            set { Helper.ReplaceTreeSyncCallback(p, value); }
        }

        public unsafe mwZENNOMEXSimVisualization.mwIMachineTreeSynchronizationCallback* Reference { get; }

        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Owns a native OpenGL rendering pipeline access and releases it when disposed.
    /// </summary>
    public class RenderingPipelineAccessWrapper : IDisposable
    {
        /// <summary>
        /// This wrapper offers both a plain Assign and op_Assign. Both call
        /// Helper.AssignRenderingPipelineAccess with the same arguments, and only op_Assign returns
        /// this wrapper.
        /// </summary>
        private unsafe misc.NativeRenderingPipelineAccess* p;

        private unsafe void Release()
        {
            misc.NativeRenderingPipelineAccess* access = p;
            if (access != null)
            {
                Helper.DestructRenderingPipelineAccess(access);
                Helper.delete(access, 16);
            }
            p = null;
        }

        public unsafe void Assign(misc.NativeRenderingPipelineAccess* ptr)
        {
            Helper.AssignRenderingPipelineAccess(p, ptr);
        }

        public unsafe misc.NativeRenderingPipelineAccess* AutoPointer
        {
            get { return p; }
            set { Helper.ReplaceRenderingPipelineAccess(p, value); }
        }

        public unsafe mwZENNOMEXSimVisualization.mwOpenGLRenderingPipelineAccess* Reference { get; }

        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [SpecialName]
        public unsafe RenderingPipelineAccessWrapper op_Assign(misc.NativeRenderingPipelineAccess* ptr)
        {
            Helper.AssignRenderingPipelineAccess(p, ptr);
            return this;
        }
    }

    /// <summary>
    /// Owns a native OpenGL context state and releases it when disposed.
    /// </summary>
    public class OpenGLContextStateWrapper : IDisposable
    {
        /// <summary>
        /// This wrapper has no op_Assign or Assign, so a new pointer reaches it only through the
        /// AutoPointer setter.
        /// </summary>
        private unsafe misc.NativeOpenGLContextState* p;

        private unsafe void Release()
        {
            misc.NativeOpenGLContextState* state = p;
            if (state != null)
            {
                Helper.DestructOpenGLContextState(state);
                // Follows the same destruct-then-delete order as the other wrappers, also with a
                // size of 16.
                Helper.delete(state, 16);
            }
            p = null;
        }

        public unsafe misc.NativeOpenGLContextState* AutoPointer
        {
            get { return p; }
            set { Helper.ReplaceOpenGLContextState(p, value); }
        }

        public unsafe OpenGLContextState* Reference { get; }

        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
