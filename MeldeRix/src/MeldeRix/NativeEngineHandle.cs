/*
 * Holds a native pointer p whose lifecycle runs through NativeMethods. op_Assign and Assign pass p
 * and a given pointer to CopyEnginePointer, and the AutoPointer setter passes both to
 * ResetEnginePointer. Disposal calls DestroyEnginePointer, then delete, and then sets p to null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MeldeRix
{
	public unsafe partial class NativeEngineHandle: IDisposable
	{
		private unsafe misc.NativeBlock2* p;

		public unsafe cncsim.mwEngine* Reference { get; }

		public unsafe NativeEngineHandle op_Assign(
			misc.NativeBlock2*			ptr
		)
		{
			NativeMethods.CopyEnginePointer(
			  this.p, ptr
			);
			return this;
		}
		public unsafe void Assign(
			misc.NativeBlock2*			ptr
		)
		{
			NativeMethods.CopyEnginePointer(
			  this.p, ptr
			);
		}
		public unsafe misc.NativeBlock2* AutoPointer
		{
			get { return p;}
			set { NativeMethods.ResetEnginePointer(p, value);}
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
				NativeMethods.DestroyEnginePointer(ptr);
				NativeMethods.delete((void*)ptr, 16ul);
			}
			// With p null, a second Dispose performs no native call.
			p = null;
		}
		
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
		#endregion
	}
}
