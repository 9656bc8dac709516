/*
 * Wraps a native double-precision transformation matrix, owning a private copy of it that is freed
 * on disposal or finalization.
 */
using System;

namespace MeldeRix
{
    [Serializable]
    public partial class ManagedTransformationMatrixd : System.Runtime.Serialization.ISerializable, IDisposable
    {
        private unsafe misc.NativeMatrixD* pMatrix;

        unsafe internal ManagedTransformationMatrixd(misc.NativeMatrixD* source)
        {
            misc.NativeMatrixD* matrix = (misc.NativeMatrixD*)global::Module1.@new(16ul);
            // Allocates the block before copying into it. If the copy fails, the block is freed
            // and the exception rethrown; a null allocation leaves pMatrix null.
            try
            {
                if (matrix != null)
                    matrix = global::Module1.CopyNativeMatrixD(matrix, source);
            }
            catch
            {
                global::Module1.delete((void*)matrix, 16ul);
                throw;
            }
            pMatrix = matrix;
        }

        ~ManagedTransformationMatrixd()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hands out the owned pointer itself, not a copy.
        /// </summary>
        unsafe internal misc.NativeMatrixD* GetMWMatrixPtr()
        {
            return pMatrix;
        }

        public TransformationMatrixManagedD ToPureManagedMatrix()
        {
            var temp = new TransformationMatrixManagedD();
            // Copies each of the 4×4 entries through the indexer into a new
            // TransformationMatrixManagedD.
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
            // Called with either flag value, so both an explicit Dispose and the finalizer free
            // the native copy. Dispose suppresses finalization so the copy is not freed twice.
            ReleaseNativeMatrix();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
