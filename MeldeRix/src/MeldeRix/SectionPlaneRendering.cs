/*
 * Draws section planes in OpenGL as square quads with an outline. Each square is built from its
 * plane definition's normal and shift. In a picking pass the quad takes the picking colour instead
 * of the translucent grey. The constructor prepares the int-keyed dictionaries for pick objects
 * and plane sizes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using MeldeRix.Util;
using MeldeRix.OpenGl;

namespace MeldeRix
{

    public partial class SectionPlaneRendering : RenderingComponent
    {
        public SectionPlaneRendering(DataProvider data,
            Simulation simulation,
            ISimStreamParameterAdapter @params,
            Rendering mainRender)
            : base(data, @params, mainRender)
        {
            m_sectionPlanePickObjects = new Dictionary<int, Pair<PickableSectionPlane, PickableSectionPlane>>();
            m_planeSizes = new Dictionary<int, float>();
            m_simulation = simulation;
        }

        /// <summary>
        /// size is the full edge length and is halved here, so the square spans from -size/2 to
        /// +size/2 on both in-plane axes. Nothing is drawn when the definition is missing or
        /// disabled.
        /// </summary>
        void DrawSectionPlane(PickableSectionPlane pickingIdentifier, float size)
        {
            Vectorf p0, p1, p2, p3, normal, yDirection, xDirection;
            Vectorf xShift = null;
            Vectorf origin = new Vectorf(0, 0, 0);
            size *= 0.5f;

            var definition = pickingIdentifier.Definition;
            if (null == definition || !definition.Enabled)
                return;

            normal = definition.NormalDirection.Normalized();
            // When the normal is almost parallel to Z (for a unit normal along Z, 1 - |n·Z| is 0),
            // its % product with Z would be near zero. In that case X is used to build the
            // in-plane x axis instead.
            if (1.0f - System.Math.Abs(normal * Vectorf.UnitZ) < 1e-4f)
                xDirection = (normal % Vectorf.UnitX).Normalized();
            else
                xDirection = (normal % Vectorf.UnitZ).Normalized();
            // This third axis is perpendicular to both the normal and the x axis, so the whole
            // square lies in the plane.
            yDirection = normal % xDirection;

            // pbase_Plane fills xShift by reference from the origin, the normal and the shifted
            // point. xShift is then added to every corner, so the square sits at that offset.
            Vectorf shift = normal * definition.Shift;
            MathUtil.pbase_Plane(origin, normal, shift, ref xShift);

            // Corners go round the square as (-,-), (-,+), (+,+), (+,-) in plane x/y, so neither
            // the quad nor the loop crosses itself. For example, size 10 gives a half of 5 and p0
            // = -5·x - 5·y + xShift.
            float leftCoord = -size;
            {
                var yShift = yDirection * leftCoord;
                p0 = xDirection * leftCoord + yShift + xShift;
            }

            {
                var yShift = yDirection * size;
                p1 = xDirection * leftCoord + yShift + xShift;
            }

            {
                var yShift = yDirection * size;
                p2 = xDirection * size + yShift + xShift;
            }

            {
                var yShift = yDirection * leftCoord;
                p3 = xDirection * size + yShift + xShift;
            }

            // All attributes are pushed, so the PopAttrib at the end undoes the lighting, culling,
            // blend and depth-mask changes made below.
            GL.PushAttrib(AttribMask.AllAttribBits);
            GL.ColorMaterial(MaterialFace.FrontAndBack, ColorMaterialParameter.AmbientAndDiffuse);
            GL.Disable(EnableCap.Lighting);
            GL.Enable(EnableCap.ColorMaterial);
            GL.Disable(EnableCap.CullFace);

            // When no picking colour is applied, the plane is drawn as 20% opaque grey. Depth
            // writes are off, so it does not block objects drawn after it.
            if (!MainRendering.UpdatePickingColorIfRequired(pickingIdentifier))
            {
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                GL.Enable(EnableCap.Blend);
                GL.DepthMask(false);
                GL.Color4(0.5f, 0.5f, 0.5f, 0.2f);
            }

            GL.Begin(BeginMode.Quads);
            GL.Normal3(normal.X, normal.Y, normal.Z);
            GL.Vertex3(p0.X, p0.Y, p0.Z);
            GL.Vertex3(p1.X, p1.Y, p1.Z);
            GL.Vertex3(p2.X, p2.Y, p2.Z);
            GL.Vertex3(p3.X, p3.Y, p3.Z);
            GL.End();

            // The outline is drawn without blending, and its line width is scaled by the
            // simulation parameters.
            GL.Disable(EnableCap.Blend);
            GL.LineWidth(SimulationParameters.GetLineWidthScale());
            GL.Begin(BeginMode.LineLoop);
            GL.Vertex3(p0.X, p0.Y, p0.Z);
            GL.Vertex3(p1.X, p1.Y, p1.Z);
            GL.Vertex3(p2.X, p2.Y, p2.Z);
            GL.Vertex3(p3.X, p3.Y, p3.Z);
            GL.Vertex3(p0.X, p0.Y, p0.Z);
            GL.End();

            GL.PopAttrib();
        }

        
        Dictionary<int, Pair<PickableSectionPlane, PickableSectionPlane>> m_sectionPlanePickObjects;
        Dictionary<int, float> m_planeSizes;
        readonly Simulation m_simulation;
    }

}
