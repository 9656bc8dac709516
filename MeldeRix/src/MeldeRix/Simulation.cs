using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace MeldeRix {
	/// <summary> The triangulation frame cache mode specifies how and when the cache should
    /// be invalidated.
    /// It can be used to forcefully trigger reset of geometry (for example when the simulation
    /// is restarted or other parameters that drastically influence geometry has been changed) </summary>
    enum TriangulationFrameCacheMode {

        /// <summary> Caching of triangulation frames is disabled.      </summary>
        TFC_DISABLED = 0,

        /// <summary> This is a regular simulation run and the existing cached frames need
        /// to be reused in order to avoid excessive simulation time. This mode is used in:
        /// 1) When the simulation is replayed ( from the first frame to the last -> not started
        /// from arbitrary point ).
        /// 2) When the simulation runs at non-optimal speed and there is a need to add proper
        /// items in cache to catch up. If the cache does not grow systematically until its final
        /// size is reached, the speed is improved geometrically.         </summary>
        TFC_USE_CACHED_FRAMES = 1,

        /// <summary> Forcefully reset every cached frame, reset the stocks and workpieces, effectively
        /// triangulating all geometry that follows.	 </summary>
        TFC_INVALIDATE = 2
    }

	/// <summary> Superclass for all kinds of simulations, provides sim type and access to all attributes of the
    /// simulation.

    /// </summary>
    public interface ISimulation {

        /// <summary> Type of simulation </summary>
        SimulationType SimType { get; }

        /// <summary> Simulation data, i.e. all internal data structures like
        /// 
        /// transformations, machine geometries, etc. </summary>
        DataProvider SimulationData { get; }

        /// <summary> List of operations to be simulated, must be kept as long as the simluation runs. </summary>
        IOperationList<IOperation<IMove>, IMove> Operations { get; }

        /// <summary> Run-time changeable simulation parameters  </summary>
        ISimStreamParameterAdapter SimulationParameters { get; }

        /// <summary> Sim-position for example in routine simulation is a move-id, combined with a
        /// step id in kinematic calculations or a rendering frame.  </summary>
        SimulationPosition CurrentPosition { get; }

        /// <summary> The report containing the result of the current collision check </summary>
        CollisionSummary CollisionReport { get; }

        /// <summary> List of stocks in the simulation. </summary>
        IReadOnlyDictionary<int, Stock> Stocks { get; }

        /// <summary> List of bookmarks in the simulation, access via SimulationPosition </summary>
        IReadOnlyDictionary<SimulationPosition, Bookmark> Bookmarks { get; }

        IDispatcher UIThreadDispatcher { set; get; }

        IDispatcher SimulationThreadDispatcher { set; get; }
        
        /// <summary> Cache handler user by expensive computations (refines) </summary>
        IExpensiveComputationHandler ExpensiveComputationHandler { get; }

        /// <summary> Whether the triangulation of the geometry is cached </summary>
        bool IsTriangulationFrameCacheEnabled { get; }

        /// <summary> When vlaue is true the workpiece is sure to be set from the original 
        /// stock definition of the simulation when using turning simulation. If vlaue is false
        /// the work is set from the simulation parameter 
        /// CollidingSimulationParameters.USE_STOCK_FROM_SIMULATION if working with a stock.
        /// The parameter USE_STOCK_FROM_SIMULATION is true by default.</summary>
        bool ForceStockAndWorkpieceReset { set; get; }

        /// <summary> The start and end frame for each independent workpiece representation in the
        /// cache, if applicable. </summary>
        IEnumerable<Util.Range<int>> CapturedFrameRanges { get; }

        /// <summary> Raised once the simulation is initialized. </summary>
        event EventHandler Initialized;
    }
    /// <summary>  Superclass for all kinds of simulations, provides sim type and access to all attributes of the
    /// simulation.  </summary>
    public abstract partial class Simulation : SimStreamRefineNotifier, MeldeRix.Graphics.IRedrawRequiredNotifier, ISimulation {
        /// <summary>  Occurs whenever visual representation of the simulated environment has changed  </summary>
        public virtual event EventHandler RedrawRequired;
        /// <summary>  Event indicating collision  </summary>
		public event EventHandler<CollisionEventArgs> Collision;

        public virtual event EventHandler Initialized;

        public event EventHandler<NodeIdEventArgs> NodeDisplayAttributesInvalidated;
        

        /// <summary>
        /// Order matters: stocks and bookmarks are cleared while the locks still exist, and
        /// _destroy frees the locks last.
        /// </summary>
        void _destroyResources() {
            ClearStocks();
            ClearBookmarks();
            _destroy();
        }

        /// <summary>
        /// Also the finalizer path, so it touches only the report and the native locks, never the
        /// managed dictionaries.
        /// </summary>
        unsafe void _destroy() {
            if (m_collisionReport != null) {
                m_collisionReport.Dispose();
            }
            if (m_simulationLock != null) {
                // Each lock's native section is destroyed before its block is deleted.
                m1.misc.critical_section_.destroy(m_simulationLock);
                global::Module1.delete(m_simulationLock);
            }
            // Nulled afterwards so that a second call skips the delete and GetCriticalSection
            // throws ObjectDisposedException.
            m_simulationLock = null;
            if (m_instanceLock != null) {
                m1.misc.critical_section_.destroy(m_instanceLock);
                global::Module1.delete(m_instanceLock);
            }
            m_instanceLock = null;
        }

        ///<summary> This method needs to be called after all manipulation operations, such as updating stock, 
        /// on the simulation that are not executed inside the simulation thread (The simulation locks are not take via locker)
        /// In normal operation there is no need to call Flush, but in rare cases it might
        /// be necessary, to make sure operations are complete, i.e. if sim process is forcefully terminated</summary>
        public abstract void Flush();


        //#### ISimulation
        /// <summary>  Type of simulation  </summary>
        public virtual SimulationType SimType {
            get { return m_simType; }
        }
        /// <summary>  Simulation data, i.e. all internal data structures like transformations, machine geometries, etc.  </summary>
        public virtual DataProvider SimulationData {
            get { return m_simulationData; }
        }
        /// <summary>  List of operations to be simulated, must be kept as long as the simluation runs.  </summary>
        public virtual IOperationList<IOperation<IMove>, IMove> Operations {
            get { return m_operations; }
        }
        /// <summary>  Run-time changeable simulation parameters   </summary>
        public virtual ISimStreamParameterAdapter SimulationParameters {
            get { return m_simulationParameters; }
        }
        /// <summary>  Sim-position for example in routine simulation is a move-id, combined with a
        /// step id in kinematic calculations or a rendering frame.   </summary>
        public virtual SimulationPosition CurrentPosition {
            get { return m_currentPosition; }
            private set { m_currentPosition = value; }
        }
        /// <summary>  The report containing the result of the current collision check  </summary>
        public CollisionSummary CollisionReport { get { return m_collisionReport; } }

        /// <summary>
        /// Exposed read-only; callers cannot add or remove stocks through this view.
        /// </summary>
        public virtual IReadOnlyDictionary<int, Stock> Stocks { get {return m_stocks;} }

        public IReadOnlyDictionary<SimulationPosition, Bookmark> Bookmarks { get { return m_bookmarks; } }

        public IExpensiveComputationHandler ExpensiveComputationHandler {
            get { return m_expComputationHandler; }
        }

        public IDispatcher UIThreadDispatcher {
            get { return m_uiThreadDispatcher; }
            set { m_uiThreadDispatcher = value; }
        }

        public IDispatcher SimulationThreadDispatcher {
            get { return m_simThreadDispatcher; }
            set { m_simThreadDispatcher = value; }
        }

        
        /// <inheritdoc/>
        public bool IsTriangulationFrameCacheEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return m_isTriangulationFrameCacheEnabled;
            }
        }
                
        /// <inheritdoc/>
        public bool ForceStockAndWorkpieceReset { [param: MarshalAs(UnmanagedType.U1)]set { m_forceStockAndWorkpieceReset = value; } [return: MarshalAs(UnmanagedType.U1)] get { return m_forceStockAndWorkpieceReset; } }

        /// <inheritdoc/>
        public IEnumerable<Util.Range<int>> CapturedFrameRanges { get { return m_capturedFrameRanges; } }

        /// <summary>  Handles redraw requests.  </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event info.</param>
        protected virtual void raise_RedrawRequired(object sender, EventArgs e) {
            if (RedrawRequired != null) {
                RedrawRequired(sender, e);
            }
        }

		/** Handles <see cref="Collision" /> events. */
        protected void raise_Collision(object sender, CollisionEventArgs e) {
            if (Collision != null) {
                Collision(sender, e);
            }
        }

        protected virtual void raise_Initialized(object sender, EventArgs e) {
            if (Initialized != null) {
                Initialized(sender, e);
            }

        }

        protected void raise_NodeDisplayAttributesInvalidated(object sender, NodeIdEventArgs e) {
            if (NodeDisplayAttributesInvalidated != null) {
                NodeDisplayAttributesInvalidated(sender, e);
            }
        }

        /// <summary>
        /// disposing is true on an explicit Dispose: stocks and bookmarks are cleared as well. From
        /// the finalizer only _destroy runs. In both cases the finally still calls the base Dispose
        /// when cleanup throws.
        /// </summary>
        void _destroyResources(bool disposing) {
            if (disposing) {
                try {
                    _destroyResources();
                } finally {
                    /// Release .NET resources
                    base.Dispose(true);
                }
            } else {
                try {
                    _destroy();
                } finally {
                    /// Once finalizer finishes, release C++ resources
                    base.Dispose(false);
                }
            }
        }
        /// <summary>
        /// Throws ObjectDisposedException once _destroy has nulled the lock, instead of handing out
        /// a freed pointer.
        /// </summary>
        internal unsafe misc.mwCriticalSection* GetCriticalSection() {
            if (m_simulationLock != null) {
                return m_simulationLock;
            }
            else
                throw new System.ObjectDisposedException(this.GetType().FullName);
        }
        /// <summary>
        /// Same rule as GetCriticalSection, but for the per-instance lock.
        /// </summary>
        internal unsafe misc.mwCriticalSection* GetInstanceCriticalSection() {
            if (m_instanceLock != null) {
                return m_instanceLock;
            }
            else
                throw new System.ObjectDisposedException(this.GetType().FullName);
        }

        /// @brief Called once if after alls simulation threads have finished
        public virtual void OnSimulationStopped() { }
        /// @brief Called before start of the simulation threads
        public virtual void OnSimulationStarting() { }

        ///  <inheritdoc />
        public virtual bool IsAffectedByChangedSettings(SettingsCategoryFlags flags) {
            // By default no settings category affects a simulation; derived classes override this
            // to react to changes.
            return false;
        }

        /// Implementation of IDisposable
        /// Frees any resources allocated by a C# object through IDisposable interface.
        /// Called by C# when calling Dispose().
        /// The C++ counterpart must call IDispose() if object is allocated
        /// directly in C#.      
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            _destroyResources(disposing);
        }

        /// @brief Type of simulation created by stream
        readonly SimulationType m_simType;
        /// <summary>  Simulation data, i.e. all internal data structures like
        /// 
        /// transformations, machine geometries, etc. </summary>
        readonly DataProvider m_simulationData;
        /// <summary>  List of operations to be simulated, must be kept as long as the simluation runs.  </summary>
        readonly IOperationList<IOperation<IMove>, IMove> m_operations;
        /// <summary>  Run-time changeable simulation parameters   </summary>
        readonly ISimStreamParameterAdapter m_simulationParameters;
        /// <summary>
        /// Native critical sections owned by this object; only _destroy leaves and deletes them.
        /// </summary>
        unsafe misc.mwCriticalSection* m_simulationLock;
        unsafe misc.mwCriticalSection* m_instanceLock;
        SimulationPosition m_currentPosition;
        SimulationPosition m_maxSimulatedPosition;
        readonly Dictionary<int, Stock> m_stocks;
        readonly Dictionary<SimulationPosition, Bookmark> m_bookmarks;
        readonly CollisionSummary m_collisionReport;

        readonly IExpensiveComputationHandler m_expComputationHandler;

        IDispatcher m_uiThreadDispatcher;
        IDispatcher m_simThreadDispatcher;

        // Specifies whether the simulation should fill cache or not.
        volatile ConcurrentStack<Util.Range<int>> m_capturedFrameRanges;
        bool m_isReplaying;
        bool m_wasCollisionReported;


        bool m_isTriangulationFrameCacheEnabled;
        // Controls whether the triangulation cache should be forcefully reset geometry.
        // This happens hen the simulation is restarted and cache needs to be rebuilded.
        TriangulationFrameCacheMode m_frameCacheMode;
        bool m_forceStockAndWorkpieceReset;

        protected abstract List<Stock> InternalInitializeSimulation();

        protected abstract void InternalResetSimulation();
        // Used only by Collision sim
        protected abstract void InternalRecreateEngine();
        /// <summary>
        /// previousToolTipPos and toolTipPos are Optional because a step may have no tool tip
        /// position to report.
        /// </summary>
        protected abstract void InternalNextStep(SimulationPosition currentPos, SimulationPosition nextPos,
                out Util.Optional<Vectorf> previousToolTipPos,
                out Util.Optional<Vectorf> toolTipPos);

        protected abstract void InternalJumpTo(SimulationPosition curPos, SimulationPosition newPosition);


        public abstract BoundingBoxf GetBoundingBox(SimulationBoundingBoxType bboxType);
    }
}
// ------ EOF -------
