// Enumerations that the simulation classes name.
// Members are the ones the classes use.
using System;

namespace MeldeRix
{
    public enum AggregateToolTypes
    {
        REGULAR_TOOL
    }

    /// <summary>
    /// Members without explicit values count up from 0, so CF_TOOL is 0 and default(ComponentFocus)
    /// is CF_TOOL, not CF_NONE.
    /// </summary>
    public enum ComponentFocus
    {
        CF_TOOL,
        CF_STOCK,
        CF_NONE
    }

    /// <summary>
    /// RenderableNode returns CV_HIDE for an invalid node and CV_VISIBLE otherwise;
    /// default(ComponentVisibility) is CV_TRANSPARENT, the member with value 0.
    /// </summary>
    public enum ComponentVisibility
    {
        CV_TRANSPARENT,
        CV_HIDE,
        CV_VISIBLE,
        CV_SHOW
    }

    public enum InterpolationType
    {
        Endpoints
    }

    /// <summary>
    /// RenderableVerifier takes one of these as the stock component it draws.
    /// </summary>
    public enum LatheComponents
    {
        LEFT_CHUCK,
        LEFT_STOCK,
        RIGHT_CHUCK,
        RIGHT_STOCK,
        L_WS,
        CENTER_POINT
    }

    public enum LatheCutOffKeepPartStock
    {

    }

    public enum LineStyle
    {
        Solid
    }

    /// <summary>
    /// Each member is its own bit (1, 2, 4, 8, 16), so moves combine flags with |; for example,
    /// Rapid | Arc is 10, and HasFlag(Arc) tests one of them.
    /// </summary>
    [Flags]
    public enum MoveFlags
    {
        RapidTraverse = 1 << 0,
        Rapid = 1 << 1,
        IsToolEnd = 1 << 2,
        Arc = 1 << 3,
        MOVE_ARC = 1 << 4
    }

    public enum MoveType
    {
        LinearFeedMove,
        RapidTraverseMove
    }

    public enum OperationShowMode
    {
        Segment,
        CurrentOperation,
        AllOperations
    }

    public enum ProgressStyle
    {
        kRemainingHidden
    }

    public enum QualityDrawMode
    {
        AUTO,
        MANUAL
    }

    public enum QualityDrawStatus
    {
        RUNNING,
        STARTED,
        ENDED,
        CANCELLED
    }

    [Flags]
    public enum SettingsCategoryFlags
    {

    }

    public enum SimulationBoundingBoxType
    {
        Stock,
        Visible,
        Complete
    }

    /// <summary>
    /// None is 0 and every other member is one bit from 2 up to 65536, so a condition set is tested
    /// bit by bit; for example, Collision | ToolChange is 10.
    /// </summary>
    [Flags]
    public enum SimulationConditions
    {
        None = 0,
        Collision = 1 << 1,
        OperationChange = 1 << 2,
        ToolChange = 1 << 3,
        ToolInspection = 1 << 4,
        XChange = 1 << 5,
        YChange = 1 << 6,
        ZChange = 1 << 7,
        StepMatch = 1 << 8,
        OpNoMatch = 1 << 9,
        ToolNoMatch = 1 << 10,
        XValueMatch = 1 << 11,
        YValueMatch = 1 << 12,
        ZValueMatch = 1 << 13,
        XValueExceeded = 1 << 14,
        YValueExceeded = 1 << 15,
        ZValueExceeded = 1 << 16
    }

    /// <summary>
    /// Members count up from 0, so Backplot is the default value.
    /// </summary>
    public enum SimulationType
    {
        Backplot,
        CollisionChecking,
        Verification,
        Machine
    }

    [Flags]
    public enum SimulationTypes
    {

    }

    public enum SpindleMode
    {

    }

    /// <summary>
    /// FollowVerifyPosition is 0 and so the default selection.
    /// </summary>
    public enum ToolpathSegmentSelection
    {
        FollowVerifyPosition,
        Trace,
        Follow
    }

    public enum UBVSToolType
    {
        WIRE,
        Wire,
        millingtool,
        TYPE_MILLINGTOOL,
        TYPE_DRILLTOOL,
        TYPE_WIRETOOL,
        TYPE_LATHETOOL,
        UBVS_MILL,
        UBVS_BLOCK_DRILL,
        UBVS_WIRE
    }

    public enum Unit
    {

    }

    public enum VerifierJobType
    {
        Unknown
    }

    public enum VerifierSelectionMode
    {

    }

    public enum VerifierStockSpindleAxis
    {

    }

    public enum VerifierStockSpindleMode
    {

    }

    public enum VerifierToolBehavior
    {

    }

    /// <summary>
    /// BY_COLOR is 0 and so the default draw mode.
    /// </summary>
    public enum WorkpieceDrawMode
    {
        BY_COLOR,
        BY_DEVIATION
    }

    public enum WorkpieceRepresentation
    {

    }

    /// <summary>
    /// Members count up from 0, with INVALID_3D_ARC as the default value.
    /// </summary>
    public enum SimStreamExceptionErrorCode
    {
        INVALID_3D_ARC,
        TOOL_DIA_TOOL_SMALL,
        ERROR_ON_MOVE,
        ERROR_CUT_ON_MOVE
    }

    public enum VerificationResult
    {

    }

}
