using System;
using System.Threading.Tasks;

namespace MeldeRix.Graphics
{
    /// <summary>
    /// Base of the objects that draw one thing with OpenGL. Drawing happens in two steps: the
    /// object is preprocessed once (buffers, display lists), on a worker or on the caller, and then
    /// rendered every frame. A change of the drawn data invalidates the preprocessed object; a
    /// change of the context asks for a context update before the next render.
    /// </summary>
    public abstract partial class Renderer : IRedrawRequiredNotifier, IDisposable
    {
        private readonly object m_lock = new object();
        private volatile Task m_preprocessing;
        private volatile bool m_isPreprocessed;
        private volatile bool m_stopPreprocessing;
        private volatile bool m_updateContext = true;
        private bool m_disposed;

        /// <summary>
        /// Raised when the object must be drawn again (its preprocessing finished).
        /// </summary>
        public event EventHandler RedrawRequired;

        /// <summary>
        /// False while a caller (picking) owns the colour and material state.
        /// </summary>
        public bool CanChangeState { get; set; } = true;

        public bool IsPreprocessed
        {
            get { return m_isPreprocessed; }
        }

        /// <summary>
        /// Preprocesses the object; waits for it when <paramref name="wait"/> is true.
        /// </summary>
        public void PreprocessObject(bool wait)
        {
            Task task;
            lock (m_lock)
            {
                if (m_isPreprocessed)
                {
                    return;
                }
                m_stopPreprocessing = false;
                if (m_preprocessing == null)
                {
                    m_preprocessing = wait ? null : Task.Run(new Action(Preprocess));
                }
                task = m_preprocessing;
            }
            if (task == null)
            {
                Preprocess();
            }
            else if (wait)
            {
                task.Wait();
            }
        }

        /// <summary>
        /// Asks a running preprocessing to stop.
        /// </summary>
        public void StopPreprocessing()
        {
            m_stopPreprocessing = true;
        }

        protected bool PreprocessingStopRequested
        {
            get { return m_stopPreprocessing; }
        }

        /// <summary>
        /// Draws the object. Returns false when it is not preprocessed yet and
        /// <paramref name="forceWait"/> is false; the preprocessing then runs in the background.
        /// </summary>
        public bool Render(bool forceWait)
        {
            if (!m_isPreprocessed)
            {
                PreprocessObject(forceWait);
                if (!m_isPreprocessed)
                {
                    return false;
                }
            }
            DoRender();
            return true;
        }

        /// <summary>
        /// Draws the object only if it is already preprocessed.
        /// </summary>
        public bool RenderIfPreprocessed()
        {
            if (!m_isPreprocessed)
            {
                return false;
            }
            DoRender();
            return true;
        }

        /// <summary>
        /// Frees the context resources (buffers, lists); they are made again on the next render.
        /// </summary>
        public void FreeResources()
        {
            InternalFreeResources();
            m_updateContext = true;
        }

        /// <summary>
        /// Asks for a context update before the next render.
        /// </summary>
        protected void TriggerUpdateContext()
        {
            m_updateContext = true;
        }

        /// <summary>
        /// Marks the preprocessed object stale, so it is preprocessed again before the next render.
        /// </summary>
        protected void InvalidatePreprocessedObject()
        {
            lock (m_lock)
            {
                m_isPreprocessed = false;
                m_preprocessing = null;
                m_updateContext = true;
            }
        }

        private void Preprocess()
        {
            InternalPreprocessObject();
            lock (m_lock)
            {
                m_isPreprocessed = !m_stopPreprocessing;
                m_preprocessing = null;
            }
            EventHandler handler = RedrawRequired;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void DoRender()
        {
            if (m_updateContext)
            {
                m_updateContext = false;
                InternalUpdateContext();
            }
            InternalDoRendering();
        }

        protected virtual void InternalPreprocessObject()
        {
        }

        protected virtual void InternalUpdateContext()
        {
        }

        protected virtual void InternalDoRendering()
        {
        }

        protected virtual void InternalFreeResources()
        {
        }

        protected virtual void InternalDispose()
        {
        }

        public void Dispose()
        {
            if (m_disposed)
            {
                return;
            }
            m_disposed = true;
            StopPreprocessing();
            InternalDispose();
            GC.SuppressFinalize(this);
        }
    }
}
