/*
 * Wraps a native verifier behind properties whose getters and setters forward to Get and Set
 * methods. It raises ProgressChanged, RedrawNeeded and quality-draw updates for its renderer and
 * other listeners. The progress callbacks write into one shared m_progress record and publish it
 * after each change, and SetPos also reports the timer time between calls. The quality-draw
 * methods share m_isAutoRefine: FireQualityDrawStarted sets it, and the progress, ended and
 * cancelled events reuse it. Disposal tears down the label handler and the abstract renderer
 * before it releases native resources, and it always reaches the base class.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MeldeRix.Graphics;
using VerifierUtil;
using misc;
using NativeLayouts;

namespace MeldeRix
{
	public partial class WelrivikVerification : SimStreamRefineNotifier
	{
		public delegate void ProgressEventHandler(object sender, VerifierProgress progress);

		public SimStreamAbstractRenderer myAbstractRenderer;

		public SimStreamLabelHandler myLabelHandler;

		/// <summary>
		/// The synchronized accessors lock on the instance while handlers are added or removed.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event ProgressEventHandler ProgressChanged;

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event EventHandler RedrawNeeded;

		private unsafe NativeVerifier* m_pVerifier;

		private unsafe mwMachSimVerifierProgressHandler* pProgressHandler;

		private VerifierProgress m_progress;

		private unsafe winCpuTickTimer* progressTimer;

		private bool toolIsVisible;

		private bool stockIsVisible;

		private bool targetIsVisible;

		private Color meshColor;

		private Color targetColor;

		private bool isRapidMode;

		private string m_moveDescription;

		private float moveId;

		private int meshRenderMode;

		private int operation;

		private int currentCutTool;

		private float m_precision;

		private Meshf targetMesh;

		private unsafe NativeQualityDrawNotifier* pQualityDrawNotifier;

		private bool m_isAutoRefine;

		private unsafe NativeTempResults* pTempResults;

		private LatheComponents m_stockComp;

		/// <summary>
		/// Created by the static constructor before any instance exists.
		/// </summary>
		private static object _staticLock;

		private unsafe static HINSTANCE__* verifierModule;

		private static int instanceCount;

		public bool UsesAbstractRendering
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Reads through myAbstractRenderer, which is null after managed disposal.
				return myAbstractRenderer.AbstractRendering;
			}
		}

		public virtual WorkpieceRepresentation DataModel
		{
			get
			{
				return GetDataModel();
			}
			set
			{
				SetDataModel(value);
			}
		}

		public virtual WorkpieceDrawMode DrawMode
		{
			get
			{
				return GetDrawMode();
			}
			set
			{
				SetDrawMode(value);
			}
		}

		public virtual VerifierSelectionMode SelectionMode
		{
			get
			{
				return GetSelectionMode();
			}
			set
			{
				SetSelectionMode(value);
			}
		}

		public virtual bool ToolVisibility
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return GetToolVisibility();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				SetToolVisibility(value);
			}
		}

		public virtual bool TargetVisibility
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return GetTargetVisibility();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				SetTargetVisibility(value);
			}
		}

		public virtual bool StockVisibility
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return GetStockVisibility();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				SetStockVisibility(value);
			}
		}

		public virtual float Precision
		{
			get
			{
				return GetPrecision();
			}
			set
			{
				SetPrecision(value);
			}
		}

		public virtual float MoveID
		{
			get
			{
				return GetMoveID();
			}
			set
			{
				SetMoveID(value);
			}
		}

		public virtual string MoveDescription
		{
			get
			{
				return GetMoveDescription();
			}
			set
			{
				SetMoveDescription(value);
			}
		}

		public virtual bool RapidMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return GetRapidMode();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				SetRapidMode(value);
			}
		}

		static WelrivikVerification()
		{
			_staticLock = new object();
		}

		public virtual Color MeshColor
		{
			get
			{
				return GetMeshColor();
			}
			set
			{
				SetMeshColor(value);
			}
		}

		public virtual Color TargetColor
		{
			get
			{
				return GetTargetColor();
			}
			set
			{
				SetTargetColor(value);
			}
		}

		public virtual Color SharpEdgeColor
		{
			get
			{
				return GetSharpEdgeColor();
			}
			set
			{
				SetSharpEdgeColor(value);
			}
		}

		public virtual int MeshQuality
		{
			get
			{
				return GetMeshQuality();
			}
			set
			{
				SetMeshQuality(value);
			}
		}

		public virtual bool AutoQualityDrawEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return IsAutoRefine();
			}
		}

		public virtual int Operation
		{
			get
			{
				// Unlike most properties here, the getter returns the cached field while the
				// setter goes through SetOperation.
				return operation;
			}
			set
			{
				SetOperation(value);
			}
		}

		public virtual VerifierStockSpindleAxis StockSpindleAxis
		{
			get
			{
				return GetStockSpindleAxis();
			}
			set
			{
				SetStockSpindleAxis(value);
			}
		}

		public virtual VerifierStockSpindleMode StockSpindleMode
		{
			get
			{
				return GetStockSpindleMode();
			}
			set
			{
				SetStockSpindleMode(value);
			}
		}

		public virtual int CurrentCutTool
		{
			get
			{
				// The getter returns the cached field, while the setter goes through
				// SetCurrentCutTool.
				return currentCutTool;
			}
			set
			{
				SetCurrentCutTool(value);
			}
		}

		public virtual VerifierToolBehavior ToolBehavior
		{
			get
			{
				return GetToolBehavior();
			}
			set
			{
				SetToolBehavior(ref value);
			}
		}

		public virtual VerifierRenderOptions RenderOptions
		{
			get
			{
				return GetRenderOptions();
			}
			set
			{
				SetRenderOptions(ref value);
			}
		}

		public virtual float CuttingTolerance
		{
			get
			{
				return GetCuttingTolerance();
			}
			set
			{
				SetCuttingTolerance(value);
			}
		}

		public virtual float InitialStockTolerance
		{
			get
			{
				return GetInitialStockTolerance();
			}
			set
			{
				SetInitialStockTolerance(value);
			}
		}

		public virtual float CollisionTolerance
		{
			get
			{
				return GetCollisionTolerance();
			}
			set
			{
				SetCollisionTolerance(value);
			}
		}

		public virtual float HolderCollisionTolerance
		{
			get
			{
				return GetHolderCollisionTolerance();
			}
			set
			{
				SetHolderCollisionTolerance(value);
			}
		}

		public virtual float RapidCollisionTolerance
		{
			get
			{
				return GetRapidCollisionTolerance();
			}
			set
			{
				SetRapidCollisionTolerance(value);
			}
		}

		public virtual float DeviationOffset
		{
			get
			{
				return GetDeviationOffset();
			}
			set
			{
				SetDeviationOffset(value);
			}
		}

		/// <summary>
		/// Casts the native triangle count to int.
		/// </summary>
		public virtual int TrianglesDrawn => (int)GetTrianglesDrawn();

		public virtual Meshf OriginalStockMesh => GetOriginalStockMesh();

		private void DisposeManaged()
		{
			// Disposes the label handler before the renderer and sets each field to null after
			// disposing it; native resources are released last.
			IDisposable disposer = myLabelHandler;
			if (disposer != null)
			{
				disposer.Dispose();
			}
			myLabelHandler = null;
			IDisposable rendererDisposer = myAbstractRenderer;
			if (rendererDisposer != null)
			{
				rendererDisposer.Dispose();
			}
			myAbstractRenderer = null;
			ReleaseNativeResources();
		}

		public void MakeGougeExcessLabels([MarshalAs(UnmanagedType.U1)] bool showit)
		{
			// The thresholds are symmetric about zero: a precision of 0.01 gives a gouge threshold
			// of -0.01 and an excess threshold of 0.01.
			SetGougeThreshold(-GetPrecision());
			SetExcessThreshold(GetPrecision());
			myLabelHandler.SetShowGougeLabels(showit);
			myLabelHandler.SetShowExcessLabels(showit);
		}

		public LatheComponents GetComponentId()
		{
			return m_stockComp;
		}

		private void ProgressHandler_SetJob(mwMachSimVerifierProgressHandlerJobType job)
		{
			// Casts the native job value straight to VerifierJobType, so the two enums must share
			// numeric values.
			m_progress.job = (VerifierJobType)job;
			this.ProgressChanged?.Invoke(this, m_progress);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool ProgressHandler_IsAborted()
		{
			// Returns the abort flag stored in the shared progress record.
			return m_progress.abort;
		}

		private void ProgressHandler_SetStepCount(uint numSteps)
		{
			// Casts the unsigned count to int; the same shared record is published after every
			// update.
			m_progress.totalStepCount = (int)numSteps;
			this.ProgressChanged?.Invoke(this, m_progress);
		}

		private unsafe uint ProgressHandler_SetPos(uint pos)
		{
			m_progress.currentPosition = (int)pos;
			this.ProgressChanged?.Invoke(this, m_progress);
			// Returns the whole milliseconds since the last restart, truncated, and then restarts
			// the timer: 0.2506 seconds gives 250.
			uint result = (uint)(Module1.GetTimerElapsedSeconds(progressTimer) * 1000.0);
			Module1.RestartTimer(progressTimer);
			return result;
		}

		internal VerifierProgress GetProgress()
		{
			return m_progress;
		}

		internal void FireProgressChanged(VerifierProgress progress)
		{
			this.ProgressChanged?.Invoke(this, progress);
		}

		internal void FireRedrawNeeded()
		{
			EventArgs eventArgs = EventArgs.Empty;
			this.RedrawNeeded?.Invoke(this, eventArgs);
		}

		protected void FireQualityDrawProgessUpdate(float progress)
		{
			// The mode comes from the flag that FireQualityDrawStarted last set, so progress
			// reported before any start counts as MANUAL.
			QualityDrawMode mode = m_isAutoRefine ? QualityDrawMode.AUTO : QualityDrawMode.MANUAL;
			FireQualityDrawUpdate(mode, QualityDrawStatus.RUNNING, progress);
		}

		protected void FireQualityDrawStarted([MarshalAs(UnmanagedType.U1)] bool manual)
		{
			// A start that is not manual marks the run as automatic for the progress, ended and
			// cancelled events that follow.
			m_isAutoRefine = !manual;
			QualityDrawMode mode = m_isAutoRefine ? QualityDrawMode.AUTO : QualityDrawMode.MANUAL;
			FireQualityDrawUpdate(mode, QualityDrawStatus.STARTED, 0f);
		}

		protected void FireQualityDrawEnded()
		{
			QualityDrawMode mode = m_isAutoRefine ? QualityDrawMode.AUTO : QualityDrawMode.MANUAL;
			FireQualityDrawUpdate(mode, QualityDrawStatus.ENDED, 0f);
		}

		protected void FireQualityDrawCancelled()
		{
			QualityDrawMode mode = m_isAutoRefine ? QualityDrawMode.AUTO : QualityDrawMode.MANUAL;
			FireQualityDrawUpdate(mode, QualityDrawStatus.CANCELLED, 0f);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The finally blocks make base.Dispose run with the same disposing value even if the
			// release above throws.
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path releases native resources only and leaves the label handler
				// and the renderer alone.
				try
				{
					ReleaseNativeResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
