using System;
using System.Runtime.InteropServices;
using bool_t = System.Boolean;

namespace MeldeRix
{
    /// <summary>
    /// Abstract stock model for cut simulation. The id and the owning Simulation are fixed at
    /// construction; only the target mesh can change afterwards.
    /// </summary>
    public abstract class Stock
    {
        #region Public Methods and Operators

        public abstract void Initialize();

        public abstract void InitializeTarget();

        /// <summary>
        /// performs triangulation of stock mesh + calls tirangulation visitors
        /// </summary>
        public abstract void Triangulate();

        /// <summary>
        /// returns vertices of triangles, each set of three points describes one triangle
        /// should be called after Triangulate
        /// </summary>
        /// <param name="tolerance">
        /// precision of retruning mesh, 0 means return every point of raw stock
        /// 0.1f = returns points in 0.1 mm accuracy grid ==> 10 points in 1mm
        /// </param>
        /// <returns>
        /// returns the triangulated mesh with the requiered tolerance
        /// </returns>
        public abstract Meshf GetMesh(float tolerance);

        /// <summary>
        /// zoom stock into bounding box
        /// </summary>
        /// <param name="bbox">box to zoom into</param> 
        public abstract void Zoom(BoundingBoxf bbox);

        /// <summary>
        /// deletes chunks at given position
        /// </summary>
        /// <param name="touchPointGlobal">position in global coordinates</param> 
        /// <param name="pointTolerance">additional search region</param> 
        /// <param name="keepTouchingChunk">
        /// true = deletes chunks at given position, but keeps chunks touching last chunk
        /// false = deletes all chunks touching position
        /// </param> 
        public abstract int DeleteChunks(Vectorf touchPointGlobal, float pointTolerance, [MarshalAs(UnmanagedType.U1)] bool keepTouchingChunk);

        #endregion Public Methods and Operators

        #region Properties

        /// <summary>
        /// id of Stock (each simulation uses unique stock-id)
        /// </summary>
        public int Id { get { return m_id; } }

        /// <summary>
        /// Simulation controlling 'this'
        /// </summary>
        public Simulation Simulation { get { return m_simulation; } }

        /// <summary>
        /// triangulated target to cut with
        /// </summary>
        public virtual Meshf Target { get { return m_targetMesh; } set { m_targetMesh = value; } }

        /// <summary>
        /// true if target is non null
        /// </summary>
        public virtual bool_t HasTarget
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return (null != Target); }
        }
        /// <summary>
        /// Subclasses decide what counts as empty; this is separate from HasTarget, which only
        /// checks the target mesh.
        /// </summary>
        public abstract bool_t IsEmpty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        #endregion Properties

        #region Fields

        private int m_id;
        private Simulation m_simulation;
        private Meshf m_targetMesh;

        #endregion Fields

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="id">user specified id</param>
        /// <param name="sim">controlling simulation instance</param>
        public Stock(int id, Simulation sim)
        {
            m_id = id;
            m_simulation = sim;
        }

        /// <summary>
        /// saves the stock cache
        /// </summary>
        /// <param name="stream">target stream to save data to</param>
        public abstract void SaveBinary(WrappedMemoryStream stream);

        /// <summary>
        /// loads the stock cache
        /// </summary>
        /// <param name="stream">source stream to load data from</param>
        public abstract void LoadBinary(WrappedMemoryStream stream);

        /// <summary>
        /// capture stock in overlay list
        /// </summary>
        /// <param name="idx">index to active stock list or selects one if idx == -1</param>
        public virtual void Capture(int idx) { }

        /// <summary>
        /// deletes captured frames of a target for all frames before idx
        /// </summary>
        /// <param name="idx">last element idx of frames to delete</param>
        public virtual void DeleteCapturedFramesBefore(int idx) { }

        /// <summary>
        /// deletes captured frames of a target for all frames after idx
        /// </summary>
        /// <param name="idx">last element idx of frames to delete</param>
        public virtual void DeleteCapturedFramesAfter(int idx) { }

        /// <summary>
        /// goes to the saved frame at the provided index
        /// </summary>
        /// <param name="idx">index to active stock list or selects one if idx == -1</param>
        public virtual void GoToCachedTriangulationFrame(int idx) { } 
    }
}
