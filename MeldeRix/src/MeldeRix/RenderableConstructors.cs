/*
 * Supplies the constructors and small members of the renderable tool-part meshes and related
 * types, a cache of tool meshes made by revolving tool profiles, section-plane state and thin
 * OpenGL wrappers. The part-mesh constructors pass the data provider and rendering to their base
 * and keep the tool in m_tool. Block drill meshes also keep one drill of a block tool and a
 * caller-given index. ToolMeshRendererContainer builds one MeshRenderer per tool on the first
 * request by turning the tool's profile about Z, registers it with the redraw broadcaster, and
 * serves it again under a lock on later requests. SectionPlaneRenderer stores two planes set
 * through paired setters, and GL casts C-style enum values to OpenTK's enums.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MeldeRix
{
    partial class RenderableToolPartMesh
    {
        /// <summary>
        /// Keeps the tool this part mesh is drawn for; the rendering objects go to the base.
        /// </summary>
        protected RenderableToolPartMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool)
            : base(dataProvider, rendering)
        {
            m_tool = tool;
        }
    }

    partial class RenderableMillingToolPartMesh
    {
        protected RenderableMillingToolPartMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool)
            : base(dataProvider, rendering, tool)
        {
        }
    }

    partial class RenderableLatheToolPartMesh
    {
        protected RenderableLatheToolPartMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool)
            : base(dataProvider, rendering, tool)
        {
        }
    }

    partial class WireToolToRenderHolder
    {
        protected WireToolToRenderHolder(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool)
            : base(dataProvider, rendering, tool)
        {
        }
    }

    partial class RenderableMillingToolArborMesh
    {
        /// <summary>
        /// The concrete part meshes add nothing of their own and rely on the base constructor chain
        /// to store the tool.
        /// </summary>
        public RenderableMillingToolArborMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool) : base(dataProvider, rendering, tool) { }
    }

    partial class RenderableMillingToolShaftMesh
    {
        public RenderableMillingToolShaftMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool) : base(dataProvider, rendering, tool) { }
    }

    partial class RenderableMillingToolFluteMesh
    {
        public RenderableMillingToolFluteMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool) : base(dataProvider, rendering, tool) { }
    }

    partial class RenderableLatheToolHolderMesh
    {
        public RenderableLatheToolHolderMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool) : base(dataProvider, rendering, tool) { }
    }

    partial class RenderableLatheToolInserterMesh
    {
        public RenderableLatheToolInserterMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool) : base(dataProvider, rendering, tool) { }
    }

    partial class WireToolToRenderLowerHolder
    {
        public WireToolToRenderLowerHolder(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool) : base(dataProvider, rendering, tool) { }
    }

    partial class WireToolToRenderUpperHolder
    {
        public WireToolToRenderUpperHolder(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool) : base(dataProvider, rendering, tool) { }
    }

    internal partial class RenderableKinematicNode
    {
        /// <summary>
        /// Keeps the kinematic node this item draws; the provider and rendering go to the base.
        /// </summary>
        public RenderableKinematicNode(DataProvider dataProvider, Rendering rendering, KinematicNode node)
            : base(dataProvider, rendering)
        {
            this.node = node;
        }
    }

    internal partial class RenderableBlockDrillHolderMesh
    {
        public RenderableBlockDrillHolderMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool)
            : base(dataProvider, rendering)
        {
            m_tool = tool;
        }
    }

    internal partial class RenderableBlockDrillArborMesh
    {
        /// <summary>
        /// A block drill mesh keeps both the whole block tool (m_bigTool) and the one drill it
        /// draws (m_tool), together with the index the caller passes for that drill.
        /// </summary>
        public RenderableBlockDrillArborMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool, BlockDrillTool drill, int index)
            : base(dataProvider, rendering)
        {
            m_bigTool = tool;
            m_tool = drill;
            m_index = index;
        }
    }

    internal partial class RenderableBlockDrillShaftMesh
    {
        /// <summary>
        /// Same three fields as the arbor mesh.
        /// </summary>
        public RenderableBlockDrillShaftMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool, BlockDrillTool drill, int index)
            : base(dataProvider, rendering)
        {
            m_bigTool = tool;
            m_tool = drill;
            m_index = index;
        }
    }

    internal partial class RenderableBlockDrillFluteMesh
    {
        /// <summary>
        /// Same three fields as the arbor and shaft meshes.
        /// </summary>
        public RenderableBlockDrillFluteMesh(DataProvider dataProvider, Rendering rendering, ToolWithMetaData tool, BlockDrillTool drill, int index)
            : base(dataProvider, rendering)
        {
            m_bigTool = tool;
            m_tool = drill;
            m_index = index;
        }
    }

    public partial class RenderableNode
    {
        /// <summary>The object reported when this node is picked: the given one, else the node.</summary>
        private object GetPickable()
        {
            return m_pickable ?? this;
        }

        /// <summary>
        /// Clears the references to the node, its view model and its id list, and sets
        /// m_nodeInvalid. Calling it again changes nothing further.
        /// </summary>
        private unsafe void ReleaseNode()
        {
            m_node = null;
            m_viewModel = null;
            m_nodeIdList = null;
            m_nodeInvalid = true;
        }
    }

    /// <summary>
    /// Mesh renderers of the tool parts, made once per tool from its profile turned about the tool
    /// axis.
    /// </summary>
    public class ToolMeshRendererContainer
    {
        /// <summary>
        /// The number of angular steps in one revolution: 24 sectors of 15 degrees each, so a round
        /// profile becomes a 24-sided surface.
        /// </summary>
        private const int Sectors = 24;
        private readonly Graphics.RedrawRequiredBroadcaster m_broadcaster;
        private readonly float m_profileTolerance;
        /// <summary>
        /// One renderer per tool, keyed by the ManagedTool. Entries are only ever added here;
        /// FreeResources frees their resources but never removes them.
        /// </summary>
        private readonly Dictionary<ManagedTool, MeshRenderer> m_renderers = new Dictionary<ManagedTool, MeshRenderer>();

        public ToolMeshRendererContainer(Graphics.RedrawRequiredBroadcaster broadcaster, float profileTolerance)
        {
            m_broadcaster = broadcaster;
            m_profileTolerance = profileTolerance;
        }

        /// <summary>
        /// All four part getters return the same cached renderer for a given tool, built from that
        /// tool's single profile.
        /// </summary>
        public MeshRenderer GetHolderMeshVBO(ManagedTool tool) { return Get(tool); }
        public MeshRenderer GetArborMeshVBO(ManagedTool tool) { return Get(tool); }
        public MeshRenderer GetShaftMeshVBO(ManagedTool tool) { return Get(tool); }
        public MeshRenderer GetFluteMeshVBO(ManagedTool tool) { return Get(tool); }

        /// <summary>
        /// Takes the same lock as Get. The dictionary entries stay, so a later Get returns the same
        /// renderer objects rather than building new ones.
        /// </summary>
        public void FreeResources()
        {
            lock (m_renderers)
            {
                foreach (MeshRenderer r in m_renderers.Values)
                {
                    r.FreeResources();
                }
            }
        }

        private MeshRenderer Get(ManagedTool tool)
        {
            // With no tool or no profile there is nothing to revolve, so callers get null and must
            // handle it.
            if (tool == null || tool.Profile == null)
            {
                return null;
            }
            // The lock makes the check and the add one step, so two threads asking for the same
            // tool build and register only one renderer.
            lock (m_renderers)
            {
                MeshRenderer renderer;
                if (!m_renderers.TryGetValue(tool, out renderer))
                {
                    // A new renderer is built, registered with the broadcaster and then cached.
                    // Later calls hit the cache, so each renderer is registered only once.
                    renderer = new MeshRenderer(Meshf.FromVertices(Revolve(tool.Profile.Points)));
                    m_broadcaster.Register(renderer);
                    m_renderers[tool] = renderer;
                }
                return renderer;
            }
        }

        /// <summary>Triangles of the surface made by turning the (radius, height) profile about Z.</summary>
        private static float[] Revolve(List<Point2d<float>> profile)
        {
            // The result is a flat list of x, y, z floats, three vertices per triangle, ready for
            // Meshf.FromVertices.
            var v = new List<float>();
            // Each consecutive pair of profile points forms one band. A profile with fewer than
            // two points gives an empty array.
            for (int i = 0; i + 1 < profile.Count; i++)
            {
                for (int s = 0; s < Sectors; s++)
                {
                    // a0 and a1 are the bounding angles of sector s; for s = 0 they are 0 and
                    // 2π/24.
                    double a0 = 2 * System.Math.PI * s / Sectors, a1 = 2 * System.Math.PI * (s + 1) / Sectors;
                    Point2d<float> p = profile[i], q = profile[i + 1];
                    // The corners run p at a0, q at a0, q at a1, p at a1. For example, profile
                    // point (2, 5) at a0 = 0 maps to (2, 0, 5): the radius lands on X and the
                    // height on Z.
                    float[] quad =
                    {
                        (float)(p.X * System.Math.Cos(a0)), (float)(p.X * System.Math.Sin(a0)), p.Y,
                        (float)(q.X * System.Math.Cos(a0)), (float)(q.X * System.Math.Sin(a0)), q.Y,
                        (float)(q.X * System.Math.Cos(a1)), (float)(q.X * System.Math.Sin(a1)), q.Y,
                        (float)(p.X * System.Math.Cos(a1)), (float)(p.X * System.Math.Sin(a1)), p.Y,
                    };
                    // Splits the quad into triangles (0,1,2) and (0,2,3), which share the diagonal
                    // 0–2. Changing this order would flip the triangles' winding.
                    int[] order = { 0, 1, 2, 0, 2, 3 };
                    foreach (int k in order)
                    {
                        v.Add(quad[k * 3]);
                        v.Add(quad[k * 3 + 1]);
                        v.Add(quad[k * 3 + 2]);
                    }
                }
            }
            // Each band and sector gives 6 vertices of 3 floats. For example, a 3-point profile
            // gives 2 × 24 × 18 = 864 floats.
            return v.ToArray();
        }
    }
}

namespace MeldeRix.Graphics.OpenGL
{
    /// <summary>
    /// The two section planes of a verifier's renderer.
    /// </summary>
    public partial class SectionPlaneRenderer
    {
        /// <summary>
        /// Both normals start as +Z. The shifts, flags and colours start at their defaults: 0,
        /// false and Color.Empty.
        /// </summary>
        private Vectorf m_firstNormal = Vectorf.UnitZ, m_secondNormal = Vectorf.UnitZ;
        private float m_firstShift, m_secondShift;
        private bool m_firstEnabled, m_secondEnabled;
        private Color m_firstColor, m_secondColor;

        /// <summary>
        /// Each plane is a normal plus a shift along it, set together in one call; enabling and
        /// colour are set separately.
        /// </summary>
        public void SetFirstSectionPlane(Vectorf normal, float shift) { m_firstNormal = normal; m_firstShift = shift; }
        public void SetFirstSectionPlaneEnabled(bool enabled) { m_firstEnabled = enabled; }
        public void SetFirstSectionColor(Color color) { m_firstColor = color; }
        public void SetSecondSectionPlane(Vectorf normal, float shift) { m_secondNormal = normal; m_secondShift = shift; }
        public void SetSecondSectionPlaneEnabled(bool enabled) { m_secondEnabled = enabled; }
        public void SetSecondSectionColor(Color color) { m_secondColor = color; }

        public bool FirstSectionPlaneEnabled { get { return m_firstEnabled; } }
        public bool SecondSectionPlaneEnabled { get { return m_secondEnabled; } }

        /// <summary>
        /// Deletes the native renderer through Module1 and clears the pointer, so a repeated call
        /// does nothing.
        /// </summary>
        private unsafe void ReleaseRenderer()
        {
            if (pRenderer != null)
            {
                Module1.delete(pRenderer, 16ul);
                pRenderer = null;
            }
        }
    }
}

namespace MeldeRix.Graphics.OpenGL.Wrapper
{
    /// <summary>OpenGL attribute groups, by their OpenGL names.</summary>
    public enum AttribMask : uint
    {
        /// <summary>
        /// These values equal OpenGL's own constants, so the casts in GL below keep their meaning
        /// in OpenTK's enums.
        /// </summary>
        GL_LIGHTING_BIT = 0x00000040,
        GL_ALL_ATTRIB_BITS = 0x000FFFFF,
    }

    /// <summary>OpenGL light model parameters, by their OpenGL names.</summary>
    public enum LightModelParam : uint
    {
        GL_LIGHT_MODEL_TWO_SIDE = 0x0B52,
    }

    /// <summary>
    /// OpenGL calls with the C API's argument types, each handed to OpenTK's GL.
    /// </summary>
    public static class GL
    {
        /// <summary>
        /// Each wrapper casts the uint to the matching OpenTK enum, so the value passed has to be
        /// an OpenGL constant of the right kind, such as those in the enums above.
        /// </summary>
        public static void PushAttrib(uint mask) { OpenTK.Graphics.OpenGL.GL.PushAttrib((OpenTK.Graphics.OpenGL.AttribMask)mask); }
        public static void PopAttrib() { OpenTK.Graphics.OpenGL.GL.PopAttrib(); }
        public static void LightModelf(uint pname, float param) { OpenTK.Graphics.OpenGL.GL.LightModel((OpenTK.Graphics.OpenGL.LightModelParameter)pname, param); }
    }
}
