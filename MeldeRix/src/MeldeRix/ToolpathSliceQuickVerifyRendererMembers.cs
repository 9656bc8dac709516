/*
 * Builds the flat band a tool sweeps between two moves of a quick-verify slice. The tool radius is
 * the largest absolute X of its profile points. The move segment is shifted by a 2D offset and
 * widened sideways by that radius, and the six corners of two triangles go to the vertex handler
 * in order.
 */
using MeldeRix.Graphics;

namespace MeldeRix
{
    partial class ToolpathSliceQuickVerifyRenderer
    {
        /// <summary>
        /// The band the tool sweeps from <paramref name="from"/> to <paramref name="to"/>, as two
        /// triangles as wide as the tool.
        /// </summary>
        private void DrawMillingPath(VerifyMove from, VerifyMove to, ManagedTool tool, Point2d<float> offset, IRenderDataHandler vertexData)
        {
            // Stays 0 without a tool or profile, so both triangles collapse onto the move segment.
            float radius = 0f;
            if (tool != null && tool.Profile != null)
            {
                foreach (Point2d<float> p in tool.Profile.Points)
                {
                    radius = System.Math.Max(radius, System.Math.Abs(p.X));
                }
            }
            Vectorf shift = new Vectorf(offset.X, offset.Y, 0);
            Vectorf a = from.GetPosition(false) + shift, b = to.GetPosition(false) + shift;
            // This vector is perpendicular to the move in the XY plane. It is zero when the move
            // has no XY travel, as in a pure Z move, and such a move is skipped because it has no
            // sideways direction.
            Vectorf side = Vectorf.CrossProduct(Vectorf.UnitZ, b - a);
            if (side.Length == 0)
            {
                return;
            }
            side = side.Normalized() * radius;
            // The triangles (a+side, a-side, b-side) and (a+side, b-side, b+side) share the
            // diagonal from a+side to b-side.
            foreach (Vectorf v in new[] { a + side, a - side, b - side, a + side, b - side, b + side })
            {
                vertexData.HandleRenderData(v.X, v.Y, v.Z);
            }
        }
    }
}
