/*
 * Lathe tool parts: the shared base shows a part only for lathe tools, takes alpha from the lathe
 * setting and caches the tool matrix per simulation position. The holder and inserter subclasses
 * each add their own visibility switch, colour choice and mesh.
 */
using MeldeRix.Graphics.OpenGL.ImmediateModeRenderer;
using MeldeRix.Graphics.OpenGL.Wrapper;
using MeldeRix.Util;
using System;
using System.Drawing;

namespace MeldeRix
{
    abstract partial class RenderableLatheToolPartMesh : RenderableToolPartMesh
    {
        public override bool ShowToolPart()
        {
            return m_tool.Type == UBVSToolType.TYPE_LATHETOOL;
        }

        protected override float GetAlpha()
        {
            return rendering.m_paramAdapter.GetLatheToolAlpha();
        }


        SimulationPosition m_previousSimulationPosition;
        ManagedTransformationMatrix m_cachedPosition;
        /// <summary>
        /// The matrix is looked up again only when the position differs from the cached one by
        /// Equals. If the move has no MoveData, the previous matrix is kept (null before the first
        /// successful lookup) and the position is still remembered, so that matrix stays until the
        /// position changes.
        /// </summary>
        protected override ManagedTransformationMatrix GetPosition()
        {
            SimulationPosition newSimulationPosition = SimulationPosition;
            if (m_previousSimulationPosition == null || !m_previousSimulationPosition.Equals(newSimulationPosition))
            {
                VerifyMove verificationMove = VerifyMoveUtil.GetMove(dataProvider.VerifyOperations, SimulationPosition);
                if (verificationMove.MoveData.HasValue)
                {
                    m_cachedPosition = verificationMove.GetToolMatrix();
                }
                m_previousSimulationPosition = SimulationPosition;
            }
            return m_cachedPosition;
        }
    }

    partial class RenderableLatheToolHolderMesh : RenderableLatheToolPartMesh
    {
        public override bool ShowToolPart()
        {
            return base.ShowToolPart() && rendering.m_paramAdapter.GetHolderTurningVis();
        }

        protected override Color GetColor()
        {
            // Colours received with the tool take priority over the configured lathe colour when
            // the adapter says to use them.
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                return m_tool.ToolInfo.HolderColor;
            }
            return rendering.m_paramAdapter.GetLatheHolderColor();
        }

        protected override MeshRenderer GetMeshRenderer()
        {
            return rendering.toolMeshContainer.GetHolderMeshVBO(m_tool.aTool);
        }
    }

    partial class RenderableLatheToolInserterMesh : RenderableLatheToolPartMesh
    {
        public override bool ShowToolPart()
        {
            return base.ShowToolPart() && rendering.m_paramAdapter.GetInserterVis();
        }

        protected override Color GetColor()
        {
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                return m_tool.ToolInfo.CuttingPartColor;
            }
            return rendering.m_paramAdapter.GetLatheInserterColor();
        }

        protected override MeshRenderer GetMeshRenderer()
        {
            // The inserter is drawn with the tool's flute mesh.
            return rendering.toolMeshContainer.GetFluteMeshVBO(m_tool.aTool);
        }

        public override void Draw()
        {
            base.Draw();

        }
    }
}
