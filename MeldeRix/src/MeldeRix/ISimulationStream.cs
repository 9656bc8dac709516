/*
 * Declares the calls a simulation receives. Roughly, they cover session start and end, component
 * and display setup, tool and operation changes, moves, and an IOF family that describes a machine
 * model by string ids. The interface fixes only signatures and imposes no call order. Every member
 * returns void except AddOperation and EndOfToolpath, which hand a bool back to the caller.
 */
using System.Collections.Generic;
using System.Drawing;

namespace MeldeRix
{
    /// <summary>
    /// The calls by which a host hands a simulation its setup, tools, operations and moves.
    /// Loggers record them; a handler replays them.
    /// </summary>
    public interface ISimulationStream
    {
        void DebugLog(string msg);
        void StartSession(Unit units, UbvsStartupInfo startupInfo);
        /// <summary>
        /// AddStock, AddFixture and AddWorkpiece name the component by the int compType, the same
        /// kind of value ModifyComponentPosition and StockTransferToChuck take. Only the workpiece
        /// comes without a colour.
        /// </summary>
        void AddStock(int compType, Meshf mesh, System.Drawing.Color color);
        void AddFixture(int compType, Meshf mesh, System.Drawing.Color color);
        void AddWorkpiece(int compType, Meshf mesh);
        void AddGeometries(List<WireframeGeometry> list);
        void SetBlockDrillToolsActive(List<int> list);
        void SimulateCrash(int code);
        void SetProgressInfo(ProgressInfo progressInfo);
        void SelectEngine(bool useDexelblock);
        void SetUpfrontData(bool allowAutoAdjustPrecision);
        void SetExternalSettings(ExternalSettings externalSettings);
        void SetToolpathDisplayAttributes(Dictionary<MoveType, MoveTypeAttributes> moveTypeAttrs);
        void DefineDisplayColors(DisplayColors colors);
        /// <summary>
        /// Moves come in two shapes: AddMove with verify data and move info, and AddPostedMove as
        /// machine segments tagged with the index of the move they came from.
        /// </summary>
        void AddMove(VerifyMoveData moveData, MoveInfo moveInfo);
        void AddPostedMove(List<MachineMoveSegment> segments, int origMoveIdx);
        void SetToolChange(ToolChangeInfo toolChangeInfo);
        void SetTool(ToolInfo toolInfo, ManagedTool tool, float toolCenterCompOffset);
        void SetWireHolder(ManagedTool holderAsTool, InteropContour2dF holderProfile, bool useWireLowerHolder, double xyHeight, double uvHeight);
        void SetBlockDrillHolder(ManagedHolder holder, InteropContour2dF holderProfile, double toolUpRetractDistance, double blockDrillHolderZOffset, Color color);
        void SetLatheMatrix(ManagedTransformationMatrixd matrix);
        bool AddOperation(OperationInfo operationInfo);
        /// <summary>
        /// Component placement takes double matrices, while the IOF transform setters below use the
        /// float ManagedTransformationMatrix.
        /// </summary>
        void ModifyComponentPosition(int compType, ManagedTransformationMatrixd rotationMatrix);
        void EndMoveComponentGroup();
        void StockTransferToChuck(int targetCompType);
        void SetClampState(int chuckComp, bool isClamping);
        void CheckForLatheCutoff(LatheCutOffKeepPartStock cutoffInfo);
        void SetLatheSpinState(bool isSpinning);
        void SetCenterPointToolState(bool isActive);
        void SetStockComplete();
        void SetWCSMatrix(ManagedTransformationMatrixd wcsMatrix);
        void SetOperationWCSMatrix(ManagedTransformationMatrixd wcsMatrix);
        void PositionStock(ManagedTransformationMatrixd stockPosition);
        void SetMachineSimulationOperation(OperationInfo op);
        void SetMachineStockPosition(ManagedTransformationMatrixd m);
        bool EndOfToolpath();
        void EndOfPostedData();
        void EndOfWelrivikData();
        void EndSession();
        void IgnoreCuttingAndCollisionCheck(int nMoves);
        void SetMaxMoveLength(float value);
        void SetMaxMoveAngle(float value);
        void StopForToolInspection();
        void SetTolerances(float poligonizationTolerance, float meshTolerance);
        void SetUsageMode(SimulationType startupModel, SimulationTypes allowTabsFlags);
        void SetView(Vectorf eye, Vectorf cnt, Vectorf up, ColorGradient background);
        /// <summary>
        /// Same as the overload above with a virtual screen width added.
        /// </summary>
        void SetView(Vectorf eye, Vectorf cnt, Vectorf up, float virtualScreenWidth, ColorGradient background);
        void SkipCurrentOperation();
        void SkipAllOperations();
        void EnableDebugPlayMode(bool enable);
        /// <summary>
        /// The IOF setters after this one key meshes, mounts, transforms, spindle modes and mesh
        /// replacements by string id; mounts map one string id to another.
        /// </summary>
        void SetIOFMachineDefinition(MachineTree machineTree);
        void SetIOFStocks(Dictionary<string, Meshf> stocks);
        /// <summary>
        /// Keyed by ArmOrTurretStockPair, the same key IOFSimulationRendering uses for its
        /// backplotters and toolpath renderings.
        /// </summary>
        void SetIOFToolpathExportTransforms(Dictionary<ArmOrTurretStockPair, ManagedTransformationMatrix> transforms);
        void SetIOFWorkpieces(Dictionary<string, Meshf> workpieces);
        void SetIOFMounts(Dictionary<string, string> mounts);
        void SetIOFTransforms(Dictionary<string, ManagedTransformationMatrix> transforms);
        void SetIOFSpindleModes(Dictionary<string, SpindleMode> spindleModes);
        void SetIOFMeshReplacements(Dictionary<string, Meshf> meshReplacements);
        void AddIOFOperation(OperationInfo opInfo);
        /// <summary>
        /// Ties the tool to a machine node and a target stock by their string ids rather than by
        /// component number.
        /// </summary>
        void SetIOFTool(ToolInfo toolInfo, ManagedTool tool, string toolNode, string targetStockId);
        /// <summary>
        /// Carries machine segments like AddPostedMove, with IOF move attributes in place of an
        /// original move index.
        /// </summary>
        void AddIOFMove(MoveInfo moveInfo, IOFMoveAttributes attributes, List<MachineMoveSegment> segments);
        void SetManualControlAxes(List<string> axisNames);
        void SetJawAxisTranslationNames(List<string> jawAxisTranslationNames);
        void SetMachineCollisionPairsDestPath(string path);
        void SetSpindleAxisGroups(List<SpindleAxisGroup> spindleAxisGroups);
        void SetArmOrTurretAxisGroups(List<ArmOrTurretAxisGroup> armOrTurretAxisGroups);
        void SetStreamInfos(Dictionary<int, StreamInfo> streamInfos);
    }
}
