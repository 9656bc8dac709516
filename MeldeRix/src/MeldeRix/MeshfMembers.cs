using System;
using System.Runtime.Serialization;

namespace MeldeRix
{
    /// <summary>
    /// Serialisation of a mesh: its triangle vertices are written and read back into a new native
    /// mesh.
    /// </summary>
    public partial class Meshf
    {
        protected unsafe Meshf(SerializationInfo info, StreamingContext context)
        {
            pMeshPtr = (misc.NativeMeshData*)Module1.@new(16ul);
            pMeshPtr->Vertices = (float[])info.GetValue("Vertices", typeof(float[]));
        }

        /// <summary>
        /// A mesh of the given triangle vertices, three floats a vertex.
        /// </summary>
        public static unsafe Meshf FromVertices(float[] vertices)
        {
            misc.NativeMeshData source = default(misc.NativeMeshData);
            source.Vertices = vertices;
            try
            {
                return new Meshf(&source);
            }
            finally
            {
                Module1.agya(&source);
            }
        }

        /// <summary>
        /// Copy of the triangle vertices.
        /// </summary>
        public unsafe float[] GetVertices()
        {
            return pMeshPtr == null ? new float[0] : (float[])pMeshPtr->Vertices.Clone();
        }

        /// <summary>
        /// Number of triangles.
        /// </summary>
        public unsafe int TriangleCount
        {
            get { return pMeshPtr == null ? 0 : pMeshPtr->Vertices.Length / 9; }
        }

        /// <summary>
        /// The box around all vertices.
        /// </summary>
        public unsafe BoundingBoxf GetBoundingBox()
        {
            var box = new BoundingBoxf();
            float[] v = pMeshPtr == null ? new float[0] : pMeshPtr->Vertices;
            for (int i = 0; i + 2 < v.Length; i += 3)
            {
                box.Add(new Vectorf(v[i], v[i + 1], v[i + 2]));
            }
            return box;
        }

        public unsafe void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Vertices", pMeshPtr == null ? new float[0] : pMeshPtr->Vertices);
        }
    }
}
