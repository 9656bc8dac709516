/*
 * Draws each kinematic item of the simulation data by wrapping it in a renderable item. A new item
 * is created on every Draw call and handed to RenderItem.
 */
using System.Collections.Generic;

namespace MeldeRix
{
    public class StockRelatedObjectRendering : RenderingComponent
    {
        public StockRelatedObjectRendering(DataProvider data,
            ISimStreamParameterAdapter @params,
            Rendering mainRender)
            : base(data, @params, mainRender)
        {
        }

        internal override void Draw(List<RenderableItem> transparentItems)
        {
            foreach (var kin in SimulationData.Kinematics.Items)
            {						
				var renderableItem = RenderableItemFactory.CreateRenderableKinematicNode(MainRendering, kin);
				RenderItem(renderableItem, transparentItems);
            }
        }
    }
}
