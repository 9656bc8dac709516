/*
 * Partial class part holding the state of a simulation driven by a native engine: handles to the
 * engine, its listener and buffered axis values, an axis controller, a buffer of moves paired with
 * integers, cached bounding boxes and a set of collision check switches. Its methods raise the
 * combined-operation start and end events and tear the object down. Disposal with disposing true
 * detaches and disposes the axis controller and calls DestroyEngine, then runs the base disposal,
 * then disposes the buffered axis values, the listener and the engine handle. Each step sits in
 * its own finally, so a throw in one step still lets the later steps run.
 */
namespace MeldeRix
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Collections.Generic;

  using MeldeRix.Math;
  using MeldeRix.ZennomexSim;
  using cncsim;
  using MeldeRix.Util;

  /// <summary>
  /// IOFSimulation class.
  /// </summary>

  public partial class IOFSimulation : Simulation, ISimulationWithMachineLabelHandler
  {
    /// <summary>
    /// Channel id for rapid moves, 0; the feed channel below uses 1.
    /// </summary>
    private static int RAPID_CHANNEL_ID = 0;
    private static int FEED_CHANNEL_ID = 1;
    private readonly NativeEngineHandle m_engine;
    private readonly EngineListenerHandle m_engineListener;
    private AxisController m_axisController;
    private bool m_ignoreAxisController;
    /// <summary>
    /// Buffered moves, each segment paired with an integer key.
    /// </summary>
    private List<Tuple<int, MachineMoveSegment>> m_moveBuffer;
    private readonly DdrHandle m_bufferedAxisValues;
    private readonly List<string> m_lastOperationNodesWithMeshReplacements;
    private LoopSpecificExtraData m_loopSpecificExtraData;
    private int m_combinedOperationStackSize;
    private Dictionary<SimulationBoundingBoxType, BoundingBoxf> m_cachedBoundingBoxes;
    private readonly List<PairAndKindOfIgnorance> m_ignoredCollisionPairs;
    private readonly List<string> m_threadingRotAxisNodeNames;
    private IMachineLabelHandler m_labelHandler;
    /// <summary>
    /// Master switch, followed by one switch per pair of object kinds (tool, workpiece, stock,
    /// fixture, tail stock, machine) whose collisions are checked.
    /// </summary>
    private bool m_checkEnabled;
    private bool m_checkToolFixture;
    private bool m_checkToolWorkpiece;
    private bool m_checkToolStock;
    private bool m_checkToolMachine;
    private bool m_checkStockFixture;
    private bool m_checkStockMachine;
    private bool m_checkStockTailStock;
    private bool m_checkMachineFixture;
    private bool m_checkMachineMachine;

    /// <summary>
    /// Get the native simulation engine.
    /// </summary>
    public virtual NativeEngineHandle Engine
    {
      get
      {
        // Each get builds a new NativeEngineHandle from the stored one, so callers never receive
        // the field object itself.
        return new NativeEngineHandle(m_engine);
      }
    }
    /// The axis controller.
    public AxisController AxisController
    {
      get
      {
        return m_axisController;
      }
      private set
      {
        m_axisController = value;
      }
    }
    /// CombinedOperationStarting event.
    public event EventHandler CombinedOperationStarting;

    protected void OnCombinedOperationStarting(object sender, EventArgs e)
    {
      // Copying the delegate to a local before the null check means a handler removed on another
      // thread between the check and the call cannot cause a null invocation.
      var handler = this.CombinedOperationStarting;
      if (handler != null)
      {
        handler(sender, e);
      }
    }
    /// CombinedOperationEnded event.
    public event EventHandler CombinedOperationEnded;

    protected void OnCombinedOperationEnded(object sender, EventArgs e)
    {
      var handler = this.CombinedOperationEnded;
      if (handler != null)
      {
        handler(sender, e);
      }
    }
    /// <summary>
    /// Managed teardown used by Dispose(true): detaches this object from AxisValueChanged, disposes
    /// the controller, then calls DestroyEngine.
    /// </summary>
    void UnregisterListeners_()
    {
      AxisController.AxisValueChanged -= this.AxisController_AxisValueChanged;
      if (AxisController != null)
      {
        AxisController.Dispose();
      }
      DestroyEngine();
    }
    /// <summary>
    /// Finalizer-path teardown: it only calls DestroyEngine and leaves managed objects such as the
    /// axis controller alone.
    /// </summary>
    void Dispose_()
    {
      DestroyEngine();
    }
    /**
      Dispose function. Dispose resources. If disposing equals true, managed and unmanaged resources are
      disposed, otherwise only unmanaged resources.
      @param disposing True to release both managed and unmanaged resources; false to release only unmanaged
       resources.
    */
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // Nested try/finally blocks fix the order: listeners and engine first, then the base class,
      // then the three native handles.
      if (disposing)
      {
        try
        {
          UnregisterListeners_();
        }
        finally
        {
          try
          {
            base.Dispose(disposing);
          }
          finally
          {
            try
            {
              m_bufferedAxisValues.Dispose();
            }
            finally
            {
              try
              {
                m_engineListener.Dispose();
              }
              finally
              {
                try
                {
                  m_engine.Dispose();
                }
                finally
                {
                }
              }
            }
          }
        }
      }
      else
      {
        // Finalizer path: only unmanaged cleanup runs before the base disposal.
        try
        {
          Dispose_();
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
    }
  }
}
