/*
 * Collects small helpers: a two-value pair with a factory, a per-axis vector comparison, and
 * linear interpolation of an axis value. It also holds a slice renderer that turns toolpath
 * polylines into line segments. The renderer fetches the polylines for a move range from its
 * container's line creator and flattens them into vertex pairs. That same generation is reused
 * both to compute the slice's bounding box and to issue immediate-mode OpenGL lines.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MeldeRix.Util
{
    /// <summary>Makes value pairs.</summary>
    public static class ValueTuple
    {
        public static ValueTuple<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
        {
            return new ValueTuple<T1, T2>(item1, item2);
        }
    }

    /// <summary>Two values kept together.</summary>
    [Serializable]
    public struct ValueTuple<T1, T2>
    {
        public ValueTuple(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        /// <summary>
        /// Setters are private, so outside code can change the items only by making a new pair.
        /// </summary>
        public T1 Item1 { get; private set; }
        public T2 Item2 { get; private set; }
    }

    public static partial class MathUtil
    {
        /// <summary>True when the vectors differ by no more than the tolerance in each axis.</summary>
        public static bool IsEq(Vectorf a, Vectorf b, float tolerance)
        {
            // Each component goes through the scalar IsEq overload with the same tolerance, and
            // one failing axis makes the whole comparison false.
            return IsEq(a.X, b.X, tolerance) && IsEq(a.Y, b.Y, tolerance) && IsEq(a.Z, b.Z, tolerance);
        }
    }
}

namespace MeldeRix.ai
{
    /// <summary>Interpolates axis values linearly at a fixed factor.</summary>
    public class LinearInterpolation
    {
        private readonly float m_factor;

        public LinearInterpolation(float factor)
        {
            m_factor = factor;
        }

        public AxisValue Interpolate(AxisValue from, AxisValue to)
        {
            // The result keeps the name of to. For example, from 10, to 20 and factor 0.25 give 10
            // + 10 × 0.25 = 12.5; factor 0 returns from's value and factor 1 returns to's.
            return new AxisValue(to.Name, from.Value + (to.Value - from.Value) * m_factor);
        }
    }
}

namespace MeldeRix
{
    using MeldeRix.Util;

    public partial class MachineMoveSegment
    {
        /// <summary>The longest distance any point of the tool travels in this segment.</summary>
        public double MaxLength { get; set; }
    }

    /// <summary>
    /// Draws the toolpath polylines of the slice's moves as lines.
    /// </summary>
    public class ToolpathSliceLinesRenderer : ToolpathSliceRenderer
    {
        public ToolpathSliceLinesRenderer(SlicingToolpathRenderer container, int firstIndex, int lastIndex)
            : base(container, firstIndex, lastIndex, false)
        {
        }

        public override void GenerateRenderData(int firstIndex, int lastIndex, IRenderDataHandler vertexData, IRenderDataHandler colorData)
        {
            // With no line creator or an inverted range nothing is produced, which leaves the
            // caller's collector empty.
            if (container.LineCreator == null || lastIndex < firstIndex)
            {
                return;
            }
            // Waits synchronously for the polylines of moves firstIndex to lastIndex of the
            // container's operation.
            IReadOnlyList<Optional<IEnumerable<Vectorf>>> lines = container.LineCreator.GetPolylinesAsync(container.OperationIndex, firstIndex, lastIndex).Result;
            foreach (Optional<IEnumerable<Vectorf>> line in lines)
            {
                if (!line.HasValue)
                {
                    continue;
                }
                Vectorf previous = null;
                foreach (Vectorf p in line.Value)
                {
                    // Each pair of consecutive points becomes one segment of two vertices. A
                    // polyline p0, p1, p2 yields p0 p1 p1 p2, and a single point yields nothing.
                    if (previous != null)
                    {
                        vertexData.HandleRenderData(previous.X, previous.Y, previous.Z);
                        vertexData.HandleRenderData(p.X, p.Y, p.Z);
                    }
                    previous = p;
                }
            }
        }

        protected override BoundingBoxf CalculateBoundingBox(int firstIndex, int lastIndex)
        {
            var points = new RenderDataCollector();
            // Reuses GenerateRenderData, so the box covers exactly the vertices that drawing would
            // emit.
            GenerateRenderData(firstIndex, lastIndex, points, null);
            var calc = new BoundingBoxCalculator();
            for (int i = 0; i + 2 < points.Data.Count; i += 3)
            {
                calc.Add(new Vectorf(points.Data[i], points.Data[i + 1], points.Data[i + 2]));
            }
            return calc.BoundingBox;
        }

        protected override void DrawVbo()
        {
            DrawPlainData();
        }

        protected override void DrawPlainData()
        {
            var points = new RenderDataCollector();
            // Drawing starts at the later of the container's start position and this slice's first
            // index, and runs to LastDrawnIndex.
            GenerateRenderData(System.Math.Max(container.PositionToStartFrom, creation_firstIndex), LastDrawnIndex, points, null);
            // Lines mode joins vertices two by two, matching the pairs written by
            // GenerateRenderData. The loop bound skips any trailing partial triple of floats.
            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Lines);
            for (int i = 0; i + 2 < points.Data.Count; i += 3)
            {
                OpenTK.Graphics.OpenGL.GL.Vertex3(points.Data[i], points.Data[i + 1], points.Data[i + 2]);
            }
            OpenTK.Graphics.OpenGL.GL.End();
        }
    }
}
