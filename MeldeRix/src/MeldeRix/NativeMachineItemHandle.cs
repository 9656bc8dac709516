/*
 * Wraps a native machine item held in a 16-byte block, forwarding assignment to Module1 routines
 * and freeing the block on Dispose.
 */
using System;

namespace MeldeRix
{
    public class NativeMachineItemHandle : IDisposable
    {
        unsafe misc.NativeMachineItem* p;

        /// <summary>
        /// Calls Module1.aigf, frees the 16 bytes and nulls the pointer, so a repeated Dispose does
        /// nothing.
        /// </summary>
        unsafe void Release()
        {
            misc.NativeMachineItem* pReferent = p;
            if (pReferent != null)
            {
                Module1.aigf(pReferent);
                Module1.delete((void*)pReferent, 16ul);
            }
            p = null;
        }

        public unsafe misc.NativeMachineItem* AutoPointer
        {
            get
            {
                return p;
            }
            // Hands the held and new pointers to Module1.aigg without changing the field.
            set
            {
                Module1.aigg(p, value);
            }
        }

        public unsafe cncsim.mwMachineItemNode* Reference { get; }

        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe NativeMachineItemHandle op_Assign(misc.NativeMachineItem* ptr)
        {
            Module1.anme(p, ptr);
            return this;
        }

        /// <summary>
        /// Reads the first pointer-sized word of the block, so it must not run after Dispose has
        /// nulled the pointer.
        /// </summary>
        public unsafe bool IsNull()
        {
            return *((IntPtr*)p) == (IntPtr)0;
        }
    }
}
