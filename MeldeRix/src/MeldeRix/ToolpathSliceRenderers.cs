/*
 * Gives the slices of a slicing toolpath renderer a shared drawing cycle. Subclasses generate
 * vertex floats through IRenderDataHandler callbacks, three per call, and RenderDataCollector
 * flattens them into a list. With a vertex buffer, preprocessing generates the whole slice once
 * into an array, the context update uploads it as a static GL buffer, and rendering draws from
 * that buffer. Without a buffer, or before the upload, the data is drawn directly.
 * ToolpathSliceVectorRenderer regenerates vertices and colours for the container's start and stop
 * window on every draw and emits them as GL line pairs.
 */
using System;
using System.Collections.Generic;
using MeldeRix.OpenGl;
using OpenTK.Graphics.OpenGL;

namespace MeldeRix
{
    /// <summary>
    /// Receives the floats of generated render data three at a time.
    /// </summary>
    public interface IRenderDataHandler
    {
        void HandleRenderData(float x, float y, float z);
    }

    /// <summary>
    /// Collects generated render data into a list.
    /// </summary>
    internal class RenderDataCollector : IRenderDataHandler
    {
        /// <summary>
        /// A flat x, y, z sequence; each call adds one triple, so Count is a multiple of three.
        /// </summary>
        public readonly List<float> Data = new List<float>();

        public void HandleRenderData(float x, float y, float z)
        {
            Data.Add(x);
            Data.Add(y);
            Data.Add(z);
        }
    }

    /// <summary>
    /// Draws the moves [first, last] of one operation of a slicing toolpath renderer, from a
    /// vertex buffer or in immediate mode.
    /// </summary>
    public abstract class ToolpathSliceRenderer : Graphics.Renderer
    {
        protected readonly SlicingToolpathRenderer container;
        protected readonly int creation_firstIndex;
        protected readonly int creation_lastIndex;
        protected readonly bool useVertexBuffer;
        /// <summary>
        /// -1 means no GL buffer exists, and rendering then uses DrawPlainData.
        /// </summary>
        protected int vbo_vertexIndex = -1;
        protected int vbo_vertexCount;
        private float[] m_vertexData;
        private BoundingBoxf m_boundingBox;

        protected ToolpathSliceRenderer(SlicingToolpathRenderer container, int firstIndex, int lastIndex, bool useVertexBuffer)
        {
            this.container = container;
            creation_firstIndex = firstIndex;
            creation_lastIndex = lastIndex;
            this.useVertexBuffer = useVertexBuffer;
        }

        public int FirstIndex
        {
            get { return creation_firstIndex; }
        }

        public int LastIndex
        {
            get { return creation_lastIndex; }
        }

        public BoundingBoxf BoundingBox
        {
            // Computed over the full creation range rather than the drawn window, then cached for
            // later reads.
            get { return m_boundingBox ?? (m_boundingBox = CalculateBoundingBox(creation_firstIndex, creation_lastIndex)); }
        }

        /// <summary>
        /// The last move drawn: the slice's last, or the container's position to stop after when that is earlier.
        /// </summary>
        protected int LastDrawnIndex
        {
            // A negative PositionToStopAfter means there is no stop. For example, a last index of
            // 50 with a stop of 30 gives 30, and a stop of 80 gives 50.
            get { return System.Math.Min(creation_lastIndex, container.PositionToStopAfter < 0 ? creation_lastIndex : container.PositionToStopAfter); }
        }

        public abstract void GenerateRenderData(int firstIndex, int lastIndex, IRenderDataHandler vertexData, IRenderDataHandler colorData);

        protected abstract BoundingBoxf CalculateBoundingBox(int firstIndex, int lastIndex);

        protected abstract void DrawVbo();

        protected abstract void DrawPlainData();

        protected virtual bool InternalShouldDraw()
        {
            return true;
        }

        /// <summary>
        /// Reads the options the data depends on; true when they changed.
        /// </summary>
        protected virtual bool UpdateOptions()
        {
            return false;
        }

        protected override void InternalPreprocessObject()
        {
            if (useVertexBuffer)
            {
                var vertices = new RenderDataCollector();
                // Colours are passed as null, so a GenerateRenderData reached on the vertex-buffer
                // path must accept a null colour handler. The whole creation range is generated
                // because the buffer is built only once.
                GenerateRenderData(creation_firstIndex, creation_lastIndex, vertices, null);
                m_vertexData = vertices.Data.ToArray();
            }
        }

        protected override void InternalUpdateContext()
        {
            if (useVertexBuffer && m_vertexData != null)
            {
                // Deletes any earlier buffer first, so a repeated context update does not leave
                // the previous buffer allocated.
                OglUtilitiesMan.SafeDeleteVertexBufferObject(ref vbo_vertexIndex);
                GL.GenBuffers(1, out vbo_vertexIndex);
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbo_vertexIndex);
                // The size is given in bytes: for example, 18 floats (two triangles) take 72
                // bytes. Binding 0 afterwards leaves no array buffer bound for other drawing.
                GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(m_vertexData.Length * sizeof(float)), m_vertexData, BufferUsageHint.StaticDraw);
                GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
                // Counts vertices, not floats: 18 floats give 6 vertices.
                vbo_vertexCount = m_vertexData.Length / 3;
            }
        }

        protected override void InternalDoRendering()
        {
            if (!InternalShouldDraw())
            {
                return;
            }
            // Changed options invalidate the preprocessed object and nothing is drawn in this
            // pass, so data built under the old options is not shown.
            if (UpdateOptions())
            {
                InvalidatePreprocessedObject();
                return;
            }
            // The index stays -1 until InternalUpdateContext has uploaded a buffer, so the direct
            // path is used until then.
            if (useVertexBuffer && vbo_vertexIndex != -1)
            {
                DrawVbo();
            }
            else
            {
                DrawPlainData();
            }
        }

        protected override void InternalFreeResources()
        {
            OglUtilitiesMan.SafeDeleteVertexBufferObject(ref vbo_vertexIndex);
        }
    }

    /// <summary>
    /// Draws generated vectors as coloured lines in immediate mode.
    /// </summary>
    public abstract class ToolpathSliceVectorRenderer : ToolpathSliceRenderer
    {
        protected ToolpathSliceVectorRenderer(SlicingToolpathRenderer container, int firstIndex, int lastIndex)
            : base(container, firstIndex, lastIndex, false)
        {
        }

        protected override void DrawVbo()
        {
            // This class passes false for useVertexBuffer, so both paths end up drawing in
            // immediate mode.
            DrawPlainData();
        }

        protected override void DrawPlainData()
        {
            var vertices = new RenderDataCollector();
            var colors = new RenderDataCollector();
            // The start is clamped up to the slice's first index and the end comes from
            // LastDrawnIndex. Only the container's visible window inside this slice is generated,
            // and it is generated fresh on each draw.
            GenerateRenderData(System.Math.Max(container.PositionToStartFrom, creation_firstIndex), LastDrawnIndex, vertices, colors);
            GL.Begin(PrimitiveType.Lines);
            // Each triple is one vertex, and GL.Lines pairs consecutive vertices into segments, so
            // a generator must emit two vertices per segment. A trailing partial triple is
            // ignored.
            for (int i = 0; i + 2 < vertices.Data.Count; i += 3)
            {
                // Colours are optional per vertex: when there are fewer colour triples than
                // vertices, the later vertices keep the last colour set.
                if (i + 2 < colors.Data.Count)
                {
                    GL.Color3(colors.Data[i], colors.Data[i + 1], colors.Data[i + 2]);
                }
                GL.Vertex3(vertices.Data[i], vertices.Data[i + 1], vertices.Data[i + 2]);
            }
            GL.End();
        }
    }

    public partial class ToolpathSliceWireVectorRenderer
    {
        public ToolpathSliceWireVectorRenderer(SlicingToolpathRenderer container, int firstIndex, int lastIndex)
            : base(container, firstIndex, lastIndex)
        {
        }
    }
}
