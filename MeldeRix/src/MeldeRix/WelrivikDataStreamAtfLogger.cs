/*
 * Logs simulation stream calls to a TextWriter. Most overrides pass their own MethodBase and a
 * chosen set of arguments to Log, while the debug-mode and axis-group overrides do nothing.
 * Component types arrive as int and are cast to LatheComponents before logging. EndSession, Close
 * and Dispose(true) all close the writer, so calls logged after EndSession go to a closed writer.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MeldeRix
{
	public partial class WelrivikDataStreamAtfLogger : SimulationStreamLogger
	{
		private TextWriter writer;

		private int moveId;

		public WelrivikDataStreamAtfLogger(TextWriter stream)
		{
			this.writer = stream;
			this.moveId = 0;
		}

		public override void StartSession(Unit unit, UbvsStartupInfo startupInfo)
		{
			// Only the method is logged; the unit and startup info are not passed.
			Log(MethodBase.GetCurrentMethod(), new object[0]);
		}

		public override void AddStock(int compType, Meshf mesh, Color color)
		{
			Log(MethodBase.GetCurrentMethod(), new object[]
			{
				(LatheComponents)compType,
				mesh,
				color
			});
		}

		public override void AddFixture(int compType, Meshf mesh, Color color)
		{
			// Unlike AddStock, this passes no color to Log.
			Log(MethodBase.GetCurrentMethod(), new object[]
			{
				(LatheComponents)compType,
				mesh
			});
		}

		public override void AddWorkpiece(int compType, Meshf mesh)
		{
			Log(MethodBase.GetCurrentMethod(), new object[]
			{
				(LatheComponents)compType,
				mesh
			});
		}

		public override void SetProgressInfo(ProgressInfo progressInfo)
		{
			Log(MethodBase.GetCurrentMethod(), new object[0]);
		}

		public override void EndSession()
		{
			Log(MethodBase.GetCurrentMethod(), new object[0]);
			// The writer is closed after the final log entry; Close and Dispose(true) close the
			// same writer again.
			this.writer.Close();
		}

		public override void SetView(Vectorf eye, Vectorf center, Vectorf up, ColorGradient background)
		{
			Log(MethodBase.GetCurrentMethod(), new object[0]);
		}

		public override void SetView(Vectorf eye, Vectorf center, Vectorf up, float zoom, ColorGradient background)
		{
			Log(MethodBase.GetCurrentMethod(), new object[0]);
		}

		public override void EnableDebugPlayMode([MarshalAs(UnmanagedType.U1)] bool enable)
		{
		}

		public override void SetSpindleAxisGroups(List<SpindleAxisGroup> groups)
		{
		}

		public override void SetArmOrTurretAxisGroups(List<ArmOrTurretAxisGroup> groups)
		{
		}

		protected void Close()
		{
			this.writer.Close();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The disposing path closes the writer, and the finally block makes sure base
			// Dispose(true) runs even if closing throws. The finalizer path leaves the managed
			// writer alone.
			if (disposing)
			{
				try
				{
					this.writer.Close();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
