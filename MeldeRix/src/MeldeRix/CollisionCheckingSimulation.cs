using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MeldeRix {
    /// <summary> Provides a special class for a checking simulation. Not a base class of all simulations! </summary>
    public partial class CollisionCheckingSimulation : Simulation {

        /// <summary>
        /// Built once and reused as ids, so each lookup does not build a new string.
        /// </summary>
        readonly static string idWorkpieceLeft = "Left Workpiece"; // Call this once for performance
        readonly static string idWorkpieceRight = "Right Workpiece"; // Call this once for performance

        void _destroyResources(bool disposing) {
            if (disposing) {
                try {
                    _destroy();
                } finally {
                    /// Release .NET resources
                    base.Dispose(true);
                }
            } else {
                try {
                    _destroyFromFinalizer();
                } finally {
                    /// Once finalizer finishes, release C++ resources
                    base.Dispose(false);
                }
            }
        }
        /// <inheritdoc />
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            _destroyResources(disposing);
        }
        /// <summary>
        /// Only the explicit path sets m_disposed; the finalizer path calls Destroy alone.
        /// </summary>
        void _destroy() {
            m_disposed = true;
            Destroy();
        }
        void _destroyFromFinalizer() {
            Destroy();
        }

        ///<summary>Prepare for collision object movements to be done during idle command parsing</summary>
        class CollisionCheckerCommand { }

        class ObjectPositionChange {
            public readonly String id;
            public readonly ManagedTransformationMatrix from;
            public readonly ManagedTransformationMatrix to;

            public ObjectPositionChange(String id, ManagedTransformationMatrix from, ManagedTransformationMatrix to) {
                this.id = id;
                this.from = from;
                this.to = to;
            }
        }

	    ///<summary>Do position updates for collision objects</summary>
	    class BufferedObjectChangeCommand : CollisionCheckerCommand {
                /// <summary>
                /// Always null in this class because nothing assigns it.
                /// </summary>
                public readonly List<ObjectPositionChange> commands = null;
	    }

	    ///<summary>Indicate the background thread to call a collision check</summary>
	    class CallCollCheck : CollisionCheckerCommand {
                public readonly int stepNumber;
                public readonly bool reportCollisions;
	    }

        class ToolCollCheckComponent {
            public readonly ToolWithMetaData Tool;
            public ManagedTransformationMatrix LastToolPosition;
            public ManagedTransformationMatrix LastUpperWirePosition;
            public ManagedTransformationMatrix LastLowerWirePosition;
            /// <summary>
            /// Keyed like idBlockDrills, so each drill's last position matches its machine item id.
            /// </summary>
            public Dictionary<int, ManagedTransformationMatrix> LastDrillPosition;

            /// This id needs to match the id given with hmAdditionalTool,
            /// i.e. usually should be pa_machine::MachineItemType::TOOL but
            /// could be an arbitrary string also.
            public readonly string idTool;
            // Contraption to hold high speed wire on the upper side. This is optinal, i.e.
            // all spark tools have these items registered as well.
            public readonly string idWireUpperHolder;
            public readonly string idWireLowerHolder;
            /// Sparking block drills mechnism, each maping to the ID of a PAMachineItem
            public readonly Dictionary<int, string> idBlockDrills;
        }

        bool m_disposed;
        WelrivikCollisionChecker m_collisionChecker = null;

        bool m_collisionCheckingEnabled = false;
        bool m_reportCollisions = false; ///< No reporting by default
        // Used for futher optimization of collision checking in InternalHandleCollisionMessage
        bool m_enableToolAgainstFixture = false;
        bool m_enableToolAgainstWorkpiece = false;
        bool m_hasWorkpiece = false;
        bool m_hasFixture = false;
        bool m_betweenMoveChecking = false;
        SimulationPosition m_curCollisionCheckedSimulationPosition = null;
        // Current position of all registered transformation matrices under RPY conventions (especially the milling machines)
        Dictionary<LatheComponents, ManagedTransformationMatrix> m_curMachinePosition = null;
        ToolCollCheckComponent m_curCollCheckedTool = null;
        Dictionary<ToolWithMetaData, ToolCollCheckComponent> m_toolCompMap = null;
        HashSet<LatheComponents> m_collisionCheckingAgainstWorkpieceSet = null;
        Dictionary<string, MachinePart> m_partIdMap = null;

        Util.JobQueueThread<CollisionCheckerCommand> m_collCheckThread = null;
        Util.ExceptionCache m_collCheckThreadExceptionCache = null;
        /// <summary>
        /// Object used as the monitor for collision-check state shared with the background job
        /// thread.
        /// </summary>
        object m_collCheckLock = new object();
        int m_stepNumber = 0;

        /// <summary>
        /// Passes straight through to the job thread; throws when m_collCheckThread is still null.
        /// </summary>
        internal bool KeepBackgroundThreadRunning { [return: MarshalAs(UnmanagedType.U1)] get { return m_collCheckThread.KeepBackgroundThreadRunning; } [param: MarshalAs(UnmanagedType.U1)] set { m_collCheckThread.KeepBackgroundThreadRunning = value; } }

        /// <summary>
        /// L_WS maps to the left workpiece; every other component, not just the right side, maps to
        /// the right one.
        /// </summary>
        static string idWorkpiece(LatheComponents comp) {
            if (comp == LatheComponents.L_WS) {
                return idWorkpieceLeft;
            } else {
                return idWorkpieceRight;
            }
        }
    }
}
