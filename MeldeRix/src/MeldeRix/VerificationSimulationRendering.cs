/*
 * Renders a verification simulation and holds a separate rendering for each part: stock, tool,
 * fixture, toolpath, section plane, wireframe and stock comparison. The simulation bounding box
 * comes from the simulation itself, while a visible stock's box comes from the stock rendering,
 * looked up by that stock's lathe component. The single back plotter is disposed during explicit
 * disposal, before the base disposal, which runs even if that step throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MeldeRix
{
    using KinStockMap = System.Collections.Generic.IDictionary<LatheComponents, KinematicTree.StockInfo>;

    public partial class VerificationSimulationRendering : SimulationRendering
    {
        private VerificationSimulation m_simulation;
        private StockRendering m_stockComponent;
        private ToolRendering m_toolComponent;
        private StockRelatedObjectRendering m_fixtureComponent;
        private BackPlotter m_backplotter;
        private ToolpathRendering m_toolpathComponent;
        private SectionPlaneRendering m_sectionPlaneComponent;
        private WireframeRendering m_wireframeComponent;
        private StockCompareStlMeshRendering m_stockCompareRendering;
        private SimulationPosition m_previousSimulationPosition;
        private ManagedTransformationMatrix m_cachedRotationMatrix;

        /// <summary>
        /// A new list is built on every access. After DisposeBackPlotter the list still has one
        /// element, which is null.
        /// </summary>
        public override IEnumerable<BackPlotter> BackPlotters
        {
            get
            {
                List<BackPlotter> backPlotters = new List<BackPlotter>(1);
                backPlotters.Add(m_backplotter);
                return backPlotters;
            }
        }

        /// <summary>
        /// Disposes the back plotter through IDisposable and then clears the field, so a second
        /// call does nothing.
        /// </summary>
        private void DisposeBackPlotter()
        {
            IDisposable backPlotter = m_backplotter;
            if (backPlotter != null)
            {
                backPlotter.Dispose();
            }
            m_backplotter = null;
        }

        /// <summary>
        /// stockId indexes m_simulation.Stocks. The cast requires that entry to be a
        /// VerificationSimulationStock; any other type throws InvalidCastException.
        /// </summary>
        public override BoundingBoxFromOpenGL GetVisibleStockBoundingBox(int stockId)
        {
            StockRendering stockRendering = m_stockComponent;
            LatheComponents component = ((VerificationSimulationStock)m_simulation.Stocks[stockId]).LatheComponent;
            return stockRendering.GetVisibleStockBoundingBox(component);
        }

        protected override BoundingBoxf GetSimulationBoundingBox(SimulationBoundingBoxType bboxType)
        {
            return m_simulation.GetBoundingBox(bboxType);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeBackPlotter();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Captures a component and the data provider so the stock center is computed when the
        /// callback runs, using the stocks present at that time.
        /// </summary>
        private class InitialMeshCenterCallback
        {
            private LatheComponents m_comp;
            private DataProvider m_dataProvider;

            public InitialMeshCenterCallback(LatheComponents comp, DataProvider dataProvider)
            {
                m_comp = comp;
                m_dataProvider = dataProvider;
            }

            /// <summary>
            /// Returns the center of the stock mesh's bounding box. It returns a default Vectorf
            /// when the component has no stock entry or that entry's mesh is null.
            /// </summary>
            public Vectorf GetInitialMeshCenter()
            {
                KinStockMap stocks = m_dataProvider.Kinematics.Stocks;
                if (stocks.ContainsKey(m_comp))
                {
                    Meshf mesh = m_dataProvider.Kinematics.Stocks[m_comp].Mesh;
                    if (mesh != null)
                    {
                        return mesh.BoundingBox.Center;
                    }
                }
                return new Vectorf();
            }
        }
    }
}
