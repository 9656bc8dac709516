using System;
using MeldeRix.Machining.NCKernel;
using NativeLayouts;
using misc;
using cncsim;

namespace MeldeRix
{

    /// <summary>
    /// Wrapper class to transparently ensure the memory deallocation of the embedded
    /// native object
    /// </summary>	
    public class DdrHandle : IDisposable
    {
        unsafe
        private misc.NativeDdrObject *p = null;

        /// <summary>
        /// Runs the native destructor before freeing the memory. The pointer is set to null so
        /// repeated disposal does nothing.
        /// </summary>
        private unsafe void Destroy()
        {
            if(p != null)
            {
                Module1.DestroyNativeDdrObject(p);
                Module1.@delete(p, 16);
            }
            p = null;
        }
        public unsafe misc.NativeDdrObject* AutoPointer
        {
            get { return p; }
            // The setter assigns into the existing native object through the native helper and
            // does not replace the pointer held here.
            set { Module1.AssignNativeDdrObject(p, value); }
        }

        public unsafe NativeDdsObject* Reference { get; }

        /// <summary>
        /// The finalizer frees the native object when Dispose was never called.
        /// </summary>
        ~DdrHandle() // the destructor
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            Destroy();
        }

        // call the native destructor at destruction
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Wrapper class to transparently ensure the memory deallocation of the embedded
    /// native object
    /// </summary>	
    public class EngineListenerHandle : IDisposable
    {
        unsafe
        private misc.NativeEngineHandle *p = null;

        /// <summary>
        /// Runs the native destructor before freeing the memory. The pointer is set to null so
        /// repeated disposal does nothing.
        /// </summary>
        private unsafe void Destroy()
        {
            if (p != null)
            {
                Module1.DestroyNativeEngineHandle(p);
                Module1.@delete(p, 16);
            }
            p = null;
        }
        public unsafe misc.NativeEngineHandle* AutoPointer
        {
            get { return p; }
            set { Module1.AssignNativeEngineHandle(p, value); }
        }

        public unsafe mwEngineListener* Reference { get; }

        ~EngineListenerHandle() // the destructor
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            Destroy();
        }

        // call the native destructor at destruction
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // assigns another pointer to the buffer, taking over ownership
        unsafe
        public EngineListenerHandle op_Assign(misc.NativeEngineHandle* ptr)
        {
            Module1.ReplaceNativeEngineHandle(p, ptr);
            return this;
        }

        // same, but assignment through method
        unsafe
        public void Assign(misc.NativeEngineHandle* ptr)
        {
            Module1.ReplaceNativeEngineHandle(p, ptr);
        }
    }
}
