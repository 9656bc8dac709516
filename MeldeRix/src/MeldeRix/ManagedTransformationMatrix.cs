/*
 * Wraps a native float transformation matrix in a managed object that owns its own copy of the
 * native data and frees that copy when it is disposed or finalized.
 */
using System;

namespace MeldeRix
{
    [Serializable]
    public partial class ManagedTransformationMatrix : System.Runtime.Serialization.ISerializable, IDisposable
    {
        private unsafe misc.NativeMatrix* pMatrix;

        unsafe internal ManagedTransformationMatrix(misc.NativeMatrix* source)
        {
            misc.NativeMatrix* matrix = (misc.NativeMatrix*)global::Module1.@new(16ul);
            // The block is allocated before copying. If the copy throws, the new block is freed
            // before rethrowing; if allocation returned null, pMatrix is left null.
            try
            {
                if (matrix != null)
                    matrix = global::Module1.CopyNativeMatrix(matrix, source);
            }
            catch
            {
                global::Module1.delete((void*)matrix, 16ul);
                throw;
            }
            pMatrix = matrix;
        }

        ~ManagedTransformationMatrix()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns the owned pointer itself rather than a copy, so ownership stays with this
        /// object.
        /// </summary>
        unsafe internal misc.NativeMatrix* GetMWMatrixPtr()
        {
            return pMatrix;
        }

        public TransformationMatrixManaged ToPureManagedMatrix()
        {
            var temp = new TransformationMatrixManaged();
            // Copies the 4×4 entries one at a time through the indexer into a new managed matrix.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    temp[i, j] = this[i, j];
                }
            }
            return temp;
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is ignored, so the native copy is released both from Dispose and
            // from the finalizer. Dispose suppresses finalization so that the release does not run
            // a second time.
            ReleaseNativeMatrix();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
