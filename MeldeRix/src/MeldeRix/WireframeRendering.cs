/*
 * Draws wireframe geometries from the simulation data. They are first merged by colour and width
 * into combined geometries, each with one registered renderer. Those renderers are then drawn
 * whenever the show-wireframe option is on. Merging waits for complete verification operations and
 * at least one geometry, and runs once per instance.
 */
using System.Collections.Generic;
using MeldeRix.Graphics;
using MeldeRix.OpenGl;
using System.Drawing;

namespace MeldeRix
{
    public class WireframeRendering : RenderingComponent
    {
        public WireframeRendering(DataProvider data, ISimStreamParameterAdapter @params, Rendering mainRender, bool useDynamicStockPosition) : base(data, @params, mainRender)
        {
            m_renderers = new List<WireframeGeometryRenderer>();
            m_isInitialized = false;
            m_useDynamicStockPosition = useDynamicStockPosition;
        }

        internal override void Draw(List<RenderableItem> transparentItems)
        {
            // do once when verification and data is done
            if (null != SimulationData.Geometries)
            {
                // Merging runs once. After m_isInitialized is set, later changes to Geometries are
                // not reflected in the renderers.
                if (SimulationData.VerifyOperations.IsComplete && SimulationData.Geometries.Count > 0 && !m_isInitialized)
                {
                    var concatenated = new List<WireframeGeometry>();
                    foreach (var geom in SimulationData.Geometries)
                    {
                        WireframeGeometry container = null;
                        // A linear search finds a container with equal colour and width. For
                        // example, (red,1), (blue,1), (red,1), (red,2) give three containers:
                        // red/1 with the first and third geometries' polylines, then blue/1 and
                        // red/2.
                        foreach (var existing in concatenated)
                        {
                            var color = existing.Color;
                            if (geom.Color == color && geom.Width == existing.Width)
                            {
                                container = existing;
                                break;
                            }
                        }

                        if (null == container)
                        {
                            container = new WireframeGeometry();
                            var color = geom.Color;
                            container.Color = color;
                            container.Width = geom.Width;
                            concatenated.Add(container);
                        }
                        // Polylines are appended in geometry order, so each container keeps the
                        // source order of its members.
                        container.AddRange(geom.PolyLines);
                    }

                    foreach (var geom in concatenated)
                    {
                        var wireframeRenderer = new WireframeGeometryRenderer(geom, SimulationParameters);
                        MainRendering.broadcaster.Register(wireframeRenderer);
                        m_renderers.Add(wireframeRenderer);
                    }

                    m_isInitialized = true;
                }
            }

            // Renderers stay registered while the option is off; only the drawing is skipped.
            if (SimulationParameters.GetShowWireframeGeometries())
            {
                if (m_renderers.Count > 0)
                {
                    // Push/PopMatrix keeps any transform the renderers apply from affecting later
                    // drawing.
                    OpenTK.Graphics.OpenGL.GL.PushMatrix();
                    foreach (var renderer in m_renderers)
                    {
                        MainRendering.RenderMeshRenderer(renderer, renderer, false);
                    }
                    OpenTK.Graphics.OpenGL.GL.PopMatrix();
                }
            }
        }

        internal override void FreeResources()
        {
            foreach (var renderer in m_renderers)
            {
                renderer.FreeResources();
            }
        }

        readonly List<WireframeGeometryRenderer> m_renderers;
        bool m_isInitialized;
        readonly bool m_useDynamicStockPosition;
    }

}
