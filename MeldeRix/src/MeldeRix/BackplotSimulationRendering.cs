/*
 * Backplot rendering that holds a simulation, one backplotter and several rendering components. It
 * hands the backplotter out as a one-element sequence and takes bounding boxes from the
 * simulation. It disposes the backplotter only on explicit disposal.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace MeldeRix
{
    public partial class BackplotSimulationRendering : SimulationRendering
    {
        Simulation m_simulation;
        ToolRendering m_toolComponent;
        BackPlotter m_backplotter;
        ToolpathRendering m_toolpathComponent;
        WireframeRendering m_wireframeComponent;
        StockRelatedObjectRendering m_fixtureComponent;
        SimulationPosition m_previousSimulationPosition;
        ManagedTransformationMatrix m_cachedRotationMatrix;

        /// <summary>
        /// A new list is built on each read, so callers can't replace the stored backplotter
        /// through it. The single element is whatever m_backplotter holds at the time of the read.
        /// </summary>
        public override IEnumerable<BackPlotter> BackPlotters
        {
            get
            {
                var ret = new System.Collections.Generic.List<BackPlotter>(1);
                ret.Add(m_backplotter);
                return ret;
            }
        }
        void Cleanup()
        {
            if (null != m_backplotter)
                m_backplotter.Dispose();
            m_backplotter = null;
        }


        protected override BoundingBoxf GetSimulationBoundingBox(SimulationBoundingBoxType bboxType)
        {
            return m_simulation.GetBoundingBox(bboxType);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit dispose releases the backplotter. The finally block ensures the
            // base class is still disposed if Cleanup throws.
            if (disposing)
            {
                try
                {
                    Cleanup();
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
    }
}
