/*
 * Wires a renderer to a verifier. The constructor creates empty per-group GL data for triangles
 * and lines and a section plane renderer, then subscribes to the verifier's redraw requests.
 * Triangulate marks the triangulation buffer as modified and raises a redraw. Drawing copies the
 * groups into lists and draws triangles and lines from vertex buffer objects or from display
 * lists; the picking variants leave the colours out. FreeGroup deletes a group's GL objects, and
 * ReleaseNativeResources deletes the native renderer and clears its pointer.
 */
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;
using MeldeRix.Graphics.OpenGL;
using MeldeRix.OpenGl;

namespace MeldeRix
{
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
            // The verifier's event keeps a reference to this renderer through the handler for as
            // long as the subscription stays.
            verifier.RedrawNeeded += verifier_RedrawNeeded;
        }

        /// <summary>Whether the verifier's triangulation is drawn by this renderer.</summary>
        public bool AbstractRendering
        {
            // Becomes true once GL is initialised or any triangle or line group exists.
            get { return m_isGLInitialized || glDataByGroupsForTriangles.Count > 0 || glDataByGroupsForLines.Count > 0; }
        }

        /// <summary>The box of the stock as last triangulated.</summary>
        public BoundingBoxFromOpenGL GetZoomBoxFromOpenGL(bool visibleOnly)
        {
            // visibleOnly makes no difference here; each call wraps the current m_stockBBox in a
            // fresh result.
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
            // Deletes both display lists (with and without colour data) and both buffers of the
            // group, passed by ref so the helper can update the stored ids.
            OglUtilitiesMan.SafeDeleteDisplayList(ref data.displayListId);
            OglUtilitiesMan.SafeDeleteDisplayList(ref data.displayListIdNoColorData);
            OglUtilitiesMan.SafeDeleteVertexBufferObject(ref data.dataVbo);
            OglUtilitiesMan.SafeDeleteVertexBufferObject(ref data.indexVbo);
        }

        /// <summary>Rebuilds the drawing groups from the verifier and asks for a redraw.</summary>
        private void Triangulate(bool isCapturing)
        {
            // Marks the buffer as modified and bumps the count; isCapturing does not change what
            // happens here. The redraw is raised last, so a handler already sees the updated flag
            // and count.
            m_triangulationBufferHasBeenModified = true;
            m_triangulationBufferModificationCount++;
            RaiseRedrawRequired();
        }

        private unsafe void DrawAbstractRendererData(bool isPicking)
        {
            // New lists are built from the dictionaries' values on every draw. Their order is the
            // dictionary's enumeration order, not the order of the group keys.
            glDataForTriangles = new List<GlData>(glDataByGroupsForTriangles.Values);
            glDataForLines = new List<GlData>(glDataByGroupsForLines.Values);
            // VBOs are used for both sets only when every triangle group has a data buffer (id not
            // -1). With no triangle groups, TrueForAll returns true, so VBOs are chosen.
            bool useVbos = glDataForTriangles.TrueForAll(g => g.dataVbo != -1);
            DrawGlDataSet(glDataForTriangles, null, false, isPicking, useVbos);
            DrawGlDataSet(glDataForLines, null, true, isPicking, useVbos);
        }

        /// <summary>
        /// The eight variants map onto two helpers. Picking versions pass isPicking as true, and
        /// none of them reads the visibility map.
        /// </summary>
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
                // Id 0 marks a group without that list, and such a group is skipped.
                if (list != 0)
                {
                    GL.CallList(list);
                }
            }
        }

        /// <summary>Draws interleaved position and colour data (six floats a vertex).</summary>
        private void DrawVbos(List<GlData> data, PrimitiveType mode, bool isPicking)
        {
            // Vertex arrays are enabled once for all groups. Colour arrays are turned on per group
            // and off after each draw, so that a later picking draw doesn't keep the colour array
            // enabled.
            GL.EnableClientState(ArrayCap.VertexArray);
            foreach (GlData g in data)
            {
                GL.BindBuffer(BufferTarget.ArrayBuffer, g.dataVbo);
                // The stride is 6 floats (24 bytes): the position is the first 3 floats, and the
                // colour is the next 3 at byte offset 12.
                GL.VertexPointer(3, VertexPointerType.Float, 6 * sizeof(float), 0);
                if (!isPicking)
                {
                    GL.EnableClientState(ArrayCap.ColorArray);
                    GL.ColorPointer(3, ColorPointerType.Float, 6 * sizeof(float), 3 * sizeof(float));
                }
                GL.BindBuffer(BufferTarget.ElementArrayBuffer, g.indexVbo);
                // Reads indexDataLength unsigned int indices from the bound element buffer,
                // starting at offset 0.
                GL.DrawElements(mode, g.indexDataLength, DrawElementsType.UnsignedInt, 0);
                GL.DisableClientState(ArrayCap.ColorArray);
            }
            // Unbinding both buffers returns GL to client-memory arrays for any drawing code that
            // runs afterwards.
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);
            GL.DisableClientState(ArrayCap.VertexArray);
        }
    }
}
