using System;
using static mwZENNOMEXSimVisualization.mwMachineTreeViewModel;

namespace MeldeRix
{
    /// <summary>
    /// An item of type mwGeometryNode
    /// </summary>
    /// <remarks>
    /// Use this class to handle picking and drawing of mwGeometryNodes, typically defined in a machine configuration xml file.
    /// </remarks>
    public partial class RenderableNode : RenderableItem, IDisposable
    {
        #region members
        unsafe mwZENNOMEXSimVisualization.mwMachineTreeViewModel* m_viewModel;
        unsafe cncsim.mwGeometryNode* m_node;
        unsafe NativeLayouts.IntStorage* m_nodeIdList;
        object m_pickable;
        ManagedTransformationMatrix m_cachedMatrix;
        bool m_nodeInvalid;
        #endregion

        /// <summary>
        /// Saves the current render state of the node
        /// </summary>
        public unsafe override void BeforeDraw()
        {
            // caching the render state to avoide calling it between every visibility check, e.g. like in the picking phase:
            m_cachedMatrix = new ManagedTransformationMatrix(Helper.mwMachineItemNode_GetRenderState((cncsim.mwMachineItemNode*)m_node));
        }


        /// <summary>
        /// Draws this object.
        /// </summary>
        public override unsafe void Draw()
        {
            var drawMode = DrawMode.kWithLighting;
            // During picking the node is drawn in its picking color instead of lit.
            if (rendering.UpdatePickingColorIfRequired(GetPickable()))
                drawMode = DrawMode.kPickingColor;

            // Attributes are restored after the native draw so it cannot change GL state for the
            // next item.
            Helper.glPushAttrib(Misc.GL_ALL_ATTRIB_BITS);           
            Helper.mwMachineTreeViewModel_DrawMachineNodes(m_viewModel, drawMode, m_nodeIdList);
            Helper.glPopAttrib();
        }

        /// <summary>
        /// Gets the center point of the item's bounding box in either the model or tool space.
        /// </summary>
        public override Vectorf GetCenterPoint()
        {
            var matrix = m_cachedMatrix;
            // Column 3 of the cached matrix holds the translation, so the center is taken as the
            // node origin.
            return new Vectorf(matrix[0,3], matrix[1, 3], matrix[2, 3]);
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseNode();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
