/*
 * Owns a pointer to a native object and destroys and frees that object when disposed or finalized.
 */
using System;

namespace MeldeRix
{
    unsafe public class NativePointerHolder : IDisposable
    {
        private misc.NativeObject* p;

        public misc.NativeObject* AutoPointer
        {
            get { return p; }
            // The setter leaves p unchanged: it passes the current p and the new value to
            // Module1.SetNativeObject, so the field keeps pointing to the same object.
            set { global::Module1.SetNativeObject(p, value); }
        }

        public cncsim.mwTransformationNode* Reference
        {
            get;
        }

        protected virtual void Dispose(bool disposing)
        {
            this.ReleasePointer();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NativePointerHolder()
        {
            this.Dispose(false);
        }

        void ReleasePointer()
        {
            // Destroys the native object before freeing its memory, then sets p to null so a later
            // call from Dispose or the finalizer does nothing.
            misc.NativeObject* nativeObject = this.p;
            if (nativeObject != null)
            {
                global::Module1.DestroyNativeObject(nativeObject);
                global::Module1.delete((void*)nativeObject, 16ul);
            }
            this.p = null;
        }

        public void Assign(misc.NativeObject* ptr)
        {
            // Like the AutoPointer setter, this forwards to native code and leaves p unchanged.
            global::Module1.AssignNativeObject(this.p, ptr);
        }
    }
}
