/*
 * Manages a native pointer p through NativeMethods: copy via Assign or op_Assign, reset via the
 * AutoPointer setter, and destroy-then-delete on Dispose. After disposal p is null, so later
 * Dispose calls do nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MeldeRix
{
	public unsafe class NativeStockNodeHandle: IDisposable
	{
		private unsafe misc.NativeStockNodePointer* p;

		public unsafe cncsim.mwStockNode* Reference { get; }

		public unsafe NativeStockNodeHandle op_Assign(
			misc.NativeStockNodePointer*			ptr
		)
		{
			NativeMethods.CopyStockNodePointer(
			  this.p, ptr
			);
			return this;
		}
		public unsafe void Assign(
			misc.NativeStockNodePointer*			ptr
		)
		{
			NativeMethods.CopyStockNodePointer(
			  this.p, ptr
			);
		}
		public unsafe misc.NativeStockNodePointer* AutoPointer
		{
			get { return p;}
			set { NativeMethods.ResetStockNodePointer(p, value);}
		}
		#region " new/dispose "
		#region Dispose Pattern Implementation

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			dispose();
		}
		void dispose()
		{
			var ptr = p;
			if (ptr != null) {
				NativeMethods.DestroyStockNodePointer(ptr);
				NativeMethods.delete((void*)ptr, 16ul);
			}
			p = null;
		}
		
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
		#endregion
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsNotNull()
		{
			// Reads the first 8 bytes at p as a long and returns true when they are non-zero. The
			// dereference is unchecked, so p must still be allocated, which means this must not be
			// called after Dispose.
			byte result = ((*(long*)p) != 0L ? (byte)1 : (byte)0);
			return result != 0;
		}
	}
}
