/*
 * Lists the display and simulation parameters as argument-free getters, and supplies them from the
 * current simulation settings. Most getters read a field of the rendering or backplot settings
 * through the private R and B shortcuts. Each shortcut fetches m_settings.Instance again on every
 * call, so a new settings instance shows up on the next call without building a new adapter. The
 * stock compare flag, the restricted step index and the deviation offset are kept on the adapter
 * itself as settable properties. The stock colour scheme is fixed.
 */
using System;
using System.Drawing;

namespace MeldeRix
{
    /// <summary>
    /// The display and simulation parameters that can change while a simulation runs.
    /// </summary>
    public interface ISimStreamParameterAdapter
    {
        /// <summary>
        /// Tool, stock, initial stock, workpiece, fixture and toolpath visibility come as a
        /// ComponentVisibility, while holder, arbor, shaft, flute, holder turning and inserter
        /// visibility are plain flags.
        /// </summary>
        ComponentVisibility GetTool();
        bool GetHolderVis();
        bool GetArborVis();
        bool GetShaftVis();
        bool GetFluteVis();
        bool GetHolderTurningVis();
        bool GetInserterVis();
        Color GetMillingHolderColor();
        Color GetMillingArborColor();
        Color GetMillingShaftColor();
        Color GetMillingFluteColor();
        float GetMillingToolAlpha();
        Color GetLatheHolderColor();
        Color GetLatheInserterColor();
        float GetLatheToolAlpha();
        ComponentVisibility GetStockVis();
        Color GetStockColor();
        float GetStockAlpha();
        ComponentVisibility GetInitialStockVis();
        Color GetInitialStockColor();
        float GetInitialStockAlpha();
        ComponentVisibility GetWorkpieceVis();
        Color GetWorkpieceColor();
        float GetWorkpieceAlpha();
        ComponentVisibility GetFixtureVis();
        Color GetFixtureColor();
        float GetFixtureAlpha();
        ComponentVisibility GetToolpathVis();
        Color GetToolVectorColor();
        double GetToolVectorLength();
        float GetLineWidthScale();
        bool GetShowEdges();
        bool GetShowWireframeGeometries();
        bool GetShowStockCompareStl();
        bool ShouldUseReceivedColors();
        ComponentFocus GetautoFocus();
        float GetArcInterpolationTolerance();
        OperationShowMode GetshowOperation();
        ToolpathSegmentSelection GetshowToolpathSegment();
        bool GetshowRapidMoves();
        bool GetshowQuickVerify();
        int GetnumTrace();
        int GetnumFollow();
        int GetRestrictDrawingStepIndex();
        double GetDeviationOffset();
        SimStreamColorScheme GetStockColorScheme();
    }

    /// <summary>
    /// Parameters read from the current simulation settings.
    /// </summary>
    public class SimulationSettingsParameterAdapter : ISimStreamParameterAdapter
    {
        /// <summary>
        /// Never read at construction; only the getters below read it, each going through Instance.
        /// </summary>
        private readonly SimulationSettingsProvider m_settings;

        public SimulationSettingsParameterAdapter(SimulationSettingsProvider settings)
        {
            // No null check is made here, so a null provider fails only at the first getter call,
            // with a NullReferenceException.
            m_settings = settings;
        }

        /// <summary>Comparison of the stock against a reference mesh is shown.</summary>
        public bool ShowStockCompareStl { get; set; }

        /// <summary>Steps before this index are not drawn.</summary>
        public int RestrictDrawingStepIndex { get; set; }

        /// <summary>Offset added to the deviation shown in the stock colours.</summary>
        public double DeviationOffset { get; set; }

        /// <summary>
        /// Re-reads the rendering settings at each use, never caching them.
        /// </summary>
        private SimulationSettings.RenderingSettingsType R { get { return m_settings.Instance.RenderingSettings; } }
        private SimulationSettings.BackplotSettingsType B { get { return m_settings.Instance.BackplotSettings; } }

        public ComponentVisibility GetTool() { return R.Tool; }
        public bool GetHolderVis() { return R.HolderVis; }
        public bool GetArborVis() { return R.ArborVis; }
        public bool GetShaftVis() { return R.ShaftVis; }
        public bool GetFluteVis() { return R.FluteVis; }
        public bool GetHolderTurningVis() { return R.HolderTurningVis; }
        public bool GetInserterVis() { return R.InserterVis; }
        /// <summary>
        /// Every colour getter returns the Value of its setting.
        /// </summary>
        public Color GetMillingHolderColor() { return R.MillingHolderColor.Value; }
        public Color GetMillingArborColor() { return R.MillingArborColor.Value; }
        public Color GetMillingShaftColor() { return R.MillingShaftColor.Value; }
        public Color GetMillingFluteColor() { return R.MillingFluteColor.Value; }
        public float GetMillingToolAlpha() { return R.MillingToolAlpha; }
        public Color GetLatheHolderColor() { return R.LatheHolderColor.Value; }
        public Color GetLatheInserterColor() { return R.LatheInserterColor.Value; }
        public float GetLatheToolAlpha() { return R.LatheToolAlpha; }
        public ComponentVisibility GetStockVis() { return R.StockVis; }
        public Color GetStockColor() { return R.StockColor.Value; }
        public float GetStockAlpha() { return R.StockAlpha; }
        public ComponentVisibility GetInitialStockVis() { return R.InitialStockVis; }
        public Color GetInitialStockColor() { return R.InitialStockColor.Value; }
        public float GetInitialStockAlpha() { return R.InitialStockAlpha; }
        public ComponentVisibility GetWorkpieceVis() { return R.WorkpieceVis; }
        public Color GetWorkpieceColor() { return R.WorkpieceColor.Value; }
        public float GetWorkpieceAlpha() { return R.WorkpieceAlpha; }
        public ComponentVisibility GetFixtureVis() { return R.FixtureVis; }
        public Color GetFixtureColor() { return R.FixtureColor.Value; }
        public float GetFixtureAlpha() { return R.FixtureVisAlpha; }
        public ComponentVisibility GetToolpathVis() { return R.ToolpathVis; }
        public Color GetToolVectorColor() { return R.ToolVectorColor.Value; }
        public double GetToolVectorLength() { return R.ToolVectorLength; }
        /// <summary>
        /// This is the one rendering value that may be unset. Without a value the scale is 1.
        /// </summary>
        public float GetLineWidthScale() { return R.LineWidthScale.HasValue ? R.LineWidthScale.Value : 1f; }
        /// <summary>
        /// Edge display comes from the verify settings, not from the rendering settings like its
        /// neighbours.
        /// </summary>
        public bool GetShowEdges() { return m_settings.Instance.VerifySettings.ShowEdges; }
        public bool GetShowWireframeGeometries() { return R.ShowWireframeGeometries; }
        /// <summary>
        /// This value and the two returned by the getters after the backplot ones come from the
        /// adapter's own properties, which whoever holds it must set. Until set they are false, 0
        /// and 0.0. With an index of 0, no step lies before it.
        /// </summary>
        public bool GetShowStockCompareStl() { return ShowStockCompareStl; }
        public bool ShouldUseReceivedColors() { return R.UseReceivedColors; }
        public ComponentFocus GetautoFocus() { return R.autoFocus; }
        /// <summary>
        /// The tolerance comes from the settings' Tolerances section.
        /// </summary>
        public float GetArcInterpolationTolerance() { return m_settings.Instance.Tolerances.ArcInterpolationTolerance; }
        /// <summary>
        /// From here to GetnumFollow, each getter reads the backplot settings through B.
        /// </summary>
        public OperationShowMode GetshowOperation() { return B.showOperation; }
        public ToolpathSegmentSelection GetshowToolpathSegment() { return B.showToolpathSegment; }
        public bool GetshowRapidMoves() { return B.showRapidMoves; }
        public bool GetshowQuickVerify() { return B.showQuickVerify; }
        public int GetnumTrace() { return B.numTrace; }
        public int GetnumFollow() { return B.numFollow; }
        public int GetRestrictDrawingStepIndex() { return RestrictDrawingStepIndex; }
        public double GetDeviationOffset() { return DeviationOffset; }
        /// <summary>
        /// The settings are ignored here. Each call builds a new scheme that always draws the
        /// workpiece by colour.
        /// </summary>
        public SimStreamColorScheme GetStockColorScheme() { return new SimStreamColorScheme(WorkpieceDrawMode.BY_COLOR); }
    }
}
