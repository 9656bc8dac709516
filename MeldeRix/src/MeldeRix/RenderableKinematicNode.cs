/*
 * Supplies visibility, alpha and color for a kinematic node's mesh based on the node's role:
 * stock, workpiece or fixture. Each role maps to the matching parameter adapter setting. A node
 * with none of these roles makes every role-based lookup throw InvalidOperationException. When the
 * adapter says to use received colors, the color comes from the display info for the node's
 * component, and the role is not checked at all.
 */
using System;
using MeldeRix.Graphics;
using System.Drawing;


namespace MeldeRix
{
    internal partial class RenderableKinematicNode : RenderableMesh
    {
        private KinematicNode node;

        /// <summary>
        /// The roles are tested in the order stock, workpiece, fixture, so a node flagged with more
        /// than one role gets the first match.
        /// </summary>
        public override ComponentVisibility GetVisibility()
        {
            KinematicNode knode = node;
            if (knode.IsStock) {
                return rendering.m_paramAdapter.GetInitialStockVis();
            } else if (knode.IsWorkpiece) {
                return rendering.m_paramAdapter.GetWorkpieceVis();
            } else if (knode.IsFixture) {
                // A center-point fixture is shown only if the current move uses the center point.
                // With no simulation position, useCenterPoint stays false and the fixture is
                // hidden.
                if (node.comp == LatheComponents.CENTER_POINT)
                {
                    bool useCenterPoint = false;
                    if (SimulationPosition != null)
                    {
                        SimulationPosition pos = this.SimulationPosition;
                        useCenterPoint = VerifyMoveUtil.GetMove(dataProvider.VerifyOperations, pos).UseCenterPoint;
                    }
                    if (!useCenterPoint)
                        return ComponentVisibility.CV_HIDE;
                }
                return rendering.m_paramAdapter.GetFixtureVis();
            } else {
                throw new System.InvalidOperationException();
            }
        }

        protected override float GetAlpha()
        {
            KinematicNode knode = node;
            if (knode.IsStock)
            {
                return rendering.m_paramAdapter.GetInitialStockAlpha();
            }
            else if (knode.IsWorkpiece)
            {
                return this.rendering.m_paramAdapter.GetWorkpieceAlpha();
            }
            else if (knode.IsFixture)
            {
                return this.rendering.m_paramAdapter.GetFixtureAlpha();
            }
            else
            {
                throw new System.InvalidOperationException();
            }
        }
        protected override Color GetColor()
        {
            // Received colors come first. With them on, this method returns before the role
            // checks, so it does not throw for a node that has no known role.
            if(rendering.m_paramAdapter.ShouldUseReceivedColors())
            {
                DisplayInfo compInfo = this.dataProvider.RenderingProperties.GetDisplayInfo(node.comp);
                return compInfo.Color;
            }
            KinematicNode knode = node;
            if (knode.IsStock)
            {
                return rendering.m_paramAdapter.GetInitialStockColor();
            }
            else if (knode.IsWorkpiece)
            {
                return this.rendering.m_paramAdapter.GetWorkpieceColor();
            }
            else if (knode.IsFixture)
            {
                return this.rendering.m_paramAdapter.GetFixtureColor();
            }
            else
            {
                throw new System.InvalidOperationException();
            }
        }

        /// <summary>
        /// The mesh renderer is looked up per node in the shared rendering.
        /// </summary>
        protected override MeshRenderer GetMeshRenderer()
        {
            return this.rendering.GetMeshRenderer(this.node);
        }
    }
}
