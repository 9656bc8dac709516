/*
 * Wraps a 4×4 float matrix and a 4×4 double matrix held through native pointers. Each constructor
 * allocates the native block and fills it with the identity. The indexer reads and writes elements
 * through that pointer, and the other members work through the indexer. Serialisation stores the
 * sixteen elements as a row-major array under "Elements", and the serialising constructor writes
 * them back over the identity. ReleaseNativeMatrix destroys and frees the block and clears the
 * pointer.
 */
using System;
using System.Runtime.Serialization;

namespace MeldeRix
{
    /// <summary>
    /// Element access, products, inverse and serialisation of the engine's float matrix.
    /// </summary>
    public partial class ManagedTransformationMatrix
    {
        /// <summary>
        /// Creates the identity.
        /// </summary>
        public unsafe ManagedTransformationMatrix()
        {
            // The block must exist before LoadIdentity, since it writes through the indexer into
            // pMatrix.
            pMatrix = (misc.NativeMatrix*)global::Module1.@new(16ul);
            LoadIdentity();
        }

        protected unsafe ManagedTransformationMatrix(SerializationInfo info, StreamingContext context)
            : this()
        {
            // Flat index i maps to row i / 4 and column i % 4, the same order GetObjectData
            // writes. For example, element 6 lands at row 1, column 2.
            float[] elements = (float[])info.GetValue("Elements", typeof(float[]));
            for (int i = 0; i < 16; i++)
            {
                (*pMatrix)[i / 4, i % 4] = elements[i];
            }
        }

        public unsafe float this[int row, int column]
        {
            get { return (*pMatrix)[row, column]; }
            set { (*pMatrix)[row, column] = value; }
        }

        public void LoadIdentity()
        {
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    this[i, j] = i == j ? 1f : 0f;
        }

        public static ManagedTransformationMatrix operator *(ManagedTransformationMatrix a, ManagedTransformationMatrix b)
        {
            // Both operands are copied into the managed matrix type and multiplied there. The
            // product is copied into a new native-backed matrix, so neither operand is changed.
            return FromManaged(a.ToPureManagedMatrix() * b.ToPureManagedMatrix());
        }

        /// <summary>
        /// The inverse of a rigid transformation: the rotation transposed and the translation
        /// turned back.
        /// </summary>
        public static ManagedTransformationMatrix operator !(ManagedTransformationMatrix a)
        {
            // Starts as the identity, so row 3 of the result stays 0, 0, 0, 1; only the upper
            // three rows of a are read.
            var r = new ManagedTransformationMatrix();
            for (int i = 0; i < 3; i++)
            {
                float t = 0;
                for (int j = 0; j < 3; j++)
                {
                    r[i, j] = a[j, i];
                    // Accumulates minus the transposed rotation times the translation. For a pure
                    // translation (1, 2, 3), the result's translation is (-1, -2, -3).
                    t -= a[j, i] * a[j, 3];
                }
                r[i, 3] = t;
            }
            return r;
        }

        public static ManagedTransformationMatrix Create3dRotation(Vectorf axis, Point3d<float> basePoint, float angleInDegrees)
        {
            // The base point is passed on as a vector and the angle is tagged as degrees.
            return FromManaged(TransformationMatrixManaged.Create3dRotation(
                axis, new Vectorf(basePoint.X, basePoint.Y, basePoint.Z), angleInDegrees, AngleUnit.AU_Degrees));
        }

        internal static ManagedTransformationMatrix FromManaged(TransformationMatrixManaged m)
        {
            var r = new ManagedTransformationMatrix();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    r[i, j] = m[i, j];
            return r;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            var elements = new float[16];
            for (int i = 0; i < 16; i++)
            {
                elements[i] = this[i / 4, i % 4];
            }
            info.AddValue("Elements", elements);
        }

        private unsafe void ReleaseNativeMatrix()
        {
            if (pMatrix != null)
            {
                // The block is destroyed before it is freed. Clearing the pointer afterwards makes
                // a second call skip both steps.
                global::Module1.DestroyNativeBlock(pMatrix);
                global::Module1.delete((void*)pMatrix, 16ul);
            }
            pMatrix = null;
        }

        public override string ToString()
        {
            return ToPureManagedMatrix().ToString();
        }
    }

    /// <summary>
    /// Element access and serialisation of the engine's double matrix.
    /// </summary>
    public partial class ManagedTransformationMatrixd
    {
        /// <summary>
        /// Creates the identity.
        /// </summary>
        public unsafe ManagedTransformationMatrixd()
        {
            // Fills the identity through the indexer, as LoadIdentity does for the float matrix.
            pMatrix = (misc.NativeMatrixD*)global::Module1.@new(16ul);
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    this[i, j] = i == j ? 1.0 : 0.0;
        }

        protected unsafe ManagedTransformationMatrixd(SerializationInfo info, StreamingContext context)
            : this()
        {
            double[] elements = (double[])info.GetValue("Elements", typeof(double[]));
            for (int i = 0; i < 16; i++)
            {
                this[i / 4, i % 4] = elements[i];
            }
        }

        public unsafe double this[int row, int column]
        {
            get { return (*pMatrix)[row, column]; }
            set { (*pMatrix)[row, column] = value; }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            var elements = new double[16];
            for (int i = 0; i < 16; i++)
            {
                elements[i] = this[i / 4, i % 4];
            }
            info.AddValue("Elements", elements);
        }

        private unsafe void ReleaseNativeMatrix()
        {
            if (pMatrix != null)
            {
                global::Module1.DestroyNativeBlock(pMatrix);
                global::Module1.delete((void*)pMatrix, 16ul);
            }
            pMatrix = null;
        }
    }
}
