/*
 * Gathers members of several partial classes of the simulation. ConverterNodeVisitor walks a node
 * tree and records node ids parent first. IOFStock holds a mesh that Initialize resets to the
 * constructor's mesh and that SaveBinary and LoadBinary move through a WrappedMemoryStream, which
 * stores a vertex count followed by the floats. The renderable classes draw a node, a verifier's
 * stock and a wire tool, and WelrivikDataStreamAtfLogger writes each logged call as one text line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using MeldeRix.Graphics;

namespace MeldeRix
{
    /// <summary>
    /// Walks a machine tree and hands each node to the engine's node factory; the ids of the
    /// converted nodes are kept in visiting order.
    /// </summary>
    public partial class ConverterNodeVisitor
    {
        private readonly List<string> m_convertedIds = new List<string>();

        public ConverterNodeVisitor()
        {
            m_convertedNode = new NativeMachineItemHandle();
        }

        public IReadOnlyList<string> ConvertedNodeIds
        {
            get { return m_convertedIds; }
        }

        public void Visit(RootNode node) { Convert(node); }
        public void Visit(GeometryNode node) { Convert(node); }
        public void Visit(StockNode node) { Convert(node); }
        public void Visit(FixtureNode node) { Convert(node); }
        public void Visit(ToolNode node) { Convert(node); }

        /// <summary>
        /// The node's id is recorded before its children are visited, so for a root with children A
        /// and B, where A has child C, the ids come out as root, A, C, B.
        /// </summary>
        private void Convert(Node node)
        {
            m_convertedIds.Add(node.Id);
            foreach (Node child in node.Children)
            {
                // Each child goes back through its own AcceptVisitor, which carries the walk down
                // the tree.
                child.AcceptVisitor(this);
            }
        }
    }

    /// <summary>
    /// A stock of a machine (IOF) simulation: its mesh as the engine holds it.
    /// </summary>
    public partial class IOFStock
    {
        private Meshf m_initialMesh;
        private Meshf m_mesh;

        public IOFStock(int id, Simulation simulation, string name, Meshf mesh)
            : base(id, simulation)
        {
            m_name = name;
            // Both fields start on the same mesh; m_initialMesh is only read by Initialize.
            m_initialMesh = mesh;
            m_mesh = mesh;
            m_engine = new NativeEngineHandle();
            m_stockNode = new NativeStockNodeHandle();
            m_mountNode = new NativePointerHolder();
            m_workpieceNode = new NativeMachineGeometryHandle();
            m_workpieceMatrixForClonning = new NativeCadcamHandle();
            m_stockToolpathMatrixForThreadingMove = new NativeCadcamHandle();
        }

        public string Name
        {
            get { return m_name; }
        }

        public override void Initialize()
        {
            // Drops any mesh loaded by LoadBinary and goes back to the mesh given at construction.
            m_mesh = m_initialMesh;
        }

        public override void InitializeTarget()
        {
        }

        public override void Triangulate()
        {
        }

        public override Meshf GetMesh(float tolerance)
        {
            return m_mesh;
        }

        public override void Zoom(BoundingBoxf bbox)
        {
        }

        /// <summary>
        /// The engine keeps a stock in one chunk, so there is nothing to delete.
        /// </summary>
        public override int DeleteChunks(Vectorf touchPointGlobal, float pointTolerance, bool keepTouchingChunk)
        {
            return 0;
        }

        public override bool IsEmpty
        {
            // A stock counts as empty when it has no mesh or a mesh with no triangles.
            get { return m_mesh == null || m_mesh.TriangleCount == 0; }
        }

        public override void SaveBinary(WrappedMemoryStream stream)
        {
            stream.Write(m_mesh);
        }

        public override void LoadBinary(WrappedMemoryStream stream)
        {
            // Replaces the current mesh; the stream must be positioned at a block written by
            // Write.
            m_mesh = stream.ReadMesh();
        }
    }

    /// <summary>
    /// A memory stream that stock states are saved to and loaded from.
    /// </summary>
    public class WrappedMemoryStream
    {
        private readonly MemoryStream m_stream = new MemoryStream();

        public long Length
        {
            get { return m_stream.Length; }
        }

        /// <summary>
        /// Write and ReadMesh share one stream position, so reading back what was just written
        /// needs a Rewind first; otherwise ReadMesh starts at the end and BinaryReader throws
        /// EndOfStreamException.
        /// </summary>
        public void Rewind()
        {
            m_stream.Position = 0;
        }

        internal void Write(Meshf mesh)
        {
            // The writer is not disposed, because disposing a BinaryWriter closes the stream under
            // it and would end the stream's use after one write.
            var writer = new BinaryWriter(m_stream);
            // Layout is an Int32 count followed by that many floats; a null mesh writes a count of
            // 0. For example, 9 vertex floats take 4 + 9 × 4 = 40 bytes.
            float[] v = mesh == null ? new float[0] : mesh.GetVertices();
            writer.Write(v.Length);
            foreach (float f in v)
            {
                writer.Write(f);
            }
            writer.Flush();
        }

        internal Meshf ReadMesh()
        {
            var reader = new BinaryReader(m_stream);
            // Reads the layout Write produced; a count of 0 gives Meshf.FromVertices an empty
            // array.
            var v = new float[reader.ReadInt32()];
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = reader.ReadSingle();
            }
            return Meshf.FromVertices(v);
        }
    }

    public partial class RenderableNode
    {
        internal unsafe RenderableNode(DataProvider dataProvider, Rendering rendering, mwZENNOMEXSimVisualization.mwMachineTreeViewModel* viewModel,
            cncsim.mwGeometryNode* node, object pickable)
            : base(dataProvider, rendering)
        {
            m_viewModel = viewModel;
            m_node = node;
            m_pickable = pickable;
            m_cachedMatrix = new ManagedTransformationMatrix();
        }

        public override ComponentVisibility GetVisibility()
        {
            // An invalid node is hidden; every other node is visible.
            return m_nodeInvalid ? ComponentVisibility.CV_HIDE : ComponentVisibility.CV_VISIBLE;
        }
    }

    /// <summary>
    /// Draws a verifier's stock through its fallback mesh renderer.
    /// </summary>
    internal partial class RenderableVerifier
    {
        public RenderableVerifier(DataProvider dataProvider, Rendering rendering, WelrivikVerification verifier, LatheComponents stockComponent, IVerifyLabelHandler labelHandler)
            : base(dataProvider, rendering)
        {
            this.verifier = verifier;
            aStockComponent = stockComponent;
            m_labelHandler = labelHandler;
        }

        public override void Draw()
        {
            // Without a fallback renderer nothing is drawn, but the draw is still marked as done.
            MeshRenderer renderer = GetFallbackMeshRenderer();
            if (renderer != null)
            {
                rendering.RenderMeshRenderer(renderer, this, false);
            }
            wasDrawAlreadyCalled = true;
        }

        public override Vectorf GetCenterPoint()
        {
            // The centre is worked out once and cached; a null result, from a missing renderer,
            // mesh or empty box, is worked out again on the next call.
            if (centerPoint == null)
            {
                MeshRenderer renderer = GetFallbackMeshRenderer();
                BoundingBoxf box = renderer == null || renderer.Mesh == null ? null : renderer.Mesh.GetBoundingBox();
                centerPoint = box == null || box.IsEmpty ? null : box.Center;
            }
            return centerPoint;
        }
    }

    /// <summary>
    /// Draws the wire of a wire tool as a line between its lower and upper guide.
    /// </summary>
    partial class WireToolToRenderWire
    {
        public WireToolToRenderWire(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool)
            : base(dataProvider, rendering)
        {
            m_tool = tool;
        }

        public override void Draw()
        {
            VerifyMove move = VerifyMoveUtil.GetMove(dataProvider.VerifyOperations, SimulationPosition);
            // The wire runs from the lower guide position, GetPosition(false), to the upper one,
            // GetPosition(true), at the current simulation position.
            Vectorf lower = move.GetPosition(false), upper = move.GetPosition(true);
            Color color = GetColor4();
            // All attributes are pushed and popped around the draw, so the line width and colour
            // set here do not carry over to later drawing.
            Module1.glPushAttrib(Misc.GL_ALL_ATTRIB_BITS);
            // The line is at least 1 wide; a wire diameter of 0.3 gives width 1, and 2.5 gives
            // 2.5.
            Module1.glLineWidth(System.Math.Max(1f, m_tool.WireDiameter));
            Module1.glColor4ub(color.R, color.G, color.B, color.A);
            Helper.glBegin(0x0001);
            Module1.glVertex3f(lower.X, lower.Y, lower.Z);
            Module1.glVertex3f(upper.X, upper.Y, upper.Z);
            Helper.glEnd();
            Module1.glPopAttrib();
        }
    }

    /// <summary>
    /// Writes the stream as text, one call a line with its move number.
    /// </summary>
    public partial class WelrivikDataStreamAtfLogger
    {
        protected override void Log(MethodBase method, params object[] @params)
        {
            writer.Write(method.Name);
            // Only AddMove calls are numbered, counting from 1 in call order, so the third one is
            // written as "AddMove #3" before its parameters.
            if (method.Name == "AddMove")
            {
                moveId++;
                writer.Write(" #" + moveId);
            }
            foreach (object p in @params)
            {
                writer.Write(' ');
                writer.Write(Format(p));
            }
            writer.WriteLine();
        }

        /// <summary>
        /// Move data is written as its position and orientation, meshes as their triangle count,
        /// and anything else with the invariant culture, so 1.5 stays "1.5" under any locale; a
        /// null parameter gives an empty string.
        /// </summary>
        private static string Format(object value)
        {
            var moveData = value as VerifyMoveData;
            if (moveData != null)
            {
                return moveData.ZENNOMEXData.Position + " " + moveData.ZENNOMEXData.Orientation;
            }
            var mesh = value as Meshf;
            if (mesh != null)
            {
                return mesh.TriangleCount + " triangles";
            }
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
