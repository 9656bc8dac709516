using System;
using System.Collections.Generic;
using System.Drawing;
using MeldeRix.Graphics;
using MeldeRix.Graphics.OpenGL;
using MeldeRix.OpenGl;
using OpenTK.Graphics.OpenGL;

namespace MeldeRix
{
    /// <summary>An arm or turret together with the stock it works on.</summary>
    [Serializable]
    public class ArmOrTurretStockPair : IEquatable<ArmOrTurretStockPair>
    {
        public ArmOrTurretStockPair(string stream, string stock)
        {
            Stream = stream;
            Stock = stock;
        }

        public string Stream { get; private set; }
        public string Stock { get; private set; }

        public bool Equals(ArmOrTurretStockPair other)
        {
            return other != null && Stream == other.Stream && Stock == other.Stock;
        }

        public override bool Equals(object obj) { return Equals(obj as ArmOrTurretStockPair); }

        public override int GetHashCode() { return (Stream ?? "").GetHashCode() * 31 + (Stock ?? "").GetHashCode(); }
    }

    /// <summary>The stock of a verification simulation: its component and its label handler.</summary>
    public class VerificationSimulationStock : IOFStock
    {
        public VerificationSimulationStock(int id, Simulation simulation, LatheComponents component, Meshf mesh, IVerifyLabelHandler labelHandler)
            : base(id, simulation, component.ToString(), mesh)
        {
            LatheComponent = component;
            LabelHandler = labelHandler;
        }

        public LatheComponents LatheComponent { get; private set; }
        public IVerifyLabelHandler LabelHandler { get; private set; }
    }

    /// <summary>A machine simulation: the machine (IOF) simulation drawn with its machine model.</summary>
    public class MachineSimulation : IOFSimulation
    {
        public MachineSimulation(DataProvider data, ISimStreamParameterAdapter parameters, IExpensiveComputationHandler computationHandler)
            : base(data, parameters, computationHandler)
        {
        }
    }

    /// <summary>Draws a machine simulation.</summary>
    internal class MachineSimulationRendering : IOFSimulationRendering
    {
        internal MachineSimulationRendering(MachineSimulation simulation, Rendering mainRender, IMachineDisplayAttributes machineRenderAdapter, ToolpathCreatorProvider tpCreatorProvider)
            : base(simulation, mainRender, machineRenderAdapter, tpCreatorProvider)
        {
        }
    }

    public unsafe partial class NativeEngineHandle
    {
        public NativeEngineHandle()
        {
            p = (misc.NativeBlock2*)Module1.@new(16ul);
        }

        /// <summary>A second handle on the engine of <paramref name="other"/>.</summary>
        public NativeEngineHandle(NativeEngineHandle other)
            : this()
        {
            NativeMethods.CopyEnginePointer(p, other.p);
        }
    }

    public partial class StepContextImpl
    {
        /// <summary>Reads the operation, move and tool of the position.</summary>
        private void InitalizeInternalData()
        {
            operation = dataProvider.VerifyOperations[simulationPosition.OperationIndex];
            move = operation[simulationPosition.MoveIndex];
            currentTool = operation.Tool.HasValue ? operation.Tool.Value : null;
            currentToolId = currentTool == null ? -1 : currentTool.ToolId;
            stockSpindleMode = operation.StockSpindleMode;
            isRapidMove = move.Flags.HasFlag(MoveFlags.Rapid) || move.Flags.HasFlag(MoveFlags.RapidTraverse);
            isArcMove = move.MoveData.HasValue && move.MoveData.Value.ArcData.HasValue;
            isThreadMove = move.MoveData.HasValue && move.MoveData.Value.ThreadingData.HasValue;
            isInterpolated = simulationPosition.InterpolationFactor < 1.0f;
            factor = simulationPosition.InterpolationFactor;
            elapsedTime = simulationPosition.ElapsedTime;
            moveId = move.MoveInfo.HasValue ? move.MoveInfo.Value.MoveNo : 0;
            isWire = currentTool != null && (currentTool.Type == UBVSToolType.UBVS_WIRE || currentTool.Type == UBVSToolType.WIRE);
            if (move.MoveData.HasValue)
            {
                Vectorf position = ToolpathGeometry.GetPosition(move, operation.OperationInfo, false);
                Vectorf orientation = ToolpathGeometry.GetOrientation(move, false);
                toolPositionWorld = new Vectord(position.X, position.Y, position.Z);
                toolOrientationWorld = new Vectord(orientation.X, orientation.Y, orientation.Z);
                toolMatrix = move.GetToolMatrix();
                wireLowerPosition = move.GetPosition(false);
                wireUpperPosition = move.GetPosition(true);
            }
            isDirtyToolPosition = true;
            isDirtyRendering = true;
        }
    }

    public partial class SimStreamColorScheme
    {
        /// <summary>Hands the scheme's draw mode to the verifier.</summary>
        public void UpdateVerifierColorScheme(WelrivikVerification verifier, bool redraw)
        {
            verifier.DrawMode = m_drawMode;
        }
    }

    partial class ToolpathSliceQuickVerifyRenderer
    {
        /// <summary>
        /// The band the tool sweeps from <paramref name="from"/> to <paramref name="to"/>, as two
        /// triangles as wide as the tool.
        /// </summary>
        private void DrawMillingPath(VerifyMove from, VerifyMove to, ManagedTool tool, Point2d<float> offset, IRenderDataHandler vertexData)
        {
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
            Vectorf side = Vectorf.CrossProduct(Vectorf.UnitZ, b - a);
            if (side.Length == 0)
            {
                return;
            }
            side = side.Normalized() * radius;
            foreach (Vectorf v in new[] { a + side, a - side, b - side, a + side, b - side, b + side })
            {
                vertexData.HandleRenderData(v.X, v.Y, v.Z);
            }
        }
    }

    public partial class SimStreamAbstractRenderer
    {
        /// <summary>
        /// A renderer of the triangulation of <paramref name="verifier"/>, with its section plane
        /// renderer; it draws again when the verifier asks for a redraw.
        /// </summary>
        public SimStreamAbstractRenderer(WelrivikVerification verifier)
        {
            this.verifier = verifier;
            glDataByGroupsForTriangles = new Dictionary<int, GlData>();
            glDataByGroupsForLines = new Dictionary<int, GlData>();
            triangulationInfo = new TriangulationInfo();
            m_sectionPlaneRenderer = new SectionPlaneRenderer();
            m_sectionPlaneRenderer.OnDraw += OnSectionPlaneDraw;
            verifier.RedrawNeeded += verifier_RedrawNeeded;
        }

        /// <summary>Whether the verifier's triangulation is drawn by this renderer.</summary>
        public bool AbstractRendering
        {
            get { return m_isGLInitialized || glDataByGroupsForTriangles.Count > 0 || glDataByGroupsForLines.Count > 0; }
        }

        /// <summary>The box of the stock as last triangulated.</summary>
        public BoundingBoxFromOpenGL GetZoomBoxFromOpenGL(bool visibleOnly)
        {
            var result = new BoundingBoxFromOpenGL();
            result.boundingBox = m_stockBBox;
            return result;
        }

        private unsafe void ReleaseNativeResources()
        {
            if (m_nativeRenderer != null)
            {
                Module1.delete(m_nativeRenderer, 16ul);
                m_nativeRenderer = null;
            }
        }

        private static void FreeGroup(GlData data)
        {
            OglUtilitiesMan.SafeDeleteDisplayList(ref data.displayListId);
            OglUtilitiesMan.SafeDeleteDisplayList(ref data.displayListIdNoColorData);
            OglUtilitiesMan.SafeDeleteVertexBufferObject(ref data.dataVbo);
            OglUtilitiesMan.SafeDeleteVertexBufferObject(ref data.indexVbo);
        }

        /// <summary>Rebuilds the drawing groups from the verifier and asks for a redraw.</summary>
        private void Triangulate(bool isCapturing)
        {
            m_triangulationBufferHasBeenModified = true;
            m_triangulationBufferModificationCount++;
            RaiseRedrawRequired();
        }

        private unsafe void DrawAbstractRendererData(bool isPicking)
        {
            glDataForTriangles = new List<GlData>(glDataByGroupsForTriangles.Values);
            glDataForLines = new List<GlData>(glDataByGroupsForLines.Values);
            bool useVbos = glDataForTriangles.TrueForAll(g => g.dataVbo != -1);
            DrawGlDataSet(glDataForTriangles, null, false, isPicking, useVbos);
            DrawGlDataSet(glDataForLines, null, true, isPicking, useVbos);
        }

        private unsafe void DrawLinesPickingWithVbos(List<GlData> data, NativeVisibilityMap* visibility) { DrawVbos(data, PrimitiveType.Lines, true); }
        private unsafe void DrawLinesPickingWithDisplayLists(List<GlData> data, NativeVisibilityMap* visibility) { DrawLists(data, true); }
        private unsafe void DrawLinesWithVbos(List<GlData> data, NativeVisibilityMap* visibility) { DrawVbos(data, PrimitiveType.Lines, false); }
        private unsafe void DrawLinesWithDisplayLists(List<GlData> data, NativeVisibilityMap* visibility) { DrawLists(data, false); }
        private unsafe void DrawTrianglesPickingWithVbos(List<GlData> data, NativeVisibilityMap* visibility) { DrawVbos(data, PrimitiveType.Triangles, true); }
        private unsafe void DrawTrianglesPickingWithDisplayLists(List<GlData> data, NativeVisibilityMap* visibility) { DrawLists(data, true); }
        private unsafe void DrawTrianglesWithVbos(List<GlData> data, NativeVisibilityMap* visibility) { DrawVbos(data, PrimitiveType.Triangles, false); }
        private unsafe void DrawTrianglesWithDisplayLists(List<GlData> data, NativeVisibilityMap* visibility) { DrawLists(data, false); }

        private void DrawLists(List<GlData> data, bool isPicking)
        {
            foreach (GlData g in data)
            {
                int list = isPicking ? g.displayListIdNoColorData : g.displayListId;
                if (list != 0)
                {
                    GL.CallList(list);
                }
            }
        }

        /// <summary>Draws interleaved position and colour data (six floats a vertex).</summary>
        private void DrawVbos(List<GlData> data, PrimitiveType mode, bool isPicking)
        {
            GL.EnableClientState(ArrayCap.VertexArray);
            foreach (GlData g in data)
            {
                GL.BindBuffer(BufferTarget.ArrayBuffer, g.dataVbo);
                GL.VertexPointer(3, VertexPointerType.Float, 6 * sizeof(float), 0);
                if (!isPicking)
                {
                    GL.EnableClientState(ArrayCap.ColorArray);
                    GL.ColorPointer(3, ColorPointerType.Float, 6 * sizeof(float), 3 * sizeof(float));
                }
                GL.BindBuffer(BufferTarget.ElementArrayBuffer, g.indexVbo);
                GL.DrawElements(mode, g.indexDataLength, DrawElementsType.UnsignedInt, 0);
                GL.DisableClientState(ArrayCap.ColorArray);
            }
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
            GL.DisableClientState(ArrayCap.VertexArray);
        }
    }

    public partial class ShaderRendererIntegration
    {
        private unsafe void FreeNativeResources()
        {
            m_cachingAbstractRenderer = null;
            m_shaderRendererObject = null;
            m_isInitialized = false;
        }
    }

    public partial class HijackedSpaceMouse
    {
        private unsafe void Destroy()
        {
            if (m_nativeSpaceMouse != null)
            {
                Module1.delete(m_nativeSpaceMouse, 16ul);
                m_nativeSpaceMouse = null;
            }
        }
    }

    public partial class SimStreamLabelHandler
    {
        public SimStreamLabelHandler(WelrivikVerification verifier)
        {
            m_verifier = verifier;
        }

        private bool m_showGougeLabels;
        private bool m_showExcessLabels;

        public bool ShowGougeLabels { get { return m_showGougeLabels; } }
        public bool ShowExcessLabels { get { return m_showExcessLabels; } }

        public void SetShowGougeLabels(bool show) { m_showGougeLabels = show; }
        public void SetShowExcessLabels(bool show) { m_showExcessLabels = show; }

        private unsafe void ReleaseNativeHandler()
        {
            if (m_nativeHandler != null)
            {
                Module1.delete(m_nativeHandler, 16ul);
                m_nativeHandler = null;
            }
        }
    }

    public partial class WelrivikCollisionChecker
    {
        private partial class WrappedString
        {
            private static unsafe int ComputeHashCode(misc.mwstring* s)
            {
                string text = NativeHeap.GetPayload<string>(s);
                return text == null ? 0 : text.GetHashCode();
            }

            /// <summary>Frees the engine string when this wrapper owns it.</summary>
            private unsafe void axkf()
            {
                if (canDelete && pString != null)
                {
                    NativeHeap.ReleasePayload(pString);
                    Module1.delete(pString, 16ul);
                }
                pString = null;
            }
        }
    }
}

namespace MeldeRix.OpenGl
{
    public partial class WireframeGeometryRenderer
    {
        /// <summary>Draws the polylines vertex by vertex, each as a line strip.</summary>
        private void DrawUsingGlVertex()
        {
            foreach (InteropPolylineF line in geometry.PolyLines)
            {
                global::Module1.aqso();
                global::Module1.aqsn();
                foreach (Vectorf p in line.Points)
                {
                    global::Module1.glVertex3f(p.X, p.Y, p.Z);
                }
            }
        }
    }
}

namespace MeldeRix.Util
{
    /// <summary>
    /// A worker thread that handles queued jobs in order. While
    /// <see cref="KeepBackgroundThreadRunning"/> is false the thread ends once the queue is empty.
    /// </summary>
    public class JobQueueThread<T> : IDisposable
    {
        private readonly Queue<T> m_jobs = new Queue<T>();
        private readonly Action<T> m_handler;
        private System.Threading.Thread m_thread;
        private bool m_disposed;

        public JobQueueThread(Action<T> handler)
        {
            m_handler = handler;
        }

        public bool KeepBackgroundThreadRunning { get; set; }

        public void Enqueue(T job)
        {
            lock (m_jobs)
            {
                m_jobs.Enqueue(job);
                System.Threading.Monitor.PulseAll(m_jobs);
                if (m_thread == null)
                {
                    m_thread = new System.Threading.Thread(Run) { IsBackground = true };
                    m_thread.Start();
                }
            }
        }

        /// <summary>Waits until every queued job is handled.</summary>
        public void Flush()
        {
            lock (m_jobs)
            {
                while (m_jobs.Count > 0 || m_busy)
                {
                    System.Threading.Monitor.Wait(m_jobs);
                }
            }
        }

        private bool m_busy;

        private void Run()
        {
            while (true)
            {
                T job;
                lock (m_jobs)
                {
                    while (m_jobs.Count == 0)
                    {
                        if (m_disposed || !KeepBackgroundThreadRunning)
                        {
                            m_thread = null;
                            System.Threading.Monitor.PulseAll(m_jobs);
                            return;
                        }
                        System.Threading.Monitor.Wait(m_jobs);
                    }
                    job = m_jobs.Dequeue();
                    m_busy = true;
                }
                try
                {
                    m_handler(job);
                }
                finally
                {
                    lock (m_jobs)
                    {
                        m_busy = false;
                        System.Threading.Monitor.PulseAll(m_jobs);
                    }
                }
            }
        }

        public void Dispose()
        {
            lock (m_jobs)
            {
                m_disposed = true;
                System.Threading.Monitor.PulseAll(m_jobs);
            }
        }
    }
}
