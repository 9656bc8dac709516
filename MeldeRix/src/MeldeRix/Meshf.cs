/*
 * Owns one natively built mesh through a pointer to a 16-byte block. Each constructor allocates
 * that block with Module1.@new, passes it with a source to Module1.afob, keeps afob's return
 * value, and frees the block again if construction throws. GetMWMeshPtr lends the pointer without
 * handing over ownership, and Dispose releases it through Release, after which it is null.
 * NativeBlock16 exposes two static helpers over a fixed 16-byte layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace MeldeRix
{
    [Serializable]
    public partial class Meshf : ISerializable, System.IDisposable
    {
        unsafe misc.NativeMeshData* pMeshPtr;

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Nulling the pointer makes a second Dispose a no-op; the block goes to Module1.agya
        /// before its 16 bytes are returned.
        /// </summary>
        private unsafe void Release()
        {
            misc.NativeMeshData* pReferent = pMeshPtr;
            if (pReferent != null)
            {
                Module1.agya(pReferent);
                Module1.delete((void*)pReferent, 16ul);
            }
            pMeshPtr = null;

        }

        internal unsafe Meshf(misc.NativeMeshData* source) 
        {
            this.pMeshPtr = null;
            misc.NativeMeshData* pMesh = (misc.NativeMeshData*)Module1.@new(16ul);
            misc.NativeMeshData* pBuilt;
            bool success = false;
            try
            {
                // If the allocation returned null, the mesh pointer stays null and success is
                // still set, so nothing is freed.
                if (pMesh != null)
                {
                    pBuilt = Module1.afob(pMesh, source);
                    success = true;
                }
                else
                {
                    pBuilt = null;
                    success = true;
                }
            }
            finally
            {
                // success is false only when afob threw, so the block is freed and the exception
                // propagates.
                if (!success)
                {
                    Module1.delete((void*)pMesh, 16ul);
                }
            }
            this.pMeshPtr = pBuilt;
        }

        /// <summary>
        /// Copies the source into a new 112-byte temporary, then builds the mesh from that copy and
        /// destroys and frees the temporary. Each allocation has its own finally that frees the
        /// block only if its constructor threw.
        /// </summary>
        internal unsafe Meshf(cadcam.NativeMeshSource* source)
        {
            this.pMeshPtr = null;

            misc.NativeMeshData* pMesh = (misc.NativeMeshData*)Module1.@new(16ul);
            misc.NativeMeshData* pBuilt;
            bool success = false;
            try
            {
                if (pMesh != null)
                {
                    cadcam.NativeMeshSource* pSource;
                    cadcam.NativeMeshSource* pPs = (cadcam.NativeMeshSource*)Module1.@new(112ul);
                    bool sourceConstructed = false;
                    try
                    {
                        if (pPs != null)
                        {
                            pSource = Module1.atpv(pPs, source);
                            sourceConstructed = true;
                        }
                        else
                        {
                            // With a failed 112-byte allocation pSource is null, and afob then
                            // receives a null source.
                            pSource = null;
                            sourceConstructed = true;
                        }
                    }
                    finally
                    {
                        if (!sourceConstructed)
                        {
                            Module1.delete((void*)pPs, 112ul);
                        }
                    }
                    // The temporary lives only for this call; afob's result is what the object
                    // keeps.
                    pBuilt = Module1.afob(pMesh, pSource);
                    if (pSource != null)
                    {
                        Module1.DestroyNativeBlock(pSource);
                        Module1.delete((void*)pSource, 112ul);
                    }
                    success = true;
                }
                else
                {
                    pBuilt = null;
                    success = true;
                }
            }
            finally
            {
                if (!success)
                {
                    Module1.delete((void*)pMesh, 16ul);
                }
            }
            this.pMeshPtr = pBuilt;
        }

        /// <summary>
        /// Null after Dispose or when the 16-byte allocation failed; Release frees it, so callers
        /// must neither free it nor use it past this object's lifetime.
        /// </summary>
        internal unsafe misc.NativeMeshData* GetMWMeshPtr()
        {
            return pMeshPtr;
        }

        /// <summary>
        /// disposing is ignored: both paths run Release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.Release();
        }
    }
}
namespace misc
{
    /// <summary>
    /// StructLayout fixes the size at 16 bytes even though the only declared field is 8 bytes.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeBlock16
    {
        public static unsafe void CopyFrom(NativeBlock16* target, NativeBlock16* source)
        {
            Module1.ajae(target, source);
        }

        public static unsafe void Destroy(NativeBlock16* target)
        {
            Module1.ajaf(target);
        }

        private long unknown;
    }
}
