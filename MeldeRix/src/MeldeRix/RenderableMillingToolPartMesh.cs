/*
 * Milling tool parts: the shared base limits every part to milling tools, uses the milling alpha
 * and caches the tool matrix per simulation position. The holder, arbor, shaft and flute
 * subclasses each add a visibility switch, pick a colour and supply the matching mesh from
 * rendering.toolMeshContainer for m_tool.aTool.
 */
using MeldeRix.Graphics.OpenGL.ImmediateModeRenderer;
using MeldeRix.Graphics.OpenGL.Wrapper;
using MeldeRix.Util;
using System;
using System.Drawing;

namespace MeldeRix
{
    abstract partial class RenderableMillingToolPartMesh : RenderableToolPartMesh
    {
        public override bool ShowToolPart()
        {
            return m_tool.Type == UBVSToolType.TYPE_MILLINGTOOL;
        }

        protected override float GetAlpha()
        {
            return rendering.m_paramAdapter.GetMillingToolAlpha();
        }

        SimulationPosition m_previousSimulationPosition;
        ManagedTransformationMatrix m_cachedPosition;
        /// <summary>
        /// Same caching as the lathe parts: a new VerifyMove lookup happens only when the position
        /// changes under Equals. A move without MoveData leaves the old matrix, or null, in place
        /// until the next change.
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

    class RenderableMillingToolHolderMesh : RenderableMillingToolPartMesh
    {
        /// <summary>
        /// Forwards all three arguments unchanged to the base constructor.
        /// </summary>
        public RenderableMillingToolHolderMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool)
            : base(dataProvider, rendering, tool)
        {}

        public override bool ShowToolPart()
        {
            // Uses the milling holder switch GetHolderVis, which the wire holders also read,
            // rather than the turning switch used by lathe holders.
            return base.ShowToolPart() && rendering.m_paramAdapter.GetHolderVis();
        }

        protected override Color GetColor()
        {
            // Each part checks ShouldUseReceivedColors first. When it is true the colour comes
            // from m_tool.ToolInfo, here HolderColor; otherwise it comes from the adapter's
            // milling setting.
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                return m_tool.ToolInfo.HolderColor;
            }
            return rendering.m_paramAdapter.GetMillingHolderColor();
        }

        protected override MeshRenderer GetMeshRenderer()
        {
            return rendering.toolMeshContainer.GetHolderMeshVBO(m_tool.aTool);
        }
    }

    partial class RenderableMillingToolArborMesh : RenderableMillingToolPartMesh
    {

        public override bool ShowToolPart()
        {
            // Each part shows only when both the milling check in the base and its own switch
            // hold.
            return base.ShowToolPart() && rendering.m_paramAdapter.GetArborVis();
        }

        protected override Color GetColor()
        {
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                // The arbor uses ArborColor; the shaft uses ShaftColor and the flute uses
                // CuttingPartColor, the same field the lathe inserter uses.
                return m_tool.ToolInfo.ArborColor;
            }
            return rendering.m_paramAdapter.GetMillingArborColor();
        }

        protected override MeshRenderer GetMeshRenderer()
        {
            return rendering.toolMeshContainer.GetArborMeshVBO(m_tool.aTool);
        }

    }

    partial class RenderableMillingToolShaftMesh : RenderableMillingToolPartMesh
    {
        public override bool ShowToolPart()
        {
            return base.ShowToolPart() && rendering.m_paramAdapter.GetShaftVis();
        }

        protected override Color GetColor()
        {
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                return m_tool.ToolInfo.ShaftColor;
            }
            return rendering.m_paramAdapter.GetMillingShaftColor();
        }

        protected override MeshRenderer GetMeshRenderer()
        {
            return rendering.toolMeshContainer.GetShaftMeshVBO(m_tool.aTool);
        }
    }

    partial class RenderableMillingToolFluteMesh : RenderableMillingToolPartMesh
    {
        public override bool ShowToolPart()
        {
            return base.ShowToolPart() && rendering.m_paramAdapter.GetFluteVis();
        }

        protected override Color GetColor()
        {
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                return m_tool.ToolInfo.CuttingPartColor;
            }
            return rendering.m_paramAdapter.GetMillingFluteColor();
        }

        protected override MeshRenderer GetMeshRenderer()
        {
            // Flute mesh, the same VBO lookup the lathe inserter uses.
            return rendering.toolMeshContainer.GetFluteMeshVBO(m_tool.aTool);
        }
    }    
}
