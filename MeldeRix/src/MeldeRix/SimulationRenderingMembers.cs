/*
 * Helpers shared by the backplot and verification renderings, plus the section plane drawing. Each
 * rendering builds its drawing components once in its constructor and draws them through DrawAll
 * in a fixed order. Stock transforms come from the rotary turn of the simulation's current move.
 * That turn is cached in the rendering's own fields and recomputed only when the position changes.
 * Tool focus comes from the tool matrix of the same move.
 */
using System;
using System.Collections.Generic;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>
    /// What the simulation renderings share: the placement of the current move and the
    /// backplotter of the verification moves.
    /// </summary>
    internal static class SimulationRenderingUtil
    {
        /// <summary>
        /// The move at <paramref name="position"/>; null before the first step.
        /// </summary>
        internal static VerifyMove CurrentMove(DataProvider data, SimulationPosition position)
        {
            // Returns null before the first step (null position), without data, or when
            // OperationIndex is not below the number of verification operations. For example,
            // OperationIndex 3 with 3 operations gives null instead of indexing out of range.
            if (position == null || data == null || data.VerifyOperations.Count <= position.OperationIndex)
            {
                return null;
            }
            return VerifyMoveUtil.GetMove(data.VerifyOperations, position);
        }

        /// <summary>
        /// The rotary turn of the move at <paramref name="position"/>, kept in
        /// <paramref name="cached"/> while the position stays <paramref name="previous"/>.
        /// </summary>
        internal static ManagedTransformationMatrix RotationMatrix(DataProvider data, SimulationPosition position,
            ref ManagedTransformationMatrix cached, ref SimulationPosition previous)
        {
            // The static Equals also handles null on either side. So two null positions count as
            // equal, and the matrix built before the first step is kept until a step is made.
            if (cached == null || !Equals(position, previous))
            {
                VerifyMove move = CurrentMove(data, position);
                // With no move, a freshly built matrix is cached instead of null, so callers
                // always receive a matrix.
                cached = move == null ? new ManagedTransformationMatrix() : move.GetRotationMatrix();
                // The cache and the remembered position are the caller's own fields passed by ref,
                // so each rendering keeps its own cache.
                previous = position;
            }
            return cached;
        }

        /// <summary>
        /// The tool placement of the move at <paramref name="position"/>; null without move data.
        /// </summary>
        internal static ManagedTransformationMatrix ToolMatrix(DataProvider data, SimulationPosition position)
        {
            VerifyMove move = CurrentMove(data, position);
            // Null either when there is no move or when the move carries no MoveData; the focus
            // transforms pass this null on.
            return move == null || !move.MoveData.HasValue ? null : move.GetToolMatrix();
        }

        /// <summary>
        /// A backplotter of the verification moves that draws through the verification toolpath
        /// creators: the tool's for the toolpath, the wire creator's for the upper wire holder.
        /// </summary>
        internal static BackPlotter Backplotter(Rendering mainRender, ToolpathCreatorProvider tpCreatorProvider)
        {
            // One creator object fills the line, point, vector and quick-verify roles, and the
            // wire creator fills the three upper wire holder and wire roles.
            VerifyOperationToolpathCreator creator = tpCreatorProvider.GetVerifyTPCreator();
            VerifyOperationToolpathCreator wireCreator = tpCreatorProvider.GetVerifyWireTPCreator();
            return new BackPlotter(mainRender.dataProvider.VerifyOperations, mainRender.dataProvider.Settings, mainRender.m_paramAdapter,
                mainRender.pickingIdTable, mainRender.broadcaster, Optional.None<ArmOrTurretAxisGroup>())
            {
                LineCreator = creator, PointCreator = creator, VectorCreator = creator, QuickVerifyCreator = creator,
                UpperWireHolderLineCreator = wireCreator, UpperWireHolderPointCreator = wireCreator, WireVectorCreator = wireCreator,
            };
        }

        /// <summary>
        /// Components are drawn in argument order, so the order at the call site is the draw order;
        /// null components are skipped.
        /// </summary>
        internal static void DrawAll(List<RenderableItem> transparentItems, params RenderingComponent[] components)
        {
            foreach (RenderingComponent c in components)
            {
                if (c != null)
                {
                    c.Draw(transparentItems);
                }
            }
        }
    }

    /// <summary>
    /// Draws a backplot simulation: tool, toolpath, wireframes and fixtures.
    /// </summary>
    public partial class BackplotSimulationRendering
    {
        /// <summary>
        /// Has no stock component. SimulationData and SimulationParameters come from the base,
        /// which is built from mainRender's data provider and parameter adapter.
        /// </summary>
        internal BackplotSimulationRendering(CollisionCheckingSimulation simulation, Rendering mainRender, ToolpathCreatorProvider tpCreatorProvider)
            : base(mainRender.dataProvider, mainRender.m_paramAdapter, mainRender)
        {
            m_simulation = simulation;
            m_toolComponent = new ToolRendering(SimulationData, SimulationParameters, mainRender);
            m_fixtureComponent = new StockRelatedObjectRendering(SimulationData, SimulationParameters, mainRender);
            m_wireframeComponent = new WireframeRendering(SimulationData, SimulationParameters, mainRender, false);
            // The backplotter must exist before the toolpath component, which receives it.
            m_backplotter = SimulationRenderingUtil.Backplotter(mainRender, tpCreatorProvider);
            m_toolpathComponent = new ToolpathRendering(SimulationData, SimulationParameters, mainRender, m_backplotter, false);
        }

        internal override void Draw(List<RenderableItem> transparentItems)
        {
            // Fixtures are drawn first and the tool last.
            SimulationRenderingUtil.DrawAll(transparentItems, m_fixtureComponent, m_toolpathComponent, m_wireframeComponent, m_toolComponent);
        }

        public override BoundingBoxFromOpenGL GetVisibleStockBoundingBox(int stockId)
        {
            // Gives null for every stock id, since this rendering draws no stocks.
            return null;
        }

        /// <summary>
        /// The rotary turn of the current move, cached while the position stays.
        /// </summary>
        public override ManagedTransformationMatrix GetStockTransform(string stockId)
        {
            // The stock id is not used: every stock gets the same rotary turn of the current move.
            return SimulationRenderingUtil.RotationMatrix(SimulationData, m_simulation.CurrentPosition,
                ref m_cachedRotationMatrix, ref m_previousSimulationPosition);
        }

        protected override ManagedTransformationMatrix GetToolFocusTransform()
        {
            return SimulationRenderingUtil.ToolMatrix(SimulationData, m_simulation.CurrentPosition);
        }

        protected override ManagedTransformationMatrix GetStockFocusTransform(string stockId)
        {
            // Focusing on a stock uses the same cached turn as its transform.
            return GetStockTransform(stockId);
        }
    }

    /// <summary>
    /// Draws a verification simulation: stocks, tool, toolpath, section planes and fixtures.
    /// </summary>
    public partial class VerificationSimulationRendering
    {
        internal VerificationSimulationRendering(VerificationSimulation simulation, Rendering mainRender, ToolpathCreatorProvider tpCreatorProvider)
            : base(mainRender.dataProvider, mainRender.m_paramAdapter, mainRender)
        {
            m_simulation = simulation;
            // Only this rendering draws stocks; the component reads the simulation's Verifier and
            // the simulation itself.
            m_stockComponent = new StockRendering(SimulationData, SimulationParameters, mainRender, simulation.Verifier, simulation);
            m_toolComponent = new ToolRendering(SimulationData, SimulationParameters, mainRender);
            m_fixtureComponent = new StockRelatedObjectRendering(SimulationData, SimulationParameters, mainRender);
            m_sectionPlaneComponent = new SectionPlaneRendering(SimulationData, simulation, SimulationParameters, mainRender);
            // Passes true where the backplot rendering passes false for the same parameter.
            m_wireframeComponent = new WireframeRendering(SimulationData, SimulationParameters, mainRender, true);
            m_backplotter = SimulationRenderingUtil.Backplotter(mainRender, tpCreatorProvider);
            m_toolpathComponent = new ToolpathRendering(SimulationData, SimulationParameters, mainRender, m_backplotter, false);
            m_stockCompareRendering = new StockCompareStlMeshRendering(SimulationData, SimulationParameters, mainRender, simulation.Verifier);
        }

        internal override void Draw(List<RenderableItem> transparentItems)
        {
            // Stocks are drawn first and section planes last, after the tool and the stock
            // comparison mesh.
            SimulationRenderingUtil.DrawAll(transparentItems, m_stockComponent, m_fixtureComponent, m_toolpathComponent,
                m_wireframeComponent, m_toolComponent, m_stockCompareRendering, m_sectionPlaneComponent);
        }

        public override ManagedTransformationMatrix GetStockTransform(string stockId)
        {
            return SimulationRenderingUtil.RotationMatrix(SimulationData, m_simulation.CurrentPosition,
                ref m_cachedRotationMatrix, ref m_previousSimulationPosition);
        }

        protected override ManagedTransformationMatrix GetToolFocusTransform()
        {
            return SimulationRenderingUtil.ToolMatrix(SimulationData, m_simulation.CurrentPosition);
        }

        protected override ManagedTransformationMatrix GetStockFocusTransform(string stockId)
        {
            return GetStockTransform(stockId);
        }
    }

    /// <summary>
    /// Draws the section planes of the simulation's stocks.
    /// </summary>
    public partial class SectionPlaneRendering
    {
        internal override void Draw(List<RenderableItem> transparentItems)
        {
            foreach (KeyValuePair<int, Pair<PickableSectionPlane, PickableSectionPlane>> planes in m_sectionPlanePickObjects)
            {
                float size;
                // A stock whose plane size is not known yet is skipped.
                if (!m_planeSizes.TryGetValue(planes.Key, out size))
                {
                    continue;
                }
                // Either plane of a pair may be null, and each is drawn on its own.
                if (planes.Value.First != null)
                {
                    DrawSectionPlane(planes.Value.First, size);
                }
                if (planes.Value.Second != null)
                {
                    DrawSectionPlane(planes.Value.Second, size);
                }
            }
        }
    }
}
