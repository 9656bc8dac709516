/*
 * Shared base for tool part meshes: it holds the tool, decides visibility and wraps drawing in a
 * lighting state change.
 */
using MeldeRix.Graphics.OpenGL.ImmediateModeRenderer;
using MeldeRix.Graphics.OpenGL.Wrapper;
using MeldeRix.Util;

namespace MeldeRix
{
    abstract partial class RenderableToolPartMesh : RenderableMesh, RenderableToolUtil.IRenderableToolPart
    {
        protected ToolWithMetaData m_tool;

        public abstract bool ShowToolPart();

        /// <summary>
        /// Parts that RenderableToolUtil rejects for the current position are hidden; otherwise the
        /// global tool visibility setting applies.
        /// </summary>
        public override ComponentVisibility GetVisibility()
        {
            SimulationPosition simulationPosition = SimulationPosition;
            if (!RenderableToolUtil.ShouldToolPartBeRendered(dataProvider.VerifyOperations, simulationPosition, this))
            {
                return ComponentVisibility.CV_HIDE; 
            }
            return rendering.m_paramAdapter.GetTool();
        }

        public override void Draw()
        {
            // Saving the lighting bit lets PopAttrib restore the caller's two-sided lighting
            // setting after one-sided lighting is forced for the mesh.
            GL.PushAttrib((uint)AttribMask.GL_LIGHTING_BIT);
            GL.LightModelf((uint)LightModelParam.GL_LIGHT_MODEL_TWO_SIDE, 0.0f);

            base.Draw();
            GL.PopAttrib();
            return;
        }
        
    }
}
