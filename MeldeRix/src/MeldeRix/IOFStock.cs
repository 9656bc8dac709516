using MeldeRix.GeometricPrimitives;
using System;

namespace MeldeRix
{
    /// <summary>
    /// Owns several native handles; disposing this stock disposes all of them, including the engine
    /// handle, so the engine must not be shared with anything that outlives the stock.
    /// </summary>
    public partial class IOFStock : Stock, IDisposable
    {
        private readonly NativeEngineHandle m_engine;
        private readonly NativeStockNodeHandle m_stockNode;
        private readonly NativePointerHolder m_mountNode;
        private readonly NativeMachineGeometryHandle m_workpieceNode;
        private SimStreamColorScheme m_currentColorScheme;
        private string m_name;
        private bool m_colorSchemeInvalidated;
        private readonly NativeCadcamHandle m_workpieceMatrixForClonning;
        private readonly NativeCadcamHandle m_stockToolpathMatrixForThreadingMove;

        /// <summary>
        /// When a workpiece is defined in the IOF file, use the distance from left and right edge
        /// to place the workpiece on the stock.
        /// </summary>
        public float WorkpieceOffsetFromLeftEdgeOfStock { get; set; }

        /// <summary>
        /// When a workpiece is defined in the IOF file, use the distance from left and right edge
        /// to place the workpiece on the stock.
        /// </summary>
        public float WorkpieceOffsetFromRightEdgeOfStock { get; set; }

        /// <summary>
        /// If a StockAndWorkpiece is given and offset in the IOF file, use the offset from the stock and workpieces 
        /// to place the parts correctly.
        /// </summary>
        public bool UseOffset { get; set; }

        /// <summary>
        /// If a StockAndWorkpiece is given and offset in the IOF file, use the offset from the toolpath
        /// to place the parts correctly.
        /// This relies on reading them from a custom data of a NC_PROGRAM element AND having loaded the toolpaths.
        /// </summary>
        public float ToolpathOffsetData { get; set; }

        public void Refresh()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // Native handles are released only on explicit Dispose; there is no finalizer here, so
            // a stock that is never disposed keeps its native nodes alive.
            if (disposing)
            {
                // Released in reverse order of the field declarations, matrices and nodes before
                // the engine they belong to.
                m_stockToolpathMatrixForThreadingMove.Dispose();
                m_workpieceMatrixForClonning.Dispose();
                m_workpieceNode.Dispose();
                m_mountNode.Dispose();
                m_stockNode.Dispose();
                m_engine.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization of derived types that add a finalizer, since the handles
            // were already released.
            GC.SuppressFinalize(this);
        }
    }
}
