/*
 * Keeps the verifier's settings in managed fields behind pairs of private Get/Set methods that
 * read and write those fields with no checks. The public members manage the verifier's geometry:
 * the target mesh, the original stock mesh, and collision meshes keyed by a caller-chosen id. Each
 * of the two section planes is stored as one SectionPlaneDefinition, and Read fills in default
 * values while a plane is unset. The auto-refine flag follows only whether a native layout pointer
 * is present. ReleaseNativeResources frees the native verifier and drops the collision meshes, but
 * keeps the target and stock meshes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MeldeRix
{
    /// <summary>
    /// The verifier's state as the engine keeps it: display, tolerance and section plane values
    /// read and written through the properties, the target mesh and the collision meshes.
    /// </summary>
    public partial class WelrivikVerification
    {
        /// <summary>
        /// These fields back the Get/Set pairs below, and they change only through those setters.
        /// </summary>
        private WorkpieceRepresentation m_dataModel;
        private WorkpieceDrawMode m_drawMode;
        private VerifierSelectionMode m_selectionMode;
        private Color m_sharpEdgeColor;
        private VerifierStockSpindleAxis m_stockSpindleAxis;
        private VerifierStockSpindleMode m_stockSpindleMode;
        private VerifierToolBehavior m_toolBehavior;
        private VerifierRenderOptions m_renderOptions;
        private float m_cuttingTolerance;
        private float m_initialStockTolerance;
        private float m_collisionTolerance;
        private float m_holderCollisionTolerance;
        private float m_rapidCollisionTolerance;
        private float m_deviationOffset;

        /// <summary>
        /// Each setter stores its argument as given. No tolerance or color is range-checked, so a
        /// negative tolerance is stored unchanged.
        /// </summary>
        private WorkpieceRepresentation GetDataModel() { return m_dataModel; }
        private void SetDataModel(WorkpieceRepresentation value) { m_dataModel = value; }
        private WorkpieceDrawMode GetDrawMode() { return m_drawMode; }
        private void SetDrawMode(WorkpieceDrawMode value) { m_drawMode = value; }
        private VerifierSelectionMode GetSelectionMode() { return m_selectionMode; }
        private void SetSelectionMode(VerifierSelectionMode value) { m_selectionMode = value; }
        private bool GetToolVisibility() { return toolIsVisible; }
        private void SetToolVisibility(bool value) { toolIsVisible = value; }
        private bool GetTargetVisibility() { return targetIsVisible; }
        private void SetTargetVisibility(bool value) { targetIsVisible = value; }
        private bool GetStockVisibility() { return stockIsVisible; }
        private void SetStockVisibility(bool value) { stockIsVisible = value; }
        private float GetPrecision() { return m_precision; }
        private void SetPrecision(float value) { m_precision = value; }
        private float GetMoveID() { return moveId; }
        private void SetMoveID(float value) { moveId = value; }
        private string GetMoveDescription() { return m_moveDescription; }
        private void SetMoveDescription(string value) { m_moveDescription = value; }
        private bool GetRapidMode() { return isRapidMode; }
        private void SetRapidMode(bool value) { isRapidMode = value; }
        private Color GetMeshColor() { return meshColor; }
        private void SetMeshColor(Color value) { meshColor = value; }
        private Color GetTargetColor() { return targetColor; }
        private void SetTargetColor(Color value) { targetColor = value; }
        private Color GetSharpEdgeColor() { return m_sharpEdgeColor; }
        private void SetSharpEdgeColor(Color value) { m_sharpEdgeColor = value; }
        private int GetMeshQuality() { return meshRenderMode; }
        private void SetMeshQuality(int value) { meshRenderMode = value; }
        private VerifierStockSpindleAxis GetStockSpindleAxis() { return m_stockSpindleAxis; }
        private void SetStockSpindleAxis(VerifierStockSpindleAxis value) { m_stockSpindleAxis = value; }
        private VerifierStockSpindleMode GetStockSpindleMode() { return m_stockSpindleMode; }
        private void SetStockSpindleMode(VerifierStockSpindleMode value) { m_stockSpindleMode = value; }
        private VerifierToolBehavior GetToolBehavior() { return m_toolBehavior; }
        /// <summary>
        /// SetToolBehavior and SetRenderOptions take their argument by ref but only assign it to
        /// the field. Callers must pass a variable, not an expression.
        /// </summary>
        private void SetToolBehavior(ref VerifierToolBehavior value) { m_toolBehavior = value; }
        private VerifierRenderOptions GetRenderOptions() { return m_renderOptions; }
        private void SetRenderOptions(ref VerifierRenderOptions value) { m_renderOptions = value; }
        private float GetCuttingTolerance() { return m_cuttingTolerance; }
        private void SetCuttingTolerance(float value) { m_cuttingTolerance = value; }
        private float GetInitialStockTolerance() { return m_initialStockTolerance; }
        private void SetInitialStockTolerance(float value) { m_initialStockTolerance = value; }
        private float GetCollisionTolerance() { return m_collisionTolerance; }
        private void SetCollisionTolerance(float value) { m_collisionTolerance = value; }
        private float GetHolderCollisionTolerance() { return m_holderCollisionTolerance; }
        private void SetHolderCollisionTolerance(float value) { m_holderCollisionTolerance = value; }
        private float GetRapidCollisionTolerance() { return m_rapidCollisionTolerance; }
        private void SetRapidCollisionTolerance(float value) { m_rapidCollisionTolerance = value; }
        private float GetDeviationOffset() { return m_deviationOffset; }
        private void SetDeviationOffset(float value) { m_deviationOffset = value; }

        /// <summary>
        /// The thresholds are set only through SetGougeThreshold and SetExcessThreshold and are
        /// read through the public properties below.
        /// </summary>
        private float m_gougeThreshold;
        private float m_excessThreshold;
        private Meshf m_originalStockMesh;
        /// <summary>
        /// Holds one mesh per id. The field is readonly, so the dictionary is never replaced, only
        /// cleared.
        /// </summary>
        private readonly Dictionary<int, Meshf> m_collisionMeshes = new Dictionary<int, Meshf>();
        /// <summary>
        /// Both planes stay null until their setter runs, and Read turns null into the default
        /// plane.
        /// </summary>
        private SectionPlaneDefinition m_sectionPlane;
        private SectionPlaneDefinition m_secondarySectionPlane;

        private void SetOperation(int value) { operation = value; }
        private void SetCurrentCutTool(int value) { currentCutTool = value; }
        /// <summary>
        /// Returns the flag that UpdateAutoRefineLayout last set.
        /// </summary>
        private bool IsAutoRefine() { return m_isAutoRefine; }
        private void SetGougeThreshold(float value) { m_gougeThreshold = value; }
        private void SetExcessThreshold(float value) { m_excessThreshold = value; }
        private Meshf GetOriginalStockMesh() { return m_originalStockMesh; }
        /// <summary>
        /// Counts the triangles of the original stock mesh, or 0 when none is set. For example, a
        /// stock mesh with 1200 triangles gives 1200u.
        /// </summary>
        private uint GetTrianglesDrawn() { return m_originalStockMesh == null ? 0u : (uint)m_originalStockMesh.TriangleCount; }

        /// <summary>Deviation below this value is a gouge.</summary>
        public float GougeThreshold { get { return m_gougeThreshold; } }

        /// <summary>Deviation above this value is excess material.</summary>
        public float ExcessThreshold { get { return m_excessThreshold; } }

        /// <summary>Sets the stock the verifier starts from.</summary>
        public void SetOriginalStockMesh(Meshf mesh) { m_originalStockMesh = mesh; }

        /// <summary>
        /// Returns null until SetTarget is called with a mesh, which is the case HasTarget tests
        /// for.
        /// </summary>
        public Meshf GetTarget() { return targetMesh; }

        public bool HasTarget() { return targetMesh != null; }

        /// <summary>Sets the target (design) mesh the stock is compared with.</summary>
        public void SetTarget(Meshf mesh) { targetMesh = mesh; }

        /// <summary>
        /// Uses the indexer, so a repeated id replaces the earlier mesh instead of throwing as
        /// Dictionary.Add would. For example, AddCollisionMesh(3, a) and then AddCollisionMesh(3,
        /// b) keeps only b.
        /// </summary>
        public void AddCollisionMesh(int id, Meshf mesh) { m_collisionMeshes[id] = mesh; }

        /// <summary>
        /// Removing an id that was never added does nothing.
        /// </summary>
        public void RemoveCollisionMesh(int id) { m_collisionMeshes.Remove(id); }

        /// <summary>
        /// Only whether the pointer is null matters: the layout is neither read nor kept.
        /// </summary>
        internal unsafe void UpdateAutoRefineLayout(NativeLayouts.NativeRefineLayout* layout) { m_isAutoRefine = layout != null; }

        /// <summary>
        /// Before any SetSectionPlane call, this yields the defaults from Read.
        /// </summary>
        public void GetSectionPlane(out Vectorf normal, out float shift, out bool enabled, out Color color)
        {
            Read(m_sectionPlane, out normal, out shift, out enabled, out color);
        }

        public void GetSecondarySectionPlane(out Vectorf normal, out float shift, out bool enabled, out Color color)
        {
            Read(m_secondarySectionPlane, out normal, out shift, out enabled, out color);
        }

        /// <summary>
        /// Replaces the whole definition, so changing one value, such as enabling the plane, means
        /// passing all four again.
        /// </summary>
        public void SetSectionPlane(Vectorf normal, float shift, bool enabled, Color color)
        {
            m_sectionPlane = new SectionPlaneDefinition(normal, shift, enabled, color);
        }

        public void SetSecondarySectionPlane(Vectorf normal, float shift, bool enabled, Color color)
        {
            m_secondarySectionPlane = new SectionPlaneDefinition(normal, shift, enabled, color);
        }

        /// <summary>
        /// A null plane reads as normal Vectorf.UnitZ, shift 0, disabled and Color.Empty. Otherwise
        /// the plane's own four values are copied out.
        /// </summary>
        private static void Read(SectionPlaneDefinition plane, out Vectorf normal, out float shift, out bool enabled, out Color color)
        {
            normal = plane == null ? Vectorf.UnitZ : plane.NormalDirection;
            shift = plane == null ? 0f : plane.Shift;
            enabled = plane != null && plane.Enabled;
            color = plane == null ? Color.Empty : plane.Color;
        }

        /// <summary>
        /// Deletes the native verifier once and nulls the pointer, so a second call skips the
        /// delete and only clears the already empty collision meshes.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            if (m_pVerifier != null)
            {
                Module1.delete(m_pVerifier, 16ul);
                m_pVerifier = null;
            }
            m_collisionMeshes.Clear();
        }
    }
}
