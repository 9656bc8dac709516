/*
 * Builds the list of renderable parts for a tool, plus single items for kinematic nodes and
 * verifiers. Every item is given rendering.dataProvider and the Rendering itself.
 */
using MeldeRix.Graphics.OpenGL;
using MeldeRix.Graphics.OpenGL.Wrapper;
using System;
using System.Collections.Generic;

namespace MeldeRix
{
    class RenderableItemFactory
    {
        /// <summary>
        /// The private constructor means the class is used only through its static methods.
        /// </summary>
        private RenderableItemFactory()
        {

        }

        /// <summary>
        /// A drill tool returns early with one holder plus an arbor, shaft and flute mesh for each
        /// BlockDrillTools entry, each given that entry's key. Two entries give 1 + 2 × 3 = 7
        /// items.
        /// </summary>
        public static IList<RenderableItem> CreateRenderableTool(ToolWithMetaData tool, Rendering rendering)
        {
            List<RenderableItem> result = new List<RenderableItem>();
            
            if(tool.Type == UBVSToolType.TYPE_DRILLTOOL){
                result.Add(new RenderableBlockDrillHolderMesh(rendering.dataProvider, rendering, tool));
                foreach(KeyValuePair<int, BlockDrillTool> blockDrillTool in tool.BlockDrillTools)
                {
                    result.Add(new RenderableBlockDrillArborMesh(rendering.dataProvider, rendering, tool, blockDrillTool.Value, blockDrillTool.Key));
                    result.Add(new RenderableBlockDrillShaftMesh(rendering.dataProvider, rendering, tool, blockDrillTool.Value, blockDrillTool.Key));
                    result.Add(new RenderableBlockDrillFluteMesh(rendering.dataProvider, rendering, tool, blockDrillTool.Value, blockDrillTool.Key));
                }
                return result;
            }

            // Every other tool gets all nine milling, lathe and wire part meshes, whatever its
            // type. Each part's ShowToolPart checks tool.Type when rendering, so only the matching
            // kind appears.
            result.Add(new RenderableMillingToolHolderMesh(rendering.dataProvider, rendering, tool));
            result.Add(new RenderableMillingToolArborMesh(rendering.dataProvider, rendering, tool));
            result.Add(new RenderableMillingToolShaftMesh(rendering.dataProvider, rendering, tool));
            result.Add(new RenderableMillingToolFluteMesh(rendering.dataProvider, rendering, tool));
            result.Add(new RenderableLatheToolHolderMesh(rendering.dataProvider, rendering, tool));
            result.Add(new RenderableLatheToolInserterMesh(rendering.dataProvider, rendering, tool));
            result.Add(new WireToolToRenderLowerHolder(rendering.dataProvider, rendering, tool));
            result.Add(new WireToolToRenderUpperHolder(rendering.dataProvider, rendering, tool));
            result.Add(new WireToolToRenderWire(rendering.dataProvider, rendering, tool));
        
            return result;
        }

        public static RenderableItem CreateRenderableKinematicNode(Rendering rendering, KinematicNode node)
        {
            return new RenderableKinematicNode(rendering.dataProvider, rendering, node);
        }

        public static RenderableItem CreateRenderableVerifer(Rendering rendering, WelrivikVerification verifier, LatheComponents comp, IVerifyLabelHandler labelHandler)
        {
            return new RenderableVerifier(rendering.dataProvider, rendering, verifier, comp, labelHandler);
        }
    }
}
