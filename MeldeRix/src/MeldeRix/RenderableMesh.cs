using System.Drawing;
using MeldeRix.OpenGl;
using OpenTK.Graphics.OpenGL;

namespace MeldeRix
{
    /// <summary>
    /// A renderable item drawn by a mesh renderer: the derived item gives the renderer, its colour,
    /// its transparency and its placement; this class draws it in place.
    /// </summary>
    public abstract class RenderableMesh : RenderableItem
    {
        protected RenderableMesh(DataProvider dataProvider, Rendering rendering)
            : base(dataProvider, rendering)
        {
        }

        protected abstract MeshRenderer GetMeshRenderer();

        protected abstract Color GetColor();

        protected abstract float GetAlpha();

        /// <summary>
        /// Placement of the mesh; the identity unless the item moves.
        /// </summary>
        protected virtual ManagedTransformationMatrix GetPosition()
        {
            return new ManagedTransformationMatrix();
        }

        public override void Draw()
        {
            MeshRenderer renderer = GetMeshRenderer();
            if (renderer == null)
            {
                return;
            }
            renderer.MeshFrontColor = GetColor();
            renderer.AlphaChannel = GetAlpha();
            var matrix = new OpenTK.Matrix4();
            OglUtilitiesMan.MatrixHomogenousToOpenGL(GetPosition(), ref matrix);
            GL.PushMatrix();
            GL.MultMatrix(ref matrix);
            rendering.RenderMeshRenderer(renderer, this, false);
            GL.PopMatrix();
        }

        /// <summary>
        /// Centre of the mesh's bounding box, placed like the mesh.
        /// </summary>
        public override Vectorf GetCenterPoint()
        {
            MeshRenderer renderer = GetMeshRenderer();
            if (renderer == null || renderer.Mesh == null)
            {
                return null;
            }
            BoundingBoxf box = renderer.Mesh.GetBoundingBox();
            return box.IsEmpty ? null : box.Center.TransformedPoint(GetPosition().ToPureManagedMatrix());
        }
    }
}
