/*
 * Wraps one native machine node pointer. The getter returns it, the setter passes the current and
 * new pointers to a native assign routine, and disposal destroys and deletes the node.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using mwZENNOMEXSimVisualization;
using misc;

namespace MeldeRix
{
	public class NativeAutoPointer : IDisposable
	{
		private unsafe NativeMachineNode* p;

		public unsafe NativeMachineNode* AutoPointer
		{
			get
			{
				return p;
			}
			set
			{
				Module1.AssignNativeObject(p, value);
			}
		}

		public unsafe mwIInvokeAction* Reference
		{
			get;
		}

		private void DestroyPointer()
		{
			FreePointer();
		}

		private unsafe void FreePointer()
		{
			NativeMachineNode* ptr = p;
			if (ptr != null)
			{
				// Destroys the native object before freeing its memory, then sets p to null, so a
				// second Dispose finds null and does nothing.
				Module1.DestroyNativeObject(ptr);
				Module1.delete(ptr, 16uL);
			}
			p = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Frees the node whether disposing is true or false.
			FreePointer();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
