/*
 * Gathers the state one simulation shares with its renderer: the verify and machine operation
 * lists, a move length calculator, the kinematic tree, stock and work coordinate transforms,
 * wireframe geometry, the scene view and the settings. The constructor creates each container it
 * owns so readers need no null checks, while settings, units, axis groups, display attributes and
 * the other plain setters stay null or default until a caller assigns them.
 * InitializeToolpathDisplayAttributesForIOF reads its colors from Settings, so Settings has to be
 * assigned before it runs. Construction registers the type with InstanceTracker, and disposal or
 * finalization unregisters it.
 */
namespace MeldeRix
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using MeldeRix.Graphics;
  using System.Runtime.ExceptionServices;
  using System.Runtime.CompilerServices;
	using MeldeRix.Util;

	/// <summary>
	/// Provides the data to the renderer
	/// Allows easy access to main elements like rapid moves and milling moves
	/// </summary>
	public class DataProvider : IDisposable
	{
    private bool isDebugPlayModeEnabled;
    private OperationList<VerifyOperation, VerifyMove> verifyOperations;
    private OperationList<MachineOperation, MachineMove> machineOperations;
    private MoveLengthCalculator lengthCalculator;
    private object tag;
    private ProgressInfo progressInf;
    private DebugInfoCollector notifierInfo;
    private string machineCollisionPairsDestPath;
    /// <summary>
    /// Unlike the operation lists, these two axis group lists are not created by the constructor
    /// and stay null until a caller assigns them.
    /// </summary>
    private List<SpindleAxisGroup> spindleAxisGroups;
    private List<ArmOrTurretAxisGroup> armOrTurretAxisGroups;
    private Dictionary<MoveType, MoveTypeAttributes> toolpathDisplayAttributes;

    private KinematicTree kinematicTree = null;
    private UbvsStartupInfo customStartupInfo = null;
    private SimulationSettingsProvider settings;

    private ScopeStopWatchSummary ssws;
    private CachedSimulation apiLog;

    private ManagedTransformationMatrixd defaultStockPosition;
    private List<WireframeGeometry> geometries;	// valid after setting from.., not changed in drawing
    private ManagedTransformationMatrixd wcs;
    private Unit units;
    private SceneView view;

    private IOFData iofData;

    private RenderingProperties renderProperties;

    public DataProvider()
		{
			ssws = new ScopeStopWatchSummary();

			// The tree keeps a back-reference to this provider; its constructor only stores it and
			// builds empty maps, so nothing of the partly built provider is read at this point.
			kinematicTree = new KinematicTree(this);

			defaultStockPosition = new ManagedTransformationMatrixd();
			wcs = new ManagedTransformationMatrixd();

      notifierInfo = new DebugInfoCollector();
			apiLog = new CachedSimulation();
			geometries = new List<WireframeGeometry>();
			view = new SceneView();

      // Create empty lists so IOF doesn't need to worry about null checks
      verifyOperations = new OperationList<VerifyOperation, VerifyMove>();
      machineOperations = new OperationList<MachineOperation, MachineMove>();
      // The calculator is bound to the list created on the line above; the MachineOperations
      // setter does not rebuild it, so after replacing that list the calculator still works on the
      // old one unless LengthCalculator is assigned too.
      lengthCalculator = new MoveLengthCalculator(machineOperations, ExceptionHandler.GlobalInstance);

      iofData = new IOFData();

      renderProperties = new RenderingProperties();

      // Paired with the Unregister calls in Dispose, so each live instance is counted once while
      // it exists.
      MeldeRix.Util.InstanceTracker.Register(GetType());
    }

    /// <summary>
    /// Runs only when Dispose was never called, since Dispose suppresses finalization; the instance
    /// is still unregistered on this path.
    /// </summary>
    ~DataProvider()
    {
      Dispose(false);
    }

    public bool IsDebugPlayModeEnabled
    {
      set
      {
        this.isDebugPlayModeEnabled = value;
      }
      get
      {
        return isDebugPlayModeEnabled;
      }
    }

    public ManagedTransformationMatrixd DefaultStockPosition
    {
      set
      {
        this.defaultStockPosition = value;
      }
      get
      {
        return defaultStockPosition;
      }
    }

    public OperationList<VerifyOperation, VerifyMove> VerifyOperations
    {
      get
      {
        return verifyOperations;
      }

      set
      {
        verifyOperations = value;
      }
    }

    public OperationList<MachineOperation, MachineMove> MachineOperations
    {
      get
      {
        return machineOperations;
      }

      set
      {
        machineOperations = value;
      }
    }

    public MoveLengthCalculator LengthCalculator
    {
      get
      {
        return lengthCalculator;
      }

      set
      {
        lengthCalculator = value;
      }
    }

    /// <summary>
    /// Only a getter, so callers fill the one list the constructor created rather than replacing
    /// it.
    /// </summary>
    public List<WireframeGeometry> Geometries
		{
			get
			{
				return geometries;
			}
		}

		/// <summary>
		/// Kinematic tree
		/// </summary>
		public KinematicTree Kinematics
		{
			get
			{
				return kinematicTree;
			}
		}

		public SimulationSettingsProvider Settings
		{
			get
			{
				return settings;
			}
			set
			{
				settings = value;
			}
		}

		public SceneView SceneView
		{
			get
			{
				return view;
			}
		}

		public ManagedTransformationMatrixd Wcs
		{
			get
			{
				return wcs;
			}
			set
			{
				wcs = value;
			}
		}

		public Unit Units
		{
			get
			{
				return units;
			}
			set
			{
				units = value;
			}
		}

		public UbvsStartupInfo CustomStartupInfo
		{
			get
			{
				return customStartupInfo;
			}
			set
			{
				customStartupInfo = value;
			}
		}

		public CachedSimulation ApiLog
		{
			get
			{
				return apiLog;
			}
		}

		public ScopeStopWatchSummary StreamingStopWatch
		{
			get
			{
				return ssws;
			}
		}

    public IOFData IOFData
    {
      get
      {
        return iofData;
      }
    }

    public RenderingProperties RenderingProperties
    {
      get
      {
        return renderProperties;
      }
    }

    public object Tag
    {
      get
      {
        return tag;
      }
      set
      {
        tag = value;
      }
    }

    public ProgressInfo ProgressInf
    {
      get
      {
        return progressInf;
      }

      set
      {
        progressInf = value;
      }
    }

    public DebugInfoCollector NotifierInfo
    {
      get
      {
        return notifierInfo;
      }
      set
      {
        notifierInfo = value;
      }
    }

    public string MachineCollisionPairsDestPath
    {
      get
      {
        return machineCollisionPairsDestPath;
      }
      set
      {
        machineCollisionPairsDestPath = value;
      }
    }

    public List<SpindleAxisGroup> SpindleAxisGroups
    {
      get
      {
        return spindleAxisGroups;
      }
      set
      {
        spindleAxisGroups = value;
      }
    }

    public List<ArmOrTurretAxisGroup> ArmOrTurretAxisGroups
    {
      get
      {
        return armOrTurretAxisGroups;
      }
      set
      {
        armOrTurretAxisGroups = value;
      }
    }

    /// <summary>
    /// Settings must be set before this call, because its Instance supplies both colors; the
    /// dictionary built here replaces any one given earlier through ToolpathDisplayAttributes.
    /// </summary>
    public void InitializeToolpathDisplayAttributesForIOF()
    {
      MoveTypeAttributes cuttingMotionAttributes = new MoveTypeAttributes();
      cuttingMotionAttributes.DisplayName = "Cutting motion";
      System.Drawing.Color color = (System.Drawing.Color)settings.Instance.RenderingSettings.LinearFeedMoveColor.Value;
      cuttingMotionAttributes.LineDisplayAttributes.Color = color;
      MoveTypeAttributes rapidAttributes = new MoveTypeAttributes();
      rapidAttributes.DisplayName = "Rapid retract motion";
      System.Drawing.Color color2 = (System.Drawing.Color)settings.Instance.RenderingSettings.RapidMoveColor.Value;
      rapidAttributes.LineDisplayAttributes.Color = color2;
      // Only the linear feed and rapid traverse move types get entries, so a lookup for any other
      // MoveType finds nothing.
      toolpathDisplayAttributes = new Dictionary<MoveType, MoveTypeAttributes>() { { MoveType.LinearFeedMove, cuttingMotionAttributes }, { MoveType.RapidTraverseMove, rapidAttributes } };
    }

    public Dictionary<MoveType, MoveTypeAttributes> ToolpathDisplayAttributes
    {
      set
      {
        toolpathDisplayAttributes = value;
      }
      get
      {
        return toolpathDisplayAttributes;
      }
    }

    #region IDisposable

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(Boolean disposing)
		{
			if (disposing)
			{
        // Both branches force a garbage collection and unregister the type, so the instance count
        // drops whether disposal came from Dispose or from the finalizer.
        System.GC.Collect();
        MeldeRix.Util.InstanceTracker.Unregister(GetType());
			}
			else
			{
        GC.Collect();
        MeldeRix.Util.InstanceTracker.Unregister(GetType());
			}
		}

    /// <summary>
		/// Dispose the content of this class
		/// </summary>
		public void Dispose()
    {
      Dispose(true);
      // Stops the finalizer from later running Dispose(false), which would unregister the type a
      // second time.
      GC.SuppressFinalize(this);
    }

    #endregion
  }
}
