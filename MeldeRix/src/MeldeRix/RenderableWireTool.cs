/*
 * Wire tool holders: a shared base checks the wire type and the holder switch, and borrows the
 * milling alpha, the milling holder colour and a holder mesh built from m_tool.HolderTool. The
 * upper and lower subclasses pass true and false respectively to GetWireHolderMatrix, and the
 * lower one also requires UseWireLowerHolder.
 */
using MeldeRix.Graphics.OpenGL.ImmediateModeRenderer;
using MeldeRix.Graphics.OpenGL.Wrapper;
using MeldeRix.Util;
using System;
using System.Drawing;

namespace MeldeRix
{
    abstract partial class WireToolToRenderHolder : RenderableToolPartMesh
    {
        public override bool ShowToolPart()
        {
            return m_tool.Type == UBVSToolType.TYPE_WIRETOOL && rendering.m_paramAdapter.GetHolderVis();
        }

        protected override float GetAlpha()
        {
            return rendering.m_paramAdapter.GetMillingToolAlpha();
        }

        protected override Color GetColor()
        {
            if (rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                return m_tool.ToolInfo.HolderColor;
            }
            return rendering.m_paramAdapter.GetMillingHolderColor();
        }

        protected override MeshRenderer GetMeshRenderer()
        {
            return rendering.toolMeshContainer.GetHolderMeshVBO(m_tool.HolderTool);
        }
    }

    partial class WireToolToRenderUpperHolder : WireToolToRenderHolder
    {
        /// <summary>
        /// Unlike the milling and lathe parts, the matrix comes from a fresh VerifyMove lookup on
        /// every call, with no caching.
        /// </summary>
        protected override ManagedTransformationMatrix GetPosition()
        {
            SimulationPosition pos = SimulationPosition;
            VerifyMove verificationMove = VerifyMoveUtil.GetMove(dataProvider.VerifyOperations, pos);
            return verificationMove.GetWireHolderMatrix(true);
        }
    }

    partial class WireToolToRenderLowerHolder : WireToolToRenderHolder
    {
        public override bool ShowToolPart()
        {
            // The lower holder is shown only when the tool also has UseWireLowerHolder set.
            return m_tool.Type == UBVSToolType.TYPE_WIRETOOL && rendering.m_paramAdapter.GetHolderVis() && m_tool.UseWireLowerHolder;
        }

        protected override ManagedTransformationMatrix GetPosition()
        {
            SimulationPosition pos = SimulationPosition;
            VerifyMove verificationMove = VerifyMoveUtil.GetMove(dataProvider.VerifyOperations, pos);
            return verificationMove.GetWireHolderMatrix(false);
        }
    }
}
