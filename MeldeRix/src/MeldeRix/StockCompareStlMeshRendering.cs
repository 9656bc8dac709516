/*
 * Draws the comparison target mesh of the verifier's first verification as a workpiece-coloured
 * mesh, placed per stock at the current simulation move. A MeshRenderer is created lazily and
 * registered with the main rendering's broadcaster. It is torn down and rebuilt when the
 * verification's target mesh changes.
 */
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using MeldeRix.Util;
using MeldeRix.OpenGl;

namespace MeldeRix
{
    public class StockCompareStlMeshRendering : RenderingComponent
    {
        public StockCompareStlMeshRendering(DataProvider data,
            ISimStreamParameterAdapter @params,
            Rendering mainRendering,
            MultiVerifier verify)
            : base(data, @params, mainRendering)
        {
            m_verify = verify;
        }

        internal override void Draw(List<RenderableItem> transparentItems)
        {
            WelrivikVerification verification = null;
            // Only the first component counts: the loop takes one verification and breaks. With no
            // components, verification stays null and nothing is drawn.
            foreach (var stock in m_verify.AllComponents)
            {
                verification = m_verify[stock];
                break;
            }

            if (null != verification)
            {
                // A renderer built for an earlier target is unregistered, stopped and freed before
                // a new one is created, so no renderer for an old mesh stays registered.
                if (null != m_renderer && m_renderer.Mesh != verification.GetTarget())
                {
                    MainRendering.broadcaster.Unregister(m_renderer);
                    m_renderer.StopPreprocessing(false);
                    m_renderer.FreeResources();
                    m_renderer = null;
                }

                // The renderer is left alone while the option is off, so turning the option back
                // on reuses it without rebuilding.
                if (SimulationParameters.GetShowStockCompareStl() && verification.HasTarget())
                {
                    if (null == m_renderer)
                    {
                        m_renderer = new MeshRenderer(verification.GetTarget());
                        MainRendering.broadcaster.Register(m_renderer);
                    }

                    m_renderer.MeshFrontColor = SimulationParameters.GetWorkpieceColor();
                    m_renderer.AlphaChannel = SimulationParameters.GetWorkpieceAlpha();

                    OpenTK.Matrix4 matrix = new OpenTK.Matrix4();

                    // For each stock, the current move's machine position for that stock becomes
                    // an OpenGL matrix, and the mesh is drawn under it. Push/PopMatrix keeps that
                    // transform from reaching other components.
                    foreach (var stockID in SimulationData.Kinematics.Stocks.Keys)
                    {
                        var move = SimulationData.VerifyOperations[this.SimulationPosition.OperationIndex][this.SimulationPosition.MoveIndex];
                        OglUtilitiesMan.MatrixHomogenousToOpenGL(move.MachinePosition[stockID], ref matrix);
                        GL.PushMatrix();
                        GL.MultMatrix(ref matrix);
                        m_renderer.RenderIfPreprocessed();
                        GL.PopMatrix();
                    }
                }
            }
        }

        MultiVerifier m_verify;
        MeshRenderer m_renderer;
    }

}
