/*
 * Holds a read-only view of one simulation step, built from a data provider and a simulation
 * position, and exposes tool, move, operation and timing state through virtual properties. Several
 * properties derive their values from the stored move and operation on each read instead of from
 * cached fields. They return null, zero or a default when there is no tool or no move data.
 * ToString walks the public properties by reflection, then appends per-stock frames and
 * per-component machine position matrices with transformed bounding boxes, producing text for
 * debug and test output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MeldeRix.Util;
using MeldeRix.TestInterface;

namespace MeldeRix
{
    [Obsolete("To be removed, replaced by SimulationPosition, only used to generate debug/testing output.")]
    public partial class StepContextImpl 
    {

        /// <summary>
        /// Supplies the kinematic stocks and items that ToString reads for frames and bounding
        /// boxes.
        /// </summary>
        private DataProvider dataProvider;
        /// <summary>
        /// Source of StepIndex, OperationIndex and MoveIndex.
        /// </summary>
        private SimulationPosition simulationPosition;
        private VerifyOperation operation;
        private VerifyMove move;

        private ToolWithMetaData currentTool;
        private int currentToolId;
        private Dictionary<int, ManagedTransformationMatrix> blockDrillMatrices;
        private ManagedTransformationMatrix toolMatrix;
        private ManagedTransformationMatrix toolUpperWireHolderMatrix;
        private ManagedTransformationMatrix toolLowerWireHolderMatrix;
        private Vectorf wireLowerPosition;
        private Vectorf wireUpperPosition;

        private VerifierStockSpindleMode stockSpindleMode;

        private Vectord toolPositionWorld;
        private Vectord toolOrientationWorld;

        private bool isRapidMove;
        private bool isArcMove;
        private bool isThreadMove;
        private bool isInterpolated;

        private float moveId;

        private bool isWire;

        private bool isCuttingAndCollisionChecking;
        private bool shouldStopForToolInspection;

        private float factor;

        private double elapsedTime;

        private bool isDirtyToolPosition;
        private bool isDirtyRendering;

        public virtual ToolWithMetaData CurrentTool { get { return currentTool; } }

        public virtual int ToolId { get { return currentToolId; } }

        public virtual bool HasTool
        
        { get {  return (this.currentTool != null); } }

        /// <summary>
        /// World position, world orientation and the rotary check depend on this, and return null
        /// or false when no tool is set or the move carries no move data.
        /// </summary>
        public virtual bool HasToolAndMoveData { get { return HasTool && this.move.MoveData.HasValue; } }
        

        public virtual VerifierStockSpindleMode StockSpindleMode { get { return stockSpindleMode; } }

        public virtual bool IsRapidMove
        { get {  return (this.isRapidMove); } }

        public virtual bool IsArcMove { get { return (this.isArcMove); } }

        public virtual bool IsThreadMove { get { return (this.isThreadMove); } }

        public virtual bool HasLatheMatrix
        { get {  return (this.move.LatheMatrix!=null); } }

        public virtual bool HasRotaryComponent {
            get {
                // The && keeps MoveData.Value from being read when the move has no move data.
                return HasToolAndMoveData && this.move.MoveData.Value.RotaryData.HasValue;
            }
        }

        public virtual bool IsCuttingAndCollisionChecking { get { return isCuttingAndCollisionChecking; } }

        public virtual bool ShouldStopForToolInspection { get { return shouldStopForToolInspection; } }

        public virtual bool UseCenterPoint { get { return move.UseCenterPoint; } }

        public virtual ManagedTransformationMatrix ToolMatrix { get { return toolMatrix; } }

        public virtual ManagedTransformationMatrix ToolUpperWireHolderMatrix { get { return toolUpperWireHolderMatrix; } }

        public virtual ManagedTransformationMatrix ToolLowerWireHolderMatrix { get { return toolLowerWireHolderMatrix; } }

        public virtual Vectorf WireLowerPosition { get { return wireLowerPosition; } }

        public virtual Vectorf WireUpperPosition { get { return wireUpperPosition; } }

        public virtual Vectorf ToolPosition { get {
                // Falls back to the default Vectorf when no work coordinate position is available.
                return VerifyMoveUtil.GetPositionInWCS(operation, move).GetValueOrDefault();
            } }

        public virtual Vectorf ToolOrientation { get {
                return VerifyMoveUtil.GetOrientationInWCS(move).GetValueOrDefault();
            } }

        public virtual Vectorf ToolPositionWorld {
            get {
                return HasToolAndMoveData ? move.GetPosition(false) : null;
            } }

        public virtual Vectorf ToolOrientationWorld {
            get {
                return HasToolAndMoveData ? move.GetOrientation(false) : null;
            } }

        public virtual int StepIndex {
            get {
                return simulationPosition.Index;
            } }

        public virtual int StepNumber {
            get {
            // One-based form of StepIndex, so index 0 reports as step 1; OperationNumber follows
            // the same rule.
            return StepIndex + 1;
            } }

        public virtual float MoveId { get { return moveId; } }

        public virtual int OperationIndex {
            get { return this.simulationPosition.OperationIndex; }
        }

        public virtual int OperationNumber {
            get { return this.OperationIndex + 1; }
        }

        public virtual int MoveIndex {
            get { return this.simulationPosition.MoveIndex; }
        }

        public virtual bool IsInterpolatedPosition {
            get { return this.isInterpolated; }
        }

        public virtual float InterpolationFactor { get { return factor; } }

        public virtual double ElapsedTime { get { return this.elapsedTime; }  }

        public virtual OperationInfo OperationInfo { get { return this.operation.OperationInfo; } }

        public virtual ToolChangeInfo ToolChangeInfo { get {
                // Null when the operation carries no tool change.
                Optional<ToolChangeInfo> r = this.operation.ToolChange;
                return r.HasValue ? r.Value : null;
            } }

        public virtual MoveInfo MoveInfo { get {
                return this.move.MoveInfo.GetValueOrDefault();
            } }

        public virtual ToolInfo ToolInfo {
            get {
                var t = this.currentTool;
                return t == null ? null : t.ToolInfo;
            }
        }

        public virtual double FeedRate {
            get {
                // Zero when the move has no move data; otherwise the float feed rate widened to
                // double.
                return this.move.MoveData.HasValue ? (double)this.move.MoveData.Value.ZENNOMEXData.FeedRate : 0;
            }
        }

        /// <summary>
        /// Both fields are assigned before InitalizeInternalData runs.
        /// </summary>
        public StepContextImpl(DataProvider dataProvider, SimulationPosition simulationPosition)
        {
            this.dataProvider = dataProvider;
            this.simulationPosition = simulationPosition;
            InitalizeInternalData();
        }

        /// <summary>
        /// Builds a multi-line dump with one entry per line, placing a newline before every entry
        /// except the first.
        /// </summary>
        public override string ToString() {
            var msg = new StringBuilder();
            // Reflects the public properties of StepContextImpl itself, so properties added only
            // in a derived class are not listed. Indexed properties are skipped because GetValue
            // is called without index arguments.
            var propertyInfos = typeof(StepContextImpl).GetProperties();
            for (int i = 0; i < propertyInfos.Length; ++i) {
                var p = propertyInfos[i];
                if (p.GetIndexParameters().Length > 0) { continue; }
                if (msg.Length > 0) msg.AppendLine();
                var v = p.GetValue(this, null);
                // Null values print as null; axis value lists go through Module1.FormatAxisValues,
                // and everything else through its own ToString.
                var valueString = v == null ? "null" : (p.PropertyType == typeof(List<Pair<string, float>>) ? Module1.FormatAxisValues(v as List<Pair<string, float>>) : v.ToString());
                msg.Append(p.Name+": "+valueString);
                // After CurrentTool, three fixed placeholder lines for Move, OperationIter and
                // CurrentOperationToolpathIter are inserted so the dump keeps those entries.
                if (p.Name.Equals("CurrentTool")) {
                    msg.AppendLine();
                    msg.Append("Move: System.Reflection.Pointer");
                    msg.AppendLine();
                    msg.Append("OperationIter: System.Reflection.Pointer");
                    msg.AppendLine();
                    msg.Append("CurrentOperationToolpathIter: System.Reflection.Pointer");
                }
            }

            // Frames are only written when a tool is set and the move has move data. Each stock
            // key gets one line. Wire tools add the upper holder frame always, and the lower one
            // only when the tool uses the lower holder.
            if (this.CurrentTool != null && this.move.MoveData.HasValue) {
                foreach (var k in this.dataProvider.Kinematics.Stocks.Keys) {
                    if (msg.Length > 0) msg.AppendLine();
                    msg.Append("Frames[" + ((LatheComponents)k).ToString() + "]: ");
                    var frame = this.move.GetFrame(k);
                    msg.Append(frame);
                    if (this.CurrentTool.Type == UBVSToolType.WIRE) {
                        if (this.CurrentTool.UseWireLowerHolder) {
                            var lowerFrame = this.move.GetWireHolderFrame(k, false);
                            msg.Append("LH: " + lowerFrame);
                        }
                        var upperFrame = this.move.GetWireHolderFrame(k, true);
                        msg.Append("UH: " + upperFrame);
                    }
                }
            }

            // Every LatheComponents value gets a machine position line, whether or not a kinematic
            // item exists for it.
            foreach (var k in (LatheComponents[])Enum.GetValues(typeof(LatheComponents))) {
                if (msg.Length > 0) msg.AppendLine();
                var mp = this.move.MachinePosition[k];
                msg.AppendFormat("MachinePos Matrix[{0}]: {1}", (int)k, mp); 
                KinematicNode machItem = null;
                // Takes the first non-workpiece item for this component; workpiece items are never
                // used for the bounding box.
                foreach (var item in dataProvider.Kinematics.Items) {
                    if (item.comp == k && !item.IsWorkpiece) {
                        machItem = item;
                        break;
                    }
                }
                if (machItem != null) {
                    var bbox = machItem.Mesh.BoundingBox;
                    // The lower-left and upper-right corners are each transformed by the
                    // component's machine position matrix and printed as a pair.
                    var mat = mp.ToPureManagedMatrix();
                    msg.Append("Bbox: " + bbox.LowerLeft.TransformedPoint(mat) + " | " +
                        bbox.UpperRight.TransformedPoint(mat));
                } else {
                    msg.Append("No Item at this position");
                }
            }
            return msg.ToString();
        }
    }
}
