/*
 * Uses the same ownership pattern for a native machine tree view in a 16-byte block: Release calls
 * Module1.aifn, frees the block and nulls the pointer.
 */
using System;
using mwZENNOMEXSimVisualization;

namespace MeldeRix
{
    public class NativeMachineTreeHandle : IDisposable
    {
        public unsafe mwMachineTreeViewModel* Reference { get; }

        unsafe misc.NativeMachineTreeView* p;

        unsafe void Release()
        {
            misc.NativeMachineTreeView* pReferent = p;
            if (pReferent != null)
            {
                Module1.aifn(pReferent);
                Module1.delete((void*)pReferent, 16ul);
            }
            p = null;
        }

        public unsafe misc.NativeMachineTreeView* AutoPointer
        {
            get { return p; }
            // Neither this setter nor Assign changes the field; both pass the held pointer and the
            // argument to a Module1 routine, aifo or amzy.
            set { Module1.aifo(p, value); }
        }

        public unsafe void Assign(misc.NativeMachineTreeView* ptr)
        {
            Module1.amzy(p, ptr);
        }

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
