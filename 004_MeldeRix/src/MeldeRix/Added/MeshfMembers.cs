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
        /// Number of triangles.
        /// </summary>
        public unsafe int TriangleCount
        {
            get { return pMeshPtr == null ? 0 : pMeshPtr->Vertices.Length / 9; }
        }

        public unsafe void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Vertices", pMeshPtr == null ? new float[0] : pMeshPtr->Vertices);
        }
    }
}
