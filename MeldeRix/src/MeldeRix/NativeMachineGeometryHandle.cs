/*
 * Wraps a native pointer p for NativeMethods. Assign, and op_Assign (which also returns this),
 * pass p and a given pointer to CopyMachineGeometryPointer. Dispose calls
 * DestroyMachineGeometryPointer and delete on p once, then nulls it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MeldeRix
{
	public unsafe class NativeMachineGeometryHandle: IDisposable
	{
		private unsafe misc.NativeMachineGeometryPointer* p;

		public unsafe cncsim.mwMachineGeometryNode* Reference { get; }

		public unsafe NativeMachineGeometryHandle op_Assign(
			misc.NativeMachineGeometryPointer*			ptr
		)
		{
			NativeMethods.CopyMachineGeometryPointer(
			  this.p, ptr
			);
			return this;
		}
		public unsafe void Assign(
			misc.NativeMachineGeometryPointer*			ptr
		)
		{
			NativeMethods.CopyMachineGeometryPointer(
			  this.p, ptr
			);
		}
		public unsafe misc.NativeMachineGeometryPointer* AutoPointer
		{
			get { return p;}
			// The setter never reassigns the field. p stays the same pointer, and
			// ResetMachineGeometryPointer receives it together with the new value.
			set { NativeMethods.ResetMachineGeometryPointer(p, value);}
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
				NativeMethods.DestroyMachineGeometryPointer(ptr);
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
	}
}
