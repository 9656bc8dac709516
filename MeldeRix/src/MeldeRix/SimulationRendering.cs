using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace MeldeRix {
    /// <summary>
    ///     The root class for all simulation renderers.
    ///     Provides a method for obtaining transformation matrices for different 
    ///     objects within the simulation.
    ///     This is used to communicate with the programmable axes.  
    ///     Also obtains the bounding box and other important information.
    /// </summary>  
    public abstract class SimulationRendering : RenderingComponent {

        // ###### Pure virtual methods ######

        /// <summary> Obtain the visible bounding box for the stock </summary>
        public abstract BoundingBoxFromOpenGL GetVisibleStockBoundingBox(int stockId);

        /// <summary>  Obtains the Backplotter objects associated with the simulation.  </summary>
        public abstract IEnumerable<BackPlotter> BackPlotters { get; }
        /// <summary>  Returns the stock model's transformation from local to absolute coordinates,
        ///
        /// this findes the renderable item with the id <paramref name="stockId" />
        ///
        /// (or an empty matrix if there is no such object).  </summary>
        ///<param name="stockId">   The unique id of the stock  </param>
        ///
        public abstract ManagedTransformationMatrix GetStockTransform(string stockId);
        /// <summary>
        /// Provides the focus transformation matrix for the current tool position and orientation.
        /// The origin is equal to the point coordinates of the (last) tool sample.
        /// The Z axis is equal to the tool orientation vector, if existing, extended by the feedrate vector.
        /// If there is no orientation vector (e.g. 3-axis machining) the orientation from the last tool sample is taken.
        /// The X axis is set to be normal to the Z axis (e.g. pointing to the right side).
        /// The Y axis is computed to yield a valid right-handed coordinate system.
        /// </summary>
        ///<returns> The computed transformation matrix.</returns>
        protected abstract ManagedTransformationMatrix GetToolFocusTransform ();

        /// <summary>  Provides the focus transformation matrix for the given stock.  </summary>      
        ///<param name="stockId">   The unique id of the stock to focus on  </param>
        /// <returns>  The found focusing matrix.  </returns>
        protected abstract ManagedTransformationMatrix GetStockFocusTransform(string stockId);

        /// <summary> Do not call manually, but uses GetWorkpieceBoundingBox internally. Manually call version
        ///  returns all bounding boxes related to this simulation (currently only used internally) </summary>
        protected abstract BoundingBoxf GetSimulationBoundingBox(SimulationBoundingBoxType bboxType);

        internal SimulationRendering ( DataProvider data, ISimStreamParameterAdapter @params, Rendering mainRender ) :
            base( data, @params, mainRender ) { }

        /// XXX: This methods uses fields from this class
        public BoundingBoxf GetBoundingBox ( SimulationBoundingBoxType bboxType ) {
            // Boxes that are null are presumably ignored by the calculator, so empty sources do
            // not widen the result.
            BoundingBoxCalculator calc = new BoundingBoxCalculator ( );
            calc.Add ( GetSimulationBoundingBox ( bboxType ) );

            // A Stock request uses only the simulation box; toolpath and wireframe boxes are added
            // for Visible and Complete.
            if ( bboxType != SimulationBoundingBoxType.Stock ) {
                bool onlyVisible = ( bboxType == SimulationBoundingBoxType.Visible );
                calc.Add ( GetToolpathBoundingBox ( onlyVisible ) );
                calc.Add ( GetWireframeBoundingBox ( onlyVisible ) );
            }

            // If nothing is visible, it falls back to the Complete box. This recurses only once,
            // because Complete never takes this branch.
            if ( calc.BoundingBox == null && bboxType == SimulationBoundingBoxType.Visible )
                calc.Add ( this.GetBoundingBox ( SimulationBoundingBoxType.Complete ) );

            // Callers get an empty box rather than null when no source had geometry.
            if ( calc.BoundingBox == null )
                return new BoundingBoxf ();
            return calc.BoundingBox;
        }

        /// <summary>
        /// Tool focus falls back to the stock focus when no tool transform exists. Any other focus
        /// mode, or a null result, gives a default matrix.
        /// </summary>
        public ManagedTransformationMatrix GetFocusTransform () {
            ComponentFocus focus = SimulationParameters.GetautoFocus ( );
            ManagedTransformationMatrix result = null;
            switch ( focus ) {
                case ComponentFocus.CF_TOOL: {
                        result = GetToolFocusTransform ( );
                        if ( result == null ) {
                            result = GetStockFocusTransform ( null );
                        }
                        break;
                    }
                case ComponentFocus.CF_STOCK: {
                        result = GetStockFocusTransform ( null );
                        break;
                    }
            }
            if ( result == null ) {
                result = new ManagedTransformationMatrix ( );
            }
            return result;
        }

        public virtual IEnumerable<Geometry3dView> GetToolpath () {
            List<Geometry3dView> result = new List<Geometry3dView> ( );
            foreach ( var backplot in BackPlotters ) {
                foreach ( var lineset in backplot.GetToolpath ( ) ) {
                    result.Add ( lineset );
                }
            }
            return result;
        }

        protected virtual BoundingBoxf GetWireframeBoundingBox ( [MarshalAs ( UnmanagedType.U1 )] bool visibleOnly ) {
            // Hidden wireframes count only for the Visible box; Complete always includes them.
            if ( visibleOnly && !SimulationParameters.GetShowWireframeGeometries ( ) ) {
                return null;
            }
            var result = new BoundingBoxCalculator ( );
            foreach ( WireframeGeometry geom in SimulationData.Geometries ) {
                result.Add ( geom.GetBoundingBox ( ) );
            }
            return result.BoundingBox;
        }

        protected virtual BoundingBoxf GetToolpathBoundingBox ( [MarshalAs ( UnmanagedType.U1 )] bool visibleOnly ) {
            // A CV_HIDE toolpath is left out of the Visible box, and each backplotter is also
            // asked to keep to visible parts only.
            if ( visibleOnly && SimulationParameters.GetToolpathVis ( ) == ComponentVisibility.CV_HIDE ) {
                return null;
            }
            var result = new BoundingBoxCalculator ( );
            foreach ( BackPlotter backplot in BackPlotters ) {
                result.Add ( backplot.GetBoundingBox ( visibleOnly ) );
            }
            return result.BoundingBox;
        }
    }
}
