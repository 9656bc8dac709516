/*
 * Turns each ISimulationStream call into a record. Every method here passes
 * MethodBase.GetCurrentMethod() and its own arguments, in declared order, to the abstract Log, and
 * does nothing else. Subclasses choose what Log does: CachedSimulationStream hands each record to
 * CachedSimulation.AddCachedCall so the calls can be replayed on another stream. After logging,
 * AddOperation returns false and EndOfToolpath returns true, so a subclass that overrides only Log
 * keeps those answers. CheckSignature offers a count check between a record and its method. The
 * dispose pair does nothing unless a subclass overrides Dispose(bool).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MeldeRix
{
    public abstract class SimulationStreamLogger : ISimulationStream
    {
        #region Debugging Details

        #region Details

        internal static readonly String VersionID = "22.11.2019 - added SetIOFStreamInfos";

        #endregion Details

        #endregion Debugging Details

        public SimulationStreamLogger() {}

        /// <summary>
        /// Receives the executing wrapper method and its arguments as one array whose positions
        /// match the method's parameters. A call with no arguments, such as EndSession, arrives as
        /// an empty array, not null. CachedSimulation.Process looks the method up by name and
        /// parameter types and invokes it with this array, so the argument order here must never
        /// differ from the declaration.
        /// </summary>
        protected abstract void Log(MethodBase method, params object[] @params);

        public virtual void DebugLog(string msg)
        {
            // A single string is wrapped in a new one-element array even when msg is null, giving
            // { null } rather than a null array.
            Log(MethodBase.GetCurrentMethod(), msg);
        }

        public virtual void StartSession(Unit units, UbvsStartupInfo startupInfo)
        {
            // Example: StartSession(u, info) records { u, info } under StartSession(Unit,
            // UbvsStartupInfo). On replay, the handler's public method with exactly those
            // parameter types is looked up and invoked with the same array.
            Log(MethodBase.GetCurrentMethod(), units, startupInfo);
        }

        public virtual void AddStock(int compType, Meshf mesh, System.Drawing.Color color)
        {
            // Color is a struct and is boxed into the array, so the record holds its value as it
            // was at call time.
            Log(MethodBase.GetCurrentMethod(), compType, mesh, color);
        }

        public virtual void AddFixture(int compType, Meshf mesh, System.Drawing.Color color)
        {
            Log(MethodBase.GetCurrentMethod(), compType, mesh, color);
        }

        public virtual void AddWorkpiece(int compType, Meshf mesh)
        {
            Log(MethodBase.GetCurrentMethod(), compType, mesh);
        }

        public virtual void AddGeometries(List<WireframeGeometry> list)
        {
            // List is a reference type, so the record keeps the same list instance. Items the
            // caller adds or removes after this call are what a later replay sees.
            Log(MethodBase.GetCurrentMethod(), list);
        }

        public virtual void SetBlockDrillToolsActive(List<int> list)
        {
            Log(MethodBase.GetCurrentMethod(), list);
        }

        /// <summary>
        /// The int is boxed into the array unvalidated, so any code value reaches Log unchanged.
        /// </summary>
        public virtual void SimulateCrash(int code)
        {
            Log(MethodBase.GetCurrentMethod(), code);
        }

        public virtual void SetProgressInfo(ProgressInfo progressInfo)
        {
            Log(MethodBase.GetCurrentMethod(), progressInfo);
        }

        /// <summary>
        /// MarshalAs U1 marshals the bool as one byte for native callers. The value itself is
        /// logged as a boxed Boolean.
        /// </summary>
        public virtual void SelectEngine([MarshalAs(UnmanagedType.U1)] bool useDexelblock)
        {
            Log(MethodBase.GetCurrentMethod(), useDexelblock);
        }

        public virtual void SetUpfrontData([MarshalAs(UnmanagedType.U1)] bool allowAutoAdjustPrecision)
        {
            Log(MethodBase.GetCurrentMethod(), allowAutoAdjustPrecision);
        }

        public virtual void SetExternalSettings(ExternalSettings externalSettings)
        {
            Log(MethodBase.GetCurrentMethod(), externalSettings);
        }

        public virtual void SetToolpathDisplayAttributes(Dictionary<MoveType, MoveTypeAttributes> moveTypeAttrs)
        {
            Log(MethodBase.GetCurrentMethod(), moveTypeAttrs);
        }

        public virtual void DefineDisplayColors(DisplayColors colors)
        {
            Log(MethodBase.GetCurrentMethod(), colors);
        }

        public virtual void AddMove(VerifyMoveData moveData, MoveInfo moveInfo)
        {
            Log(MethodBase.GetCurrentMethod(), moveData, moveInfo);
        }

        /// <summary>
        /// The segment list is stored by reference like the other collections here, with the boxed
        /// original move index after it.
        /// </summary>
        public virtual void AddPostedMove(List<MachineMoveSegment> segments, int origMoveIdx)
        {
            Log(MethodBase.GetCurrentMethod(), segments, origMoveIdx);
        }

        public virtual void SetToolChange(ToolChangeInfo toolChangeInfo)
        {
            Log(MethodBase.GetCurrentMethod(), toolChangeInfo);
        }

        public virtual void SetTool(ToolInfo toolInfo, ManagedTool tool, float toolCenterCompOffset)
        {
            // The float offset comes third, after the two objects. Replay relies on that position
            // matching the float parameter.
            Log(MethodBase.GetCurrentMethod(), toolInfo, tool, toolCenterCompOffset);
        }

        /// <summary>
        /// The five arguments go in declared order. Reordering the parameters or the Log arguments
        /// would break the replay lookup or silently swap the two double heights.
        /// </summary>
        public virtual void SetWireHolder(ManagedTool holderAsTool, InteropContour2dF holderProfile, [MarshalAs(UnmanagedType.U1)]bool useWireLowerHolder, double xyHeight, double uvHeight)
        {
            Log(MethodBase.GetCurrentMethod(), holderAsTool, holderProfile, useWireLowerHolder, xyHeight, uvHeight);
        }

        public virtual void SetBlockDrillHolder(ManagedHolder holder, InteropContour2dF holderProfile, double toolUpRetractDistance, double blockDrillHolderZOffset, Color color)
        {
            Log(MethodBase.GetCurrentMethod(), holder, holderProfile, toolUpRetractDistance, blockDrillHolderZOffset, color);
        }

        public virtual void SetLatheMatrix(ManagedTransformationMatrixd matrix)
        {
            Log(MethodBase.GetCurrentMethod(), matrix);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool AddOperation(OperationInfo operationInfo)
        {
            Log(MethodBase.GetCurrentMethod(), operationInfo);
            // Logs and then answers false; a subclass must override this method to report anything
            // else.
            return false;
        }

        public virtual void ModifyComponentPosition(int compType, ManagedTransformationMatrixd rotationMatrix)
        {
            Log(MethodBase.GetCurrentMethod(), compType, rotationMatrix);
        }

        public virtual void EndMoveComponentGroup()
        {
            Log(MethodBase.GetCurrentMethod());
        }

        public virtual void StockTransferToChuck(int targetCompType)
        {
            Log(MethodBase.GetCurrentMethod(), targetCompType);
        }

        public virtual void SetClampState(int chuckComp, [MarshalAs(UnmanagedType.U1)]bool isClamping)
        {
            Log(MethodBase.GetCurrentMethod(), chuckComp, isClamping);
        }

        public virtual void CheckForLatheCutoff(LatheCutOffKeepPartStock cutoffInfo)
        {
            Log(MethodBase.GetCurrentMethod(), cutoffInfo);
        }

        public virtual void SetLatheSpinState([MarshalAs(UnmanagedType.U1)]bool isSpinning)
        {
            Log(MethodBase.GetCurrentMethod(), isSpinning);
        }

        public virtual void SetCenterPointToolState([MarshalAs(UnmanagedType.U1)]bool isActive)
        {
            Log(MethodBase.GetCurrentMethod(), isActive);
        }

        public virtual void SetStockComplete()
        {
            Log(MethodBase.GetCurrentMethod());
        }

        public virtual void SetWCSMatrix(ManagedTransformationMatrixd wcsMatrix)
        {
            Log(MethodBase.GetCurrentMethod(), wcsMatrix);
        }

        public virtual void SetOperationWCSMatrix(ManagedTransformationMatrixd wcsMatrix)
        {
            Log(MethodBase.GetCurrentMethod(), wcsMatrix);
        }

        public virtual void PositionStock(ManagedTransformationMatrixd stockPosition)
        {
            Log(MethodBase.GetCurrentMethod(), stockPosition);
        }

        public virtual void SetMachineSimulationOperation(OperationInfo op)
        {
            Log(MethodBase.GetCurrentMethod(), op);
        }

        public virtual void SetMachineStockPosition(ManagedTransformationMatrixd m)
        {
            Log(MethodBase.GetCurrentMethod(), m);
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool EndOfToolpath()
        {
            Log(MethodBase.GetCurrentMethod());
            // Logs and then answers true unconditionally. The value comes from this base, not from
            // any stream that later replays the record.
            return true;
        }

        public virtual void EndOfPostedData()
        {
            Log(MethodBase.GetCurrentMethod());
        }

        public virtual void EndOfWelrivikData()
        {
            Log(MethodBase.GetCurrentMethod());
        }

        public virtual void EndSession()
        {
            Log(MethodBase.GetCurrentMethod());
        }

        public virtual void IgnoreCuttingAndCollisionCheck(int nMoves)
        {
            Log(MethodBase.GetCurrentMethod(), nMoves);
        }

        public virtual void SetMaxMoveLength(float value)
        {
            Log(MethodBase.GetCurrentMethod(), value);
        }

        public virtual void SetMaxMoveAngle(float value)
        {
            Log(MethodBase.GetCurrentMethod(), value);
        }

        public virtual void StopForToolInspection()
        {
            Log(MethodBase.GetCurrentMethod());
        }

        public virtual void SetTolerances(float poligonizationTolerance, float meshTolerance)
        {
            Log(MethodBase.GetCurrentMethod(), poligonizationTolerance, meshTolerance);
        }

        public virtual void SetUsageMode(SimulationType startupModel, SimulationTypes allowTabsFlags)
        {
            Log(MethodBase.GetCurrentMethod(), startupModel, allowTabsFlags);
        }

        public virtual void SetView(Vectorf eye, Vectorf cnt, Vectorf up, ColorGradient background)
        {
            Log(MethodBase.GetCurrentMethod(), eye, cnt, up, background);
        }

        /// <summary>
        /// GetCurrentMethod returns this overload's own MethodBase, so records of the two SetView
        /// forms stay distinct and replay resolves each by its own parameter types.
        /// </summary>
        public virtual void SetView(Vectorf eye, Vectorf cnt, Vectorf up, float virtualScreenWidth, ColorGradient background)
        {
            Log(MethodBase.GetCurrentMethod(), eye, cnt, up, virtualScreenWidth, background);
        }

        public virtual void SkipCurrentOperation()
        {
            Log(MethodBase.GetCurrentMethod());
        }

        public virtual void SkipAllOperations()
        {
            Log(MethodBase.GetCurrentMethod());
        }

        public virtual void EnableDebugPlayMode([MarshalAs(UnmanagedType.U1)]bool enable)
        {
            Log(MethodBase.GetCurrentMethod(), enable);
        }

        public virtual void SetIOFMachineDefinition(MachineTree machineTree)
        {
            Log(MethodBase.GetCurrentMethod(), machineTree);
        }

        /// <summary>
        /// Like the other IOF setters, the dictionary is recorded by reference, so later changes by
        /// the caller are visible when the record is consumed.
        /// </summary>
        public virtual void SetIOFStocks(Dictionary<string, Meshf> stocks)
        {
            Log(MethodBase.GetCurrentMethod(), stocks);
        }

        public virtual void SetIOFToolpathExportTransforms(Dictionary<ArmOrTurretStockPair, ManagedTransformationMatrix> transforms)
        {
            Log(MethodBase.GetCurrentMethod(), transforms);
        }

        public virtual void SetIOFWorkpieces(Dictionary<string, Meshf> workpieces)
        {
            Log(MethodBase.GetCurrentMethod(), workpieces);
        }

        public virtual void SetIOFMounts(Dictionary<string, string> mounts)
        {
            Log(MethodBase.GetCurrentMethod(), mounts);
        }

        public virtual void SetIOFTransforms(Dictionary<string, ManagedTransformationMatrix> transforms)
        {
            Log(MethodBase.GetCurrentMethod(), transforms);
        }

        public virtual void SetIOFSpindleModes(Dictionary<string, SpindleMode> spindleModes)
        {
            Log(MethodBase.GetCurrentMethod(), spindleModes);
        }

        public virtual void SetIOFMeshReplacements(Dictionary<string, Meshf> meshReplacements)
        {
            Log(MethodBase.GetCurrentMethod(), meshReplacements);
        }

        public virtual void AddIOFOperation(OperationInfo opInfo)
        {
            Log(MethodBase.GetCurrentMethod(), opInfo);
        }

        public virtual void SetIOFTool(ToolInfo toolInfo, ManagedTool tool, string toolNode, string targetStockId)
        {
            Log(MethodBase.GetCurrentMethod(), toolInfo, tool, toolNode, targetStockId);
        }

        public virtual void AddIOFMove(MoveInfo moveInfo, IOFMoveAttributes attributes, List<MachineMoveSegment> segments)
        {
            Log(MethodBase.GetCurrentMethod(), moveInfo, attributes, segments);
        }

        public virtual void SetManualControlAxes(List<string> axisNames)
        {
            Log(MethodBase.GetCurrentMethod(), axisNames);
        }

        public virtual void SetJawAxisTranslationNames(List<string> jawAxisTranslationNames)
        {
            Log(MethodBase.GetCurrentMethod(), jawAxisTranslationNames);
        }

        public virtual void SetMachineCollisionPairsDestPath(string path)
        {
            Log(MethodBase.GetCurrentMethod(), path);
        }

        public virtual void SetSpindleAxisGroups(List<SpindleAxisGroup> spindleAxisGroups)
        {
            Log(MethodBase.GetCurrentMethod(), spindleAxisGroups);
        }

        public virtual void SetArmOrTurretAxisGroups(List<ArmOrTurretAxisGroup> armOrTurretAxisGroups)
        {
            Log(MethodBase.GetCurrentMethod(), armOrTurretAxisGroups);
        }

        public virtual void SetStreamInfos(Dictionary<int, StreamInfo> streamInfos)
        {
            Log(MethodBase.GetCurrentMethod(), streamInfos);
        }

        protected virtual void CheckSignature(MethodBase method, object[] @params)
        {
            // Compares only the number of declared parameters with the array length, not their
            // types. Example: AddMove has two parameters, so a record { data } throws
            // InvalidOperationException while { data, info } passes.
            int paramNbr = method.GetParameters().Length;
            if (@params.Length != paramNbr)
                throw new System.InvalidOperationException("Method signature != number of arguments passed ");
        }

        #region IDisposable Support

        /// <summary>
        /// Empty in this base; subclasses that hold resources override it. Dispose() always passes
        /// true.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
        }

        public void Dispose()
        {
            // Suppressing finalization means a subclass finalizer, if one exists, will not run
            // once Dispose() has completed.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
