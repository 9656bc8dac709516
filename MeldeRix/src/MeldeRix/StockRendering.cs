/*
 * Draws one renderable item per verifier component that has a verification. Each item is created
 * on first use from the verification and the stock's label handler, then cached by component. The
 * items' abstract renderers are collected so FreeResources can release them after the base class
 * frees its own.
 */
using System.Collections.Generic;

namespace MeldeRix
{
    public class StockRendering : RenderingComponent
    {
        public StockRendering(DataProvider data,
            ISimStreamParameterAdapter @params, Rendering mainRender, MultiVerifier verify, Simulation simulation) :
            base(data, @params, mainRender)
        {
            m_verify = verify;
            m_renderableItems = new Dictionary<LatheComponents, RenderableItem>();
            m_abstractRenderers = new List<SimStreamAbstractRenderer>();
            m_simulation = simulation;
        }

        internal override void Draw(List<RenderableItem> transparentItems)
        {
            RenderableItem renderableItem = null;
            foreach (var stock in m_verify.AllComponents)
            {
                var verification = m_verify[stock];
                if (verification != null)
                {
                    renderableItem = null;
                    // On a component's first appearance its item and abstract renderer are cached.
                    // Later draws reuse the cached item.
                    if (!m_renderableItems.TryGetValue(stock, out renderableItem))
                    {
                        // The component's integer value indexes the simulation's stock list, and
                        // that stock must be a VerificationSimulationStock. Any other type throws
                        // InvalidCastException at this cast.
                        var labelHandler = ((VerificationSimulationStock)m_simulation.Stocks[(int)stock]).LabelHandler;
                        renderableItem = RenderableItemFactory.CreateRenderableVerifer(MainRendering, verification, stock, labelHandler);
                        m_renderableItems.Add(stock, renderableItem);
                        m_abstractRenderers.Add(verification.myAbstractRenderer);
                    }

                    RenderItem(renderableItem, transparentItems);
                }
            }
            
        }

        /// <summary>
        /// Base resources are freed first, then each abstract renderer collected in Draw.
        /// </summary>
        internal override void FreeResources()
        {
            base.FreeResources();
            foreach (var abstractRenderer in m_abstractRenderers)
            {
                abstractRenderer.FreeResources();
            }
        }

        /// <summary>
        /// The caller must pass a component that has a verification, because the indexer's result
        /// is used without a null check. The method asks that verification's renderer for its zoom
        /// box with false.
        /// </summary>
        public BoundingBoxFromOpenGL GetVisibleStockBoundingBox(LatheComponents stock)
        {
            return m_verify[stock].myAbstractRenderer.GetZoomBoxFromOpenGL(false);
        }

        readonly MultiVerifier m_verify;
        readonly Dictionary<LatheComponents, RenderableItem> m_renderableItems;
        readonly List<SimStreamAbstractRenderer> m_abstractRenderers;
        Simulation m_simulation;
    }

}
