/*
 * Supplies visibility, center and color for a tool's cutting part at the current simulation
 * position. The part is hidden when RenderableToolUtil says it should not be drawn for this move.
 * ShowToolPart is true only for milling tools with flute visibility on. The center lies midway
 * between the move's two positions. The color comes from the tool's received cutting-part color or
 * from the adapter's milling flute color.
 */
using System;
using System.Drawing;

namespace MeldeRix
{
    partial class WireToolToRenderWire : RenderableItem, RenderableToolUtil.IRenderableToolPart
    {
        private ToolWithMetaData m_tool;
        
        public override ComponentVisibility GetVisibility()
        {
            SimulationPosition pos = this.SimulationPosition;
            bool rendereable = RenderableToolUtil.ShouldToolPartBeRendered(dataProvider.VerifyOperations, 
                pos, this);
            if (!rendereable)
            {
                return ComponentVisibility.CV_HIDE;
            }
            return rendering.m_paramAdapter.GetTool();
        }
        public virtual bool ShowToolPart()
        {
            bool show = (m_tool.Type == UBVSToolType.millingtool) && rendering.m_paramAdapter.GetFluteVis();
            return show;
        }

        public override Vectorf GetCenterPoint()
        {
            SimulationPosition pos = this.SimulationPosition;
            VerifyMove move = VerifyMoveUtil.GetMove(dataProvider.VerifyOperations, pos);
            Vectorf p1 = move.GetPosition(true);
            Vectorf p2 = move.GetPosition(false);
            // Takes the midpoint of the two positions. For example, (0,0,0) and (4,2,6) give
            // (2,1,3).
            Vectorf center = (p2 + p1) * 0.5f;
            return center;
        }

        protected virtual float GetAlpha()
        {
            return rendering.m_paramAdapter.GetMillingToolAlpha();
        }

        protected virtual Color GetColor()
        {
            Color color;
            if(rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                color = m_tool.ToolInfo.CuttingPartColor;
            }
            else
            {
                color = rendering.m_paramAdapter.GetMillingFluteColor();
            }

            return color;
        }

        protected Color GetColor4()
        {
            int alpha;
            // Alpha is used only in transparent mode. GetAlpha 0.5 gives 127.5, which the cast
            // truncates to 127. All other visibilities are fully opaque at 255.
            if (GetVisibility() == ComponentVisibility.CV_TRANSPARENT)
            {
                alpha = (int)(GetAlpha() * 255d);
            }
            else
                alpha = 255;

            Color color = GetColor();
            return Color.FromArgb(alpha, color);
        }
    }
}
