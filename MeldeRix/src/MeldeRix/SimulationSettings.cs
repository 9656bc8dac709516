/*
 * Holds every simulation option in one XML-serializable object: a version string, tolerances, stop
 * and auto-bookmark conditions, verification, backplot, rendering and interpolation groups, plus
 * an arbitrary CustomSettings object. Both constructors run SetDefaultValues(false), so a new
 * instance has every group created and every defaulted option set. Calling SetDefaultValues(true)
 * on an existing instance creates only the missing groups and fills only the options that have no
 * value, leaving the others as they are. The ShowEdges property is a pass-through to
 * VerifySettings.ShowEdges, so it needs VerifySettings to be non-null, which both constructors
 * ensure.
 */
using MeldeRix.Util;

using System;
using System.Xml.Serialization;

namespace MeldeRix
{
    //! Public serializable class containing the simulation settings.
    [Serializable, XmlInclude(typeof(ColorGradient))]
    public class SimulationSettings
    {
        //! Create the settings with the provided information and your custom landmarks.
        public SimulationSettings(object customSettings)
        {
            // Defaults run first with skipNonNullValues false, so every group object exists and
            // every defaulted field is overwritten before the caller's object is stored.
            SetDefaultValues(false);
            // SetDefaultValues never reads or writes CustomSettings, so this value survives any
            // later call to it, in either mode.
            CustomSettings = customSettings;
        }

        //! Creates the simulation settings with default values.
        public SimulationSettings() { SetDefaultValues(false); }
        //! If true edges are displayed in the simulation output.
        [XmlIgnore]
        public virtual ImplicitNullable<bool> ShowEdges { get { return VerifySettings.ShowEdges; } set { VerifySettings.ShowEdges = value; } }


        //! Initializes the values of the settings.

        public virtual void SetDefaultValues(bool skipNonNullValues)
        {
            // Version is reset to CurrentVersion in both modes, with no HasValue-style check. A
            // Version read from XML is therefore replaced by this call, so inspect it before
            // calling if the stored value matters.
            Version = CurrentVersion;
            // A group object is created only when the field is null. An existing instance is kept
            // and only its fields are changed, so code holding a reference to this VerifySettings
            // sees the new values. Every group below follows the same null check, which must come
            // before that group's field assignments.
            if (VerifySettings == null)
            {
                VerifySettings = new VerifySettingsType();
            }

            // Each line uses the same rule. With skipNonNullValues false, the condition is always
            // true and the default is written. With true, the default is written only when
            // HasValue is false. Example: TrueThreadCutting already holds true; a call with true
            // keeps true, and a call with false sets it back to false.
            if (!skipNonNullValues || !VerifySettings.TrueThreadCutting.HasValue) { VerifySettings.TrueThreadCutting = false; }
            if (!skipNonNullValues || !VerifySettings.FastRendering.HasValue) { VerifySettings.FastRendering = true; }
            // ReplayCaptureQuality is an int that defaults to 2. This method applies no range
            // check to it, and none to any other field.
            if (!skipNonNullValues || !VerifySettings.ReplayCaptureQuality.HasValue) { VerifySettings.ReplayCaptureQuality = 2; }
            if (!skipNonNullValues || !VerifySettings.ShowEdges.HasValue) { VerifySettings.ShowEdges = false; }
            if (!skipNonNullValues || !VerifySettings.Force5Axis.HasValue) { VerifySettings.Force5Axis = false; }
            if (!skipNonNullValues || !VerifySettings.TurningHolderCut.HasValue) { VerifySettings.TurningHolderCut = true; }
            if (!skipNonNullValues || !VerifySettings.TurningArborCut.HasValue) { VerifySettings.TurningArborCut = true; }
            if (!skipNonNullValues || !VerifySettings.TurningShaftCut.HasValue) { VerifySettings.TurningShaftCut = true; }
            if (!skipNonNullValues || !VerifySettings.TurningFluteCut.HasValue) { VerifySettings.TurningFluteCut = true; }
            if (!skipNonNullValues || !VerifySettings.LatheHolderCut.HasValue) { VerifySettings.LatheHolderCut = true; }
            if (!skipNonNullValues || !VerifySettings.LatheFluteCut.HasValue) { VerifySettings.LatheFluteCut = true; }
            // The cut flags above all default to true. Among the collision-check flags,
            // TurningArborCollCheck and TurningShaftCollCheck default to false and the other four
            // default to true.
            if (!skipNonNullValues || !VerifySettings.TurningHolderCollCheck.HasValue) { VerifySettings.TurningHolderCollCheck = true; }
            if (!skipNonNullValues || !VerifySettings.TurningArborCollCheck.HasValue) { VerifySettings.TurningArborCollCheck = false; }
            if (!skipNonNullValues || !VerifySettings.TurningShaftCollCheck.HasValue) { VerifySettings.TurningShaftCollCheck = false; }
            if (!skipNonNullValues || !VerifySettings.TurningFluteCollCheck.HasValue) { VerifySettings.TurningFluteCollCheck = true; }
            if (!skipNonNullValues || !VerifySettings.LatheHolderCollCheck.HasValue) { VerifySettings.LatheHolderCollCheck = true; }
            if (!skipNonNullValues || !VerifySettings.LatheFluteCollCheck.HasValue) { VerifySettings.LatheFluteCollCheck = true; }
            // PrecisionIndex (5) and PrecisionFactor (1.0) are defaulted independently. In skip
            // mode, a stored index is kept even when the factor is missing, and the other way
            // round.
            if (!skipNonNullValues || !VerifySettings.PrecisionIndex.HasValue) { VerifySettings.PrecisionIndex = 5; }
            if (!skipNonNullValues || !VerifySettings.PrecisionFactor.HasValue) { VerifySettings.PrecisionFactor = 1.0f; }


            // Backplot group, with the same create-if-null rule as the VerifySettings group.
            if (BackplotSettings == null)
            {
                BackplotSettings = new BackplotSettingsType();
            }
            // LineThinkness and PointThinkness keep those spellings because the field names are
            // the XML element names. Renaming them would stop values in existing XML from being
            // read into these fields.
            if (!skipNonNullValues || !BackplotSettings.LineThinkness.HasValue) { BackplotSettings.LineThinkness = 2.5f; }
            if (!skipNonNullValues || !BackplotSettings.PointThinkness.HasValue) { BackplotSettings.PointThinkness = 3.5f; }
            if (!skipNonNullValues || !BackplotSettings.showOperation.HasValue) { BackplotSettings.showOperation = OperationShowMode.AllOperations; }
            if (!skipNonNullValues || !BackplotSettings.showToolpathSegment.HasValue) { BackplotSettings.showToolpathSegment = ToolpathSegmentSelection.Follow; }
            if (!skipNonNullValues || !BackplotSettings.showToolVectors.HasValue) { BackplotSettings.showToolVectors = false; }
            if (!skipNonNullValues || !BackplotSettings.showPoints.HasValue) { BackplotSettings.showPoints = false; }
            if (!skipNonNullValues || !BackplotSettings.showRapidMoves.HasValue) { BackplotSettings.showRapidMoves = true; }
            if (!skipNonNullValues || !BackplotSettings.showQuickVerify.HasValue) { BackplotSettings.showQuickVerify = false; }
            if (!skipNonNullValues || !BackplotSettings.advancedToolpathDisplay.HasValue) { BackplotSettings.advancedToolpathDisplay = false; }
            if (!skipNonNullValues || !BackplotSettings.showCompleteFollow.HasValue) { BackplotSettings.showCompleteFollow = true; }
            if (!skipNonNullValues || !BackplotSettings.showCompleteTrace.HasValue) { BackplotSettings.showCompleteTrace = true; }
            // numTrace and numFollow both default to 10. They are independent of the
            // showCompleteTrace and showCompleteFollow flags, which default to true.
            if (!skipNonNullValues || !BackplotSettings.numTrace.HasValue) { BackplotSettings.numTrace = 10; }
            if (!skipNonNullValues || !BackplotSettings.numFollow.HasValue) { BackplotSettings.numFollow = 10; }

            // Rendering group. It holds most of the defaults, and some of its fields are excluded
            // from XML (see their declarations).
            if (RenderingSettings == null)
            {
                RenderingSettings = new RenderingSettingsType();
            }
            if (!skipNonNullValues || !RenderingSettings.ShowWireframeGeometries.HasValue) { RenderingSettings.ShowWireframeGeometries = true; }
            if (!skipNonNullValues || !RenderingSettings.ShowGnomon.HasValue) { RenderingSettings.ShowGnomon = true; }
            if (!skipNonNullValues || !RenderingSettings.ShowCoordinateSystem.HasValue) { RenderingSettings.ShowCoordinateSystem = true; }
            if (!skipNonNullValues || !RenderingSettings.autoFocus.HasValue) { RenderingSettings.autoFocus = ComponentFocus.CF_NONE; }
            if (!skipNonNullValues || !RenderingSettings.Tool.HasValue) { RenderingSettings.Tool = ComponentVisibility.CV_SHOW; }
            if (!skipNonNullValues || !RenderingSettings.HolderVis.HasValue) { RenderingSettings.HolderVis = true; }
            if (!skipNonNullValues || !RenderingSettings.MillingHolderColor.HasValue) { RenderingSettings.MillingHolderColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#336699")); }
            if (!skipNonNullValues || !RenderingSettings.ArborVis.HasValue) { RenderingSettings.ArborVis = true; }
            if (!skipNonNullValues || !RenderingSettings.MillingArborColor.HasValue) { RenderingSettings.MillingArborColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#666666")); }
            if (!skipNonNullValues || !RenderingSettings.ShaftVis.HasValue) { RenderingSettings.ShaftVis = true; }
            if (!skipNonNullValues || !RenderingSettings.MillingShaftColor.HasValue) { RenderingSettings.MillingShaftColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#999999")); }
            if (!skipNonNullValues || !RenderingSettings.FluteVis.HasValue) { RenderingSettings.FluteVis = true; }
            if (!skipNonNullValues || !RenderingSettings.MillingFluteColor.HasValue) { RenderingSettings.MillingFluteColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#DDBB00")); }
            if (!skipNonNullValues || !RenderingSettings.HolderTurningVis.HasValue) { RenderingSettings.HolderTurningVis = true; }
            if (!skipNonNullValues || !RenderingSettings.LatheHolderColor.HasValue) { RenderingSettings.LatheHolderColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#336699")); }
            if (!skipNonNullValues || !RenderingSettings.InserterVis.HasValue) { RenderingSettings.InserterVis = true; }
            if (!skipNonNullValues || !RenderingSettings.LatheInserterColor.HasValue) { RenderingSettings.LatheInserterColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#DDBB00")); }
            if (!skipNonNullValues || !RenderingSettings.StockVis.HasValue) { RenderingSettings.StockVis = ComponentVisibility.CV_SHOW; }
            if (!skipNonNullValues || !RenderingSettings.StockColor.HasValue) { RenderingSettings.StockColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#F66D6D")); }
            if (!skipNonNullValues || !RenderingSettings.InitialStockVis.HasValue) { RenderingSettings.InitialStockVis = ComponentVisibility.CV_HIDE; }
            if (!skipNonNullValues || !RenderingSettings.InitialStockColor.HasValue) { RenderingSettings.InitialStockColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("Goldenrod")); }
            if (!skipNonNullValues || !RenderingSettings.WorkpieceVis.HasValue) { RenderingSettings.WorkpieceVis = ComponentVisibility.CV_HIDE; }
            if (!skipNonNullValues || !RenderingSettings.WorkpieceColor.HasValue) { RenderingSettings.WorkpieceColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#BFBFBF")); }
            if (!skipNonNullValues || !RenderingSettings.SectionPlaneColor.HasValue) { RenderingSettings.SectionPlaneColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#FF0000")); }
            if (!skipNonNullValues || !RenderingSettings.CollisionColor.HasValue) { RenderingSettings.CollisionColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#FF0000")); }
            // The workpiece, stock, lathe-tool, milling-tool, fixture and machine alpha fields all
            // default to 0.5, set one by one below.
            if (!skipNonNullValues || !RenderingSettings.WorkpieceAlpha.HasValue) { RenderingSettings.WorkpieceAlpha = 0.5f; }
            if (!skipNonNullValues || !RenderingSettings.InitialStockAlpha.HasValue) { RenderingSettings.InitialStockAlpha = 0.5f; }
            if (!skipNonNullValues || !RenderingSettings.StockAlpha.HasValue) { RenderingSettings.StockAlpha = 0.5f; }
            if (!skipNonNullValues || !RenderingSettings.LatheToolAlpha.HasValue) { RenderingSettings.LatheToolAlpha = 0.5f; }
            if (!skipNonNullValues || !RenderingSettings.MillingToolAlpha.HasValue) { RenderingSettings.MillingToolAlpha = 0.5f; }
            if (!skipNonNullValues || !RenderingSettings.FixtureVis.HasValue) { RenderingSettings.FixtureVis = ComponentVisibility.CV_SHOW; }
            if (!skipNonNullValues || !RenderingSettings.FixtureVisAlpha.HasValue) { RenderingSettings.FixtureVisAlpha = 0.5f; }
            if (!skipNonNullValues || !RenderingSettings.FixtureColor.HasValue) { RenderingSettings.FixtureColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#808080")); }
            if (!skipNonNullValues || !RenderingSettings.MachineHousingVis.HasValue) { RenderingSettings.MachineHousingVis = ComponentVisibility.CV_SHOW; }
            if (!skipNonNullValues || !RenderingSettings.MachineVis.HasValue) { RenderingSettings.MachineVis = ComponentVisibility.CV_SHOW; }
            if (!skipNonNullValues || !RenderingSettings.MachineVisAlpha.HasValue) { RenderingSettings.MachineVisAlpha = 0.5f; }
            // ToolpathVis defaults to CV_HIDE, while the move colors below are still set. The
            // colors are defaulted whether or not the toolpath is shown.
            if (!skipNonNullValues || !RenderingSettings.ToolpathVis.HasValue) { RenderingSettings.ToolpathVis = ComponentVisibility.CV_HIDE; }
            if (!skipNonNullValues || !RenderingSettings.RapidMoveColor.HasValue) { RenderingSettings.RapidMoveColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("Yellow")); }
            if (!skipNonNullValues || !RenderingSettings.LinearFeedMoveColor.HasValue) { RenderingSettings.LinearFeedMoveColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#0080FF")); }
            if (!skipNonNullValues || !RenderingSettings.ClockwiseArcMoveColor.HasValue) { RenderingSettings.ClockwiseArcMoveColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#0080FF")); }
            if (!skipNonNullValues || !RenderingSettings.CounterClockwiseArcMoveColor.HasValue) { RenderingSettings.CounterClockwiseArcMoveColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("#0080FF")); }
            if (!skipNonNullValues || !RenderingSettings.backplotlineWidth.HasValue) { RenderingSettings.backplotlineWidth = 1.0F; }
            if (!skipNonNullValues || !RenderingSettings.ToolVectorColor.HasValue) { RenderingSettings.ToolVectorColor = new DrawingColorWrapper(System.Drawing.ColorTranslator.FromHtml("Orange")); }
            // The float literal is cast because ToolVectorLength is declared as
            // ImplicitNullable<double>. The stored value is 1.0.
            if (!skipNonNullValues || !RenderingSettings.ToolVectorLength.HasValue) { RenderingSettings.ToolVectorLength = (double)1.0F; }
            if (!skipNonNullValues || !RenderingSettings.toolVectorLineWidth.HasValue) { RenderingSettings.toolVectorLineWidth = 1.0F; }
            // LineWidthScale and the four viewport margins are marked XmlIgnore. Their values
            // therefore come only from this method or from code that sets them at run time, never
            // from loaded XML. The margins default to 0 pixels.
            if (!skipNonNullValues || !RenderingSettings.LineWidthScale.HasValue) { RenderingSettings.LineWidthScale = 1f; }
            if (!skipNonNullValues || !RenderingSettings.ViewportTopMarginForLabels.HasValue) { RenderingSettings.ViewportTopMarginForLabels = 0;  /* in pixels*/ }
            if (!skipNonNullValues || !RenderingSettings.ViewportBottomMarginForLabels.HasValue) { RenderingSettings.ViewportBottomMarginForLabels = 0;/* in pixels*/ }
            if (!skipNonNullValues || !RenderingSettings.ViewportRightMarginForLabels.HasValue) { RenderingSettings.ViewportRightMarginForLabels = 0;  /* in pixels*/ }
            if (!skipNonNullValues || !RenderingSettings.ViewportLeftMarginForLabels.HasValue) { RenderingSettings.ViewportLeftMarginForLabels = 0; /* in pixels*/ }
            // UseReceivedColors defaults to true. It is the last rendering field given a default.
            if (!skipNonNullValues || !RenderingSettings.UseReceivedColors.HasValue) { RenderingSettings.UseReceivedColors = true; }


            // Interpolation group, with the same create-if-null rule.
            if (InterpolationSettings == null)
            {
                InterpolationSettings = new InterpolationSettingsType();
            }
            if (!skipNonNullValues || !InterpolationSettings.Type.HasValue) { InterpolationSettings.Type = InterpolationType.Endpoints; }
            // MaxSegmentLength defaults to 0.04 and is set separately from Type. In skip mode, one
            // can be filled while the other keeps its stored value.
            if (!skipNonNullValues || !InterpolationSettings.MaxSegmentLength.HasValue) { InterpolationSettings.MaxSegmentLength = 0.04f; }

            // StopConditions and AutoBookmarkConditions share SimulationConditionsType but are
            // separate instances, each created here only if its field is null.
            if (StopConditions == null)
            {
                StopConditions = new SimulationConditionsType();
            }
            // Enabled and every trigger flag default to false, so a default instance defines no
            // stop condition at all.
            if (!skipNonNullValues || !StopConditions.Enabled.HasValue) { StopConditions.Enabled = false; }
            if (!skipNonNullValues || !StopConditions.OperationChange.HasValue) { StopConditions.OperationChange = false; }
            if (!skipNonNullValues || !StopConditions.ToolChange.HasValue) { StopConditions.ToolChange = false; }
            if (!skipNonNullValues || !StopConditions.Collision.HasValue) { StopConditions.Collision = false; }
            if (!skipNonNullValues || !StopConditions.ToolInspection.HasValue) { StopConditions.ToolInspection = false; }
            if (!skipNonNullValues || !StopConditions.CheckOpNoValue.HasValue) { StopConditions.CheckOpNoValue = false; }
            if (!skipNonNullValues || !StopConditions.CheckToolNoValue.HasValue) { StopConditions.CheckToolNoValue = false; }
            if (!skipNonNullValues || !StopConditions.CheckChangeXValue.HasValue) { StopConditions.CheckChangeXValue = false; }
            if (!skipNonNullValues || !StopConditions.CheckChangeYValue.HasValue) { StopConditions.CheckChangeYValue = false; }
            if (!skipNonNullValues || !StopConditions.CheckChangeZValue.HasValue) { StopConditions.CheckChangeZValue = false; }
            if (!skipNonNullValues || !StopConditions.CheckChangeXDelta.HasValue) { StopConditions.CheckChangeXDelta = false; }
            if (!skipNonNullValues || !StopConditions.CheckChangeYDelta.HasValue) { StopConditions.CheckChangeYDelta = false; }
            if (!skipNonNullValues || !StopConditions.CheckChangeZDelta.HasValue) { StopConditions.CheckChangeZDelta = false; }
            if (!skipNonNullValues || !StopConditions.ChangeStep.HasValue) { StopConditions.ChangeStep = false; }
            if (!skipNonNullValues || !StopConditions.ChangeXValue.HasValue) { StopConditions.ChangeXValue = 0.0F; }
            if (!skipNonNullValues || !StopConditions.ChangeYValue.HasValue) { StopConditions.ChangeYValue = 0.0F; }
            if (!skipNonNullValues || !StopConditions.ChangeZValue.HasValue) { StopConditions.ChangeZValue = 0.0F; }
            // ChangeStepOneBasedValue defaults to 1, while ToolNoValue and the X, Y and Z values
            // default to 0.
            if (!skipNonNullValues || !StopConditions.ChangeStepOneBasedValue.HasValue) { StopConditions.ChangeStepOneBasedValue = 1; }
            if (!skipNonNullValues || !StopConditions.ToolNoValue.HasValue) { StopConditions.ToolNoValue = 0; }
            if (!skipNonNullValues || !StopConditions.XValueExactMatchOnly.HasValue) { StopConditions.XValueExactMatchOnly = true; }
            if (!skipNonNullValues || !StopConditions.YValueExactMatchOnly.HasValue) { StopConditions.YValueExactMatchOnly = true; }
            if (!skipNonNullValues || !StopConditions.ZValueExactMatchOnly.HasValue) { StopConditions.ZValueExactMatchOnly = true; }
            // OpNoValue is a plain string, so "has no value" means null here instead of HasValue
            // being false. In skip mode, any non-null string is kept. The default is the text "0",
            // not a number.
            if (!skipNonNullValues || StopConditions.OpNoValue == null) { StopConditions.OpNoValue = "0"; }


            // Same defaults as StopConditions, written out again line by line. Changing a default
            // in one block does not change the other.
            if (AutoBookmarkConditions == null)
            {
                AutoBookmarkConditions = new SimulationConditionsType();
            }
            if (!skipNonNullValues || !AutoBookmarkConditions.Enabled.HasValue) { AutoBookmarkConditions.Enabled = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.OperationChange.HasValue) { AutoBookmarkConditions.OperationChange = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ToolChange.HasValue) { AutoBookmarkConditions.ToolChange = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.Collision.HasValue) { AutoBookmarkConditions.Collision = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ToolInspection.HasValue) { AutoBookmarkConditions.ToolInspection = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.CheckOpNoValue.HasValue) { AutoBookmarkConditions.CheckOpNoValue = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.CheckToolNoValue.HasValue) { AutoBookmarkConditions.CheckToolNoValue = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.CheckChangeXValue.HasValue) { AutoBookmarkConditions.CheckChangeXValue = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.CheckChangeYValue.HasValue) { AutoBookmarkConditions.CheckChangeYValue = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.CheckChangeZValue.HasValue) { AutoBookmarkConditions.CheckChangeZValue = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.CheckChangeXDelta.HasValue) { AutoBookmarkConditions.CheckChangeXDelta = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.CheckChangeYDelta.HasValue) { AutoBookmarkConditions.CheckChangeYDelta = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.CheckChangeZDelta.HasValue) { AutoBookmarkConditions.CheckChangeZDelta = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ChangeStep.HasValue) { AutoBookmarkConditions.ChangeStep = false; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ChangeXValue.HasValue) { AutoBookmarkConditions.ChangeXValue = 0.0F; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ChangeYValue.HasValue) { AutoBookmarkConditions.ChangeYValue = 0.0F; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ChangeZValue.HasValue) { AutoBookmarkConditions.ChangeZValue = 0.0F; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ChangeStepOneBasedValue.HasValue) { AutoBookmarkConditions.ChangeStepOneBasedValue = 1; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ToolNoValue.HasValue) { AutoBookmarkConditions.ToolNoValue = 0; }
            if (!skipNonNullValues || !AutoBookmarkConditions.XValueExactMatchOnly.HasValue) { AutoBookmarkConditions.XValueExactMatchOnly = true; }
            if (!skipNonNullValues || !AutoBookmarkConditions.YValueExactMatchOnly.HasValue) { AutoBookmarkConditions.YValueExactMatchOnly = true; }
            if (!skipNonNullValues || !AutoBookmarkConditions.ZValueExactMatchOnly.HasValue) { AutoBookmarkConditions.ZValueExactMatchOnly = true; }
            if (!skipNonNullValues || AutoBookmarkConditions.OpNoValue == null) { AutoBookmarkConditions.OpNoValue = "0"; }

            // Tolerances group. Only its three ImplicitNullable fields get defaults; the plain
            // float fields are left alone.
            if (Tolerances == null)
            {
                Tolerances = new TolerancesSet();
            }


            // CollisionTolerance defaults to 0.006.
            if (!skipNonNullValues || !Tolerances.CollisionTolerance.HasValue) { Tolerances.CollisionTolerance = 0.006f; }
            if (!skipNonNullValues || !Tolerances.CuttingTolerance.HasValue) { Tolerances.CuttingTolerance = Tolerances.CollisionTolerance; }
            // HolderCollisionTolerance defaults to 0, independent of the other two tolerances.
            if (!skipNonNullValues || !Tolerances.HolderCollisionTolerance.HasValue) { Tolerances.HolderCollisionTolerance = 0.0f; }
        }

        //! Backwards-compatable semantic versions used for Load/Save.
        public static readonly string FirstVersion = "v1.0";
        /// <summary>
        /// Static initializers run in textual order, so FirstVersion is assigned before this line
        /// copies it. Placing this declaration above FirstVersion would leave CurrentVersion null.
        /// </summary>
        public static readonly string CurrentVersion = FirstVersion;

        /// <summary>
        /// Written by XmlSerializer as a "Version" attribute on the root element instead of a child
        /// element. SetDefaultValues overwrites it in both modes.
        /// </summary>
        [XmlAttribute("Version")]
        public string Version;
        /// <summary>
        /// The group fields are public so that XmlSerializer writes each one as a child element. A
        /// null group is omitted from the output, and SetDefaultValues(true) recreates it.
        /// </summary>
        public TolerancesSet Tolerances;
        /// <summary>
        /// Both condition fields share one type, so any change to SimulationConditionsType affects
        /// stop and auto-bookmark settings alike.
        /// </summary>
        public SimulationConditionsType StopConditions;
        public SimulationConditionsType AutoBookmarkConditions;

        /// <summary>
        /// Also read and written through the ShowEdges property. Setting this field to null makes
        /// that property throw NullReferenceException until SetDefaultValues recreates the group.
        /// </summary>
        public VerifySettingsType VerifySettings;
        public BackplotSettingsType BackplotSettings;
        public RenderingSettingsType RenderingSettings;

        public InterpolationSettingsType InterpolationSettings;

        /// <summary>
        /// Declared as object, so XmlSerializer can write it only if the runtime type is known to
        /// the serializer. The XmlInclude on the class registers ColorGradient for this purpose.
        /// Other types need to be made known some other way, for example as extra types passed to
        /// the XmlSerializer constructor.
        /// </summary>
        public object CustomSettings;

        //! Details: Group specific verification settings.
        [Serializable]
        public class VerifySettingsType
        {

            /// <summary>
            /// Every serialized option is an ImplicitNullable, so HasValue can tell an unset option
            /// apart from one explicitly set to false or 0. Skip mode in SetDefaultValues relies on
            /// this difference.
            /// </summary>
            public ImplicitNullable<bool> TrueThreadCutting;
            public ImplicitNullable<bool> ShowEdges;
            public ImplicitNullable<bool> FastRendering;
            public ImplicitNullable<int> ReplayCaptureQuality;
            public ImplicitNullable<bool> Force5Axis;
            /// <summary>
            /// DataModel and AllowAutoAdjustPrecision are excluded from XML and get no default in
            /// SetDefaultValues. AllowAutoAdjustPrecision is a plain bool, so it starts false on a
            /// new instance, and neither field is restored from loaded XML.
            /// </summary>
            [XmlIgnore]
            public WorkpieceRepresentation DataModel;
            [XmlIgnore]
            public bool AllowAutoAdjustPrecision;

            public ImplicitNullable<int> PrecisionIndex;

            public ImplicitNullable<bool> TurningHolderCut;
            public ImplicitNullable<bool> TurningArborCut;
            public ImplicitNullable<bool> TurningShaftCut;
            public ImplicitNullable<bool> TurningFluteCut;
            public ImplicitNullable<bool> LatheHolderCut;
            public ImplicitNullable<bool> LatheFluteCut;
            public ImplicitNullable<bool> TurningHolderCollCheck;
            public ImplicitNullable<bool> TurningArborCollCheck;
            public ImplicitNullable<bool> TurningShaftCollCheck;
            public ImplicitNullable<bool> TurningFluteCollCheck;
            public ImplicitNullable<bool> LatheHolderCollCheck;
            public ImplicitNullable<bool> LatheFluteCollCheck;
            //To act upon the Precision Value if there is a change in the value of the factor
            public ImplicitNullable<float> PrecisionFactor;

        }
        //! Details: Backplot specific simulation settings.
        [Serializable]
        public class BackplotSettingsType
        {

            /// <summary>
            /// Field names double as XML element names, including the lower-case and misspelled
            /// ones. Renaming any of them changes the XML format.
            /// </summary>
            public ImplicitNullable<float> LineThinkness;
            public ImplicitNullable<float> PointThinkness;
            public ImplicitNullable<OperationShowMode> showOperation;
            public ImplicitNullable<ToolpathSegmentSelection> showToolpathSegment;
            public ImplicitNullable<bool> showToolVectors;
            public ImplicitNullable<bool> showPoints;
            public ImplicitNullable<bool> showRapidMoves;
            public ImplicitNullable<bool> showQuickVerify;
            public ImplicitNullable<bool> advancedToolpathDisplay;
            public ImplicitNullable<bool> showCompleteFollow;
            public ImplicitNullable<bool> showCompleteTrace;
            public ImplicitNullable<int> numTrace;
            public ImplicitNullable<int> numFollow;
        }
        //! Details: RenderingSettingsType specific visual simulation settings.
        [Serializable]
        public class RenderingSettingsType
        {

            /// <summary>
            /// The serialized fields all get a default in SetDefaultValues except ToolvectorVis.
            /// Fields marked XmlIgnore further down are kept only at run time.
            /// </summary>
            public ImplicitNullable<ComponentVisibility> Tool;
            public ImplicitNullable<bool> HolderVis;
            public ImplicitNullable<DrawingColorWrapper> MillingHolderColor;
            public ImplicitNullable<bool> ArborVis;
            public ImplicitNullable<DrawingColorWrapper> MillingArborColor;
            public ImplicitNullable<bool> ShaftVis;
            public ImplicitNullable<DrawingColorWrapper> MillingShaftColor;
            public ImplicitNullable<bool> FluteVis;
            public ImplicitNullable<DrawingColorWrapper> MillingFluteColor;
            public ImplicitNullable<float> MillingToolAlpha;
            public ImplicitNullable<bool> HolderTurningVis;
            public ImplicitNullable<DrawingColorWrapper> LatheHolderColor;
            public ImplicitNullable<bool> InserterVis;
            public ImplicitNullable<DrawingColorWrapper> LatheInserterColor;
            public ImplicitNullable<float> LatheToolAlpha;
            public ImplicitNullable<ComponentVisibility> StockVis;
            public ImplicitNullable<DrawingColorWrapper> StockColor;
            public ImplicitNullable<float> StockAlpha;
            public ImplicitNullable<ComponentVisibility> InitialStockVis;
            public ImplicitNullable<DrawingColorWrapper> InitialStockColor;
            public ImplicitNullable<float> InitialStockAlpha;
            public ImplicitNullable<ComponentVisibility> WorkpieceVis;
            public ImplicitNullable<DrawingColorWrapper> WorkpieceColor;
            public ImplicitNullable<float> WorkpieceAlpha;
            public ImplicitNullable<DrawingColorWrapper> SectionPlaneColor;
            public ImplicitNullable<DrawingColorWrapper> CollisionColor;
            public ImplicitNullable<ComponentVisibility> ToolpathVis;
            public ImplicitNullable<DrawingColorWrapper> RapidMoveColor;
            public ImplicitNullable<DrawingColorWrapper> LinearFeedMoveColor;
            public ImplicitNullable<DrawingColorWrapper> ClockwiseArcMoveColor;
            public ImplicitNullable<DrawingColorWrapper> CounterClockwiseArcMoveColor;
            public ImplicitNullable<float> backplotlineWidth;
            public ImplicitNullable<ComponentVisibility> FixtureVis;
            public ImplicitNullable<float> FixtureVisAlpha;
            public ImplicitNullable<DrawingColorWrapper> FixtureColor;
            public ImplicitNullable<ComponentVisibility> MachineHousingVis;
            public ImplicitNullable<ComponentVisibility> MachineVis;
            public ImplicitNullable<float> MachineVisAlpha;
            /// <summary>
            /// SetDefaultValues assigns nothing to this field, so its value comes only from loaded
            /// XML or from code that sets it directly.
            /// </summary>
            public ImplicitNullable<ComponentVisibility> ToolvectorVis;
            public ImplicitNullable<DrawingColorWrapper> ToolVectorColor;
            public ImplicitNullable<double> ToolVectorLength;
            public ImplicitNullable<float> toolVectorLineWidth;
            public ImplicitNullable<bool> ShowWireframeGeometries;
            public ImplicitNullable<bool> ShowGnomon;
            public ImplicitNullable<bool> ShowCoordinateSystem;
            public ImplicitNullable<ComponentFocus> autoFocus;
            public ImplicitNullable<bool> UseReceivedColors;

            /// <summary>
            /// Excluded from XML and given no default in SetDefaultValues, so it stays null on a
            /// new instance until code assigns it. The XmlInclude on the class does not make this
            /// field serializable.
            /// </summary>
            [XmlIgnore]
            public ColorGradient background;
            [XmlIgnore]
            public ImplicitNullable<float> LineWidthScale;

            [XmlIgnore]
            public ImplicitNullable<int> ViewportTopMarginForLabels;  /* in pixels*/

            [XmlIgnore]
            public ImplicitNullable<int> ViewportRightMarginForLabels;  /* in pixels*/

            [XmlIgnore]
            public ImplicitNullable<int> ViewportBottomMarginForLabels;/* in pixels*/

            [XmlIgnore]
            public ImplicitNullable<int> ViewportLeftMarginForLabels; /* in pixels*/
        }
        //! Details: Interpolation specific simulation settings.
        [Serializable]
        public class InterpolationSettingsType
        {
            /// <summary>
            /// Type defaults to InterpolationType.Endpoints and MaxSegmentLength defaults to 0.04
            /// in SetDefaultValues.
            /// </summary>
            public ImplicitNullable<InterpolationType> Type;
            public ImplicitNullable<float> MaxSegmentLength;
        }

        //! Stop/AutoBookmark Settings
        //! Details: Stop/AutoBookmark specific simulation settings.
        [Serializable]
        public class SimulationConditionsType
        {

            /// <summary>
            /// Master switch for the whole condition set. It defaults to false, as do all the
            /// trigger flags that follow.
            /// </summary>
            public ImplicitNullable<bool> Enabled;

            // Step Types
            public ImplicitNullable<bool> OperationChange;
            /// <summary>
            /// The Check* flags each pair with a value field further down (CheckOpNoValue with
            /// OpNoValue, CheckToolNoValue with ToolNoValue, CheckChangeXValue with ChangeXValue,
            /// and so on). The flags and values are defaulted separately.
            /// </summary>
            public ImplicitNullable<bool> ToolChange;
            public ImplicitNullable<bool> Collision;
            public ImplicitNullable<bool> ToolInspection;
            public ImplicitNullable<bool> CheckChangeXValue;
            public ImplicitNullable<bool> CheckChangeYValue;
            public ImplicitNullable<bool> CheckChangeZValue;
            public ImplicitNullable<bool> ChangeStep;
            public ImplicitNullable<bool> CheckOpNoValue;
            public ImplicitNullable<bool> CheckToolNoValue;

            /// <summary>
            /// Declared as string instead of an ImplicitNullable, so SetDefaultValues tests it
            /// against null. Its default is "0".
            /// </summary>
            public string OpNoValue;
            public ImplicitNullable<int> ToolNoValue;
            /// <summary>
            /// The X, Y and Z change values are doubles that default to 0. The matching
            /// ExactMatchOnly flags below default to true.
            /// </summary>
            public ImplicitNullable<double> ChangeXValue;
            public ImplicitNullable<double> ChangeYValue;
            public ImplicitNullable<double> ChangeZValue;
            public ImplicitNullable<bool> CheckChangeXDelta;
            public ImplicitNullable<bool> CheckChangeYDelta;
            public ImplicitNullable<bool> CheckChangeZDelta;
            public ImplicitNullable<bool> XValueExactMatchOnly;
            public ImplicitNullable<bool> YValueExactMatchOnly;
            public ImplicitNullable<bool> ZValueExactMatchOnly;
            /// <summary>
            /// Defaults to 1, unlike the other numeric values in this class, which default to 0.
            /// </summary>
            public ImplicitNullable<int> ChangeStepOneBasedValue;
        }

        //! Details : Tolerances specific simulation settings.
        [Serializable]
        public class TolerancesSet
        {

            /// <summary>
            /// The three serialized tolerances are ImplicitNullable so that skip mode can fill each
            /// one independently. CuttingTolerance takes its default from CollisionTolerance (see
            /// SetDefaultValues).
            /// </summary>
            public ImplicitNullable<float> CollisionTolerance;
            public ImplicitNullable<float> CuttingTolerance;
            /// <summary>
            /// Defaults to 0, unlike the other two serialized tolerances, which default to 0.006.
            /// </summary>
            public ImplicitNullable<float> HolderCollisionTolerance;

            // non-serialized tolerances
            [XmlIgnore]
            public float CollisionCheckerToolProfileTolerance;
            /// <summary>
            /// These are plain floats with no HasValue, excluded from XML and not touched by
            /// SetDefaultValues. They are 0 on a new instance and keep whatever value run-time code
            /// sets, including after a load.
            /// </summary>
            [XmlIgnore]
            public float CollisionCheckerHolderToolProfileTolerance;
            [XmlIgnore]
            public float ToolMeshProfileTolerance;
            [XmlIgnore]
            public float InitialStockTolerance;
            [XmlIgnore]
            public float LatheCutOffTolerance;
            /// <summary>
            /// Same rules as the other non-serialized tolerances above. This class gives it no
            /// default and never reads it.
            /// </summary>
            [XmlIgnore]
            public float ArcInterpolationTolerance;
        }
    }
}
