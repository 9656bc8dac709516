/*
 * Holds the settings and GPU handles used to draw a Meshf: front color, alpha, smooth angle, edge
 * display, and display-list and buffer ids. Both constructors run Init first, which sets the
 * defaults and allocates a 16-byte native block through Module1.atmo. If Init or the mesh
 * assignment throws, the constructor disposes the object. Replacing the mesh or changing the
 * smooth angle calls the base InvalidatePreprocessedObject so derived data is rebuilt, while
 * color, alpha and edge changes do not. Dispose(true) runs OnFinalize and then the base Dispose,
 * while the finalizer runs only OnFinalize.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MeldeRix.Graphics;

namespace MeldeRix
{
    /// <summary>
    /// A class that renders a <see cref="Meshf"/>.
    /// </summary>
    /// <remarks>
    /// Everytime <see cref="Mesh"/> changes the class will invalidate the preprocessed mesh data.
    /// </remarks>
    public partial class MeshRenderer : Renderer, IDisposable
    {
        #region Private Members
        private bool m_unsafeMeshMode;
        private bool m_showEdges;
        private Meshf mesh;
        private float m_meshSmoothAngle;
        private bool m_useSafeMeshMode;
        /// <summary>
        /// Native pointer that Init sets to null.
        /// </summary>
        private unsafe cadcam.fcy* m_pMeshVNorm;
        private List<float> m_triangleData;
        private List<float> m_triangleNormals;
        private List<float> m_triangleNormalsInverted;
        private List<float> m_triangleVertices;
        private List<uint> m_triangleIndizes;
        private List<float> m_lineVertices;
        /// <summary>
        /// These element counts, strides and offsets describe the buffers; Init does not set them.
        /// </summary>
        private int vbo_lineVertexCount;
        private int vbo_triangleVertexCount;
        private int vbo_triangleIndexCount;
        private int vbo_triangleNormalStride;
        private int vbo_triangleNormalOffset;
        private int vbo_triangleNormalInvertedStride;
        private int vbo_triangleNormalInvertedOffset;
        private int vbo_triangleVerticesStride;
        private int vbo_triangleVerticesOffset;
        private System.Drawing.Color meshFrontColor;
        private float alphaChannel;
        /// <summary>
        /// Points at the 16 bytes allocated in Init, which is room for four floats.
        /// </summary>
        private unsafe float* meshFrontDiffuse;
        private int gl_ListIndexTriangles;
        private int gl_ListIndexTrianglesInverted;
        private int gl_ListIndexLines;
        /// <summary>
        /// Init sets these buffer handles to -1, unlike the display-list handles above, which start
        /// at 0.
        /// </summary>
        private int gl_VboTriangleData;
        private int gl_VboTriangleNormalsInverted;
        private int gl_VboTriangleNormals;
        private int gl_VboTriangleVertices;
        private int gl_VboTriangleIndizes;
        private int gl_VboLineVertices;
        #endregion

        
        #region Constructors
        /// <summary>
        /// Create a new MeshRenderer for the given geometry
        /// </summary>
        /// <param name="mesh">Geometry to render</param>
        public MeshRenderer(Meshf mesh)
        {
            // flag stays false if Init or the Mesh setter throws, so the finally block disposes
            // the partly built object before the exception propagates.
            bool flag = false;
            try
            {
                this.Init();
                // Assigned after Init so the setter's invalidation runs on an initialized object.
                // Passing null leaves the field null and skips invalidation, because the old and
                // new values are equal.
                this.Mesh = mesh;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// Create a new MeshRenderer
        /// </summary>
        public MeshRenderer()
        {
            bool flag = false;
            try
            {
                this.Init();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    this.Dispose();
                }
            }
        }
        #endregion

        private void OnDispose()
        {
            this.OnFinalize();
        }

        #region Properties
        public Meshf Mesh
        {
            get
            {
                return this.mesh;
            }
            set
            {
                // Assigning the same value skips invalidation, so preprocessed data is rebuilt
                // only on a change.
                if (this.mesh != value)
                {
                    this.mesh = value;
                    base.InvalidatePreprocessedObject();
                }
            }
        }

        public System.Drawing.Color MeshFrontColor
        {
            get
            {
                return this.meshFrontColor;
            }
            // There is no invalidation here, unlike Mesh and SmoothAngle, so a color change needs
            // no rebuild of mesh data.
            set
            {
                this.meshFrontColor = value;
            }
        }

        public float AlphaChannel
        {
            get
            {
                return this.alphaChannel;
            }
            set
            {
                this.alphaChannel = value;
            }
        }

        /// <summary>
        /// Edge smooth angle
        /// </summary>
        /// <remarks>
        /// Get or sets the current smooth angle in degree.
        /// Default value is 20.0
        /// Changing the angle will mark the internal data
        /// dirty and force a recalculation of the smooth edges.
        /// </remarks>
        public float SmoothAngle
        {
            get
            {
                return this.m_meshSmoothAngle;
            }
            set
            {
                // This is an exact float comparison, so moving from 20f to 20.0001f still
                // invalidates the preprocessed data.
                if (this.m_meshSmoothAngle != value)
                {
                    this.m_meshSmoothAngle = value;
                    base.InvalidatePreprocessedObject();
                }
            }
        }

        public bool UnsafeMeshMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_unsafeMeshMode;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_unsafeMeshMode = value;
            }
        }

        /// <summary>
        /// Render mesh edges
        /// </summary>
        /// <remarks>
        /// Gets or sets the rendering of the mesh edges.
        /// Default value is false.
        /// </remarks>
        public bool ShowEdges
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_showEdges;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_showEdges = value;
            }
        }

        #endregion
        /// <summary>
        /// Both constructors call this first. It sets the defaults the properties document: blue,
        /// alpha 1, smooth angle 20 degrees and edges off.
        /// </summary>
        unsafe private void Init()
        {
            // Allocates 16 bytes of native memory held through a raw pointer, which the garbage
            // collector does not track.
            this.meshFrontDiffuse = (float*)Module1.atmo(16UL);
            System.Drawing.Color color = System.Drawing.Color.Blue;
            this.meshFrontColor = color;
            this.alphaChannel = 1f;
            this.m_pMeshVNorm = null;
            this.m_meshSmoothAngle = 20f;
            this.ShowEdges = false;
            this.gl_ListIndexTriangles = 0;
            this.gl_ListIndexTrianglesInverted = 0;
            this.gl_ListIndexLines = 0;
            this.gl_VboTriangleData = -1;
            this.gl_VboTriangleNormals = -1;
            this.gl_VboTriangleNormalsInverted = -1;
            this.gl_VboTriangleVertices = -1;
            this.gl_VboTriangleIndizes = -1;
            this.gl_VboLineVertices = -1;
        }
        #region IDispose implementation
        /// <summary>
        /// Destructor
        /// </summary>
        ~MeshRenderer()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Destroy
        /// </summary>
        /// <param name="disposing">True clean up managed objects and release unmanaged resources,
        /// false only release the unmanaged resources</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the managed path, OnDispose, which calls OnFinalize, runs first. The finally
            // block makes sure base.Dispose still runs if it throws.
            if (disposing)
            {
                try
                {
                    this.OnDispose();
                }
                finally
                {
                    base.Dispose();
                }
            }
            else
            {
                // The finalizer path calls only OnFinalize, not the base Dispose.
                this.OnFinalize();
            }
        }

        /// <summary>
        /// Destroy
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize after Dispose(true) completes keeps OnFinalize from running a
            // second time from the finalizer.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
