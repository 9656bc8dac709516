namespace MeldeRix
{
    // Struct that contains verifier rendering options
    public struct VerifierRenderOptions
    {
        #region members

        // Shows the edges of the faces
        bool m_showEdges;
        // Shows the edges of the faces in the color of the faces.
        bool m_showColorEdges;
        // Reduces the number of T-Vertices in the solid (does not commit operations) there
        // might be rendering artefacts / holes at some zoom levels, independent of this flag.
        bool m_reduceTVertices;
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Initializes a new instance of the VerifierRenderOptions struct.
        /// <remarks>
        /// To set individual members use the properties available for this struct.
        /// </remarks>
        /// </summary>
        public VerifierRenderOptions(bool showEdges, bool showColorEdges, bool reduceTVertices)
        {
            m_showEdges = showEdges;
            m_showColorEdges = showColorEdges;
            m_reduceTVertices = reduceTVertices;
        }
        #endregion

        /// <summary>
        /// Gets the hash code of this <see cref="VerifierRenderOptions"/>.
        /// </summary>
        /// <returns>The hash code as 32-bit signed integer</returns>
        public override int GetHashCode()
        {
            // Each flag takes its own bit, so all eight combinations get distinct hashes from 0 to
            // 7; for example edges plus T-vertex reduction gives 5.
            var p1 = m_showEdges ? (1 << 0) : 0;
            var p2 = m_showColorEdges ? (1 << 1) : 0;
            var p3 = m_reduceTVertices ? (1 << 2) : 0;
            return p1 + p2 + p3;
        }

        /// <summary>
        /// Shows the edges of the stock.
        /// </summary>
        /// <remarks>
        /// Default: False.
        /// </remarks>
        public bool ShowEdges
        {
            get { return m_showEdges; }
            set { m_showEdges = value; }
        }

        /// <summary>
        /// Shows the edges of the faces in the color of the faces.
        /// The display results are similar to that of SolidEdgeVisualization.
        /// </summary>
        /// <remarks>
        /// Default: False. 
        /// 
        /// \SeeAlso{ShowEdges}
        /// </remarks>
        public bool ShowColorEdges
        {
            get { return m_showColorEdges;}
            set { m_showColorEdges = value; }
        }

        /// <summary>
        /// Reduces the number of T-Vertices in the solid (does not commit operations) 
        /// There might be rendering artefacts / holes at some zoom levels, independent of this flag.
        /// </summary>
        /// <remarks>
        /// Default: False.
        /// </remarks>
        public bool ReduceTVertices
        {
            get { return m_reduceTVertices;}
            set { m_reduceTVertices = value; }
        }
    }

}
