/*
 * Owns a native pointer p and routes its whole lifecycle through NativeMethods. op_Assign hands p
 * and a given pointer to CopyRangePointer and returns this for chaining. The AutoPointer setter
 * passes both to ResetRangePointer. Dispose destroys and deletes p.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MeldeRix
{
	public unsafe class NativeCadcamHandle: IDisposable
	{
		private unsafe misc.NativeMatrix* p;

		public unsafe cadcam.FloatRange* Reference { get; }

		public unsafe NativeCadcamHandle op_Assign(
			misc.NativeMatrix*			ptr
		)
		{
			NativeMethods.CopyRangePointer(
			  this.p, ptr
			);
			return this;
		}
		public unsafe misc.NativeMatrix* AutoPointer
		{
			get { return p;}
			set { NativeMethods.ResetRangePointer(p, value);}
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
				NativeMethods.DestroyRangePointer(ptr);
				NativeMethods.delete((void*)ptr, 16ul);
			}
			// Clearing p makes a repeated Dispose skip both native calls.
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
		public unsafe bool IsNull()
		{
			// Dereferences p without a check and reads its first 8 bytes as a long, where zero
			// gives true. p must be non-null, so neither check may run after Dispose.
			byte result = ((*(long*)p) == 0L ? (byte)1 : (byte)0);
			return result != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsNotNull()
		{
			byte result = ((*(long*)p) != 0L ? (byte)1 : (byte)0);
			return result != 0;
		}
	}
}
