/*
 * Renders the verifier's stock. Its visibility follows the adapter's stock setting. A fallback
 * mesh renderer is found by searching the kinematic nodes for the stock node whose component
 * matches aStockComponent.
 */
using System.Collections.Generic;
using MeldeRix.Graphics;

namespace MeldeRix
{
    using KinStockMap = System.Collections.Generic.IDictionary<LatheComponents, KinematicTree.StockInfo>;

    internal partial class RenderableVerifier : RenderableItem
    {
        /// <summary>
        /// Selects which kinematic stock node GetFallbackMeshRenderer picks.
        /// </summary>
        private LatheComponents aStockComponent;
        private Vectorf centerPoint;
#pragma warning disable 169
        private WelrivikVerification verifier;
#pragma warning restore 169
        private bool wasDrawAlreadyCalled;

        #region Section Plane members
        SectionPlaneDefinition cachedPrimarySectionPlane;
        SectionPlaneDefinition cachedSecondarySectionPlane;
        #endregion

        #region Label picking members
        PickableVerifier pickableVerifier;
        PickableLabelHandler pickingObjectVerifierLabel;
        IVerifyLabelHandler m_labelHandler;
        #endregion

        public override ComponentVisibility GetVisibility()
        {            
            return rendering.m_paramAdapter.GetStockVis();
        }

        private MeshRenderer GetFallbackMeshRenderer()
        {
            // If no stock node has the component, knode stays null and null is passed to
            // GetMeshRenderer. If several match, the first one in Items is used.
            KinematicNode knode = null;
            foreach (KinematicNode kn in dataProvider.Kinematics.Items)
            {
                if (kn.IsStock && kn.comp == aStockComponent)
                {
                    knode = kn;
                    break;
                }
            }
            return rendering.GetMeshRenderer(knode);
        }
    }
}
