/*
 * Owns a NativeAutoPointer and disposes it only on explicit Dispose; the finalizer path and
 * Cleanup release nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MeldeRix;

namespace MeldeRix
{
	internal class InvokeActionHelper : IDisposable
	{
		private readonly NativeAutoPointer m_nativeAction;

		private Simulation m_simulation;

		public void Cleanup()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				m_nativeAction.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
