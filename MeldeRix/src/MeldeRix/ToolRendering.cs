/*
 * Draws the tool of the operation at the current simulation position, creating a renderable tool
 * on each draw. Nothing is drawn without a position or when that operation has no tool.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace MeldeRix
{
    public class ToolRendering : RenderingComponent
    {
        public ToolRendering(DataProvider data,
            ISimStreamParameterAdapter @params,
            Rendering mainRender)
            : base(data, @params, mainRender)
        {
        }

        internal override void Draw(List<RenderableItem> transparentItems)
        {
            if (null != SimulationPosition)
            {
                // The index comes from OperationIndex, so the drawn tool follows the operation
                // rather than the individual move.
                var moveIndex = SimulationPosition.OperationIndex;
                var vop = SimulationData.VerifyOperations[moveIndex];
                if (vop.Tool.HasValue)
                {
                    var renderableItem = RenderableItemFactory.CreateRenderableTool(vop.Tool.Value, MainRendering);
                    RenderItems(renderableItem, transparentItems);
                }
            }
        }
    }

}
