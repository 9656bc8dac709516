// Stand-in for the native engine's heap and its reference-counted data blocks: native memory comes
// from the .NET native allocator, and a block's data is a managed object kept alive by a GCHandle
// stored in the block's first eight bytes.
using System;
using System.Runtime.InteropServices;

internal static unsafe class NativeHeap
{
    internal static void* Allocate(ulong size)
    {
        return NativeMemory.AllocZeroed((nuint)(size == 0 ? 1 : size));
    }

    internal static void Free(void* p)
    {
        if (p != null)
        {
            NativeMemory.Free(p);
        }
    }

    /// <summary>Stores <paramref name="payload"/> in the block, replacing what it held.</summary>
    internal static void SetPayload(void* block, object payload)
    {
        ReleasePayload(block);
        *(IntPtr*)block = payload == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(payload));
    }

    internal static T GetPayload<T>(void* block) where T : class
    {
        if (block == null)
        {
            return null;
        }
        IntPtr h = *(IntPtr*)block;
        return h == IntPtr.Zero ? null : (T)GCHandle.FromIntPtr(h).Target;
    }

    internal static void ReleasePayload(void* block)
    {
        if (block == null)
        {
            return;
        }
        IntPtr h = *(IntPtr*)block;
        if (h != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(h).Free();
            *(IntPtr*)block = IntPtr.Zero;
        }
    }
}

namespace misc
{
    /// <summary>Stand-in for the engine's float 4x4 matrix: 16 bytes that refer to 16 floats.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public unsafe struct NativeMatrix
    {
        private long storage;
        private long reserved;

        public float this[int row, int column]
        {
            get { fixed (NativeMatrix* p = &this) { return Elements(p)[row * 4 + column]; } }
            set { fixed (NativeMatrix* p = &this) { Elements(p)[row * 4 + column] = value; } }
        }

        internal static float[] Elements(NativeMatrix* p)
        {
            float[] e = NativeHeap.GetPayload<float[]>(p);
            if (e == null)
            {
                e = new float[16];
                e[0] = e[5] = e[10] = e[15] = 1f;
                NativeHeap.SetPayload(p, e);
            }
            return e;
        }
    }

    /// <summary>Stand-in for the engine's double 4x4 matrix: 16 bytes that refer to 16 doubles.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public unsafe struct NativeMatrixD
    {
        private long storage;
        private long reserved;

        public double this[int row, int column]
        {
            get { fixed (NativeMatrixD* p = &this) { return Elements(p)[row * 4 + column]; } }
            set { fixed (NativeMatrixD* p = &this) { Elements(p)[row * 4 + column] = value; } }
        }

        internal static double[] Elements(NativeMatrixD* p)
        {
            double[] e = NativeHeap.GetPayload<double[]>(p);
            if (e == null)
            {
                e = new double[16];
                e[0] = e[5] = e[10] = e[15] = 1.0;
                NativeHeap.SetPayload(p, e);
            }
            return e;
        }
    }

    /// <summary>Stand-in for the engine's triangle mesh: 16 bytes that refer to its vertices.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public unsafe struct NativeMeshData
    {
        private long storage;
        private long reserved;

        /// <summary>Vertex coordinates, three floats a vertex, three vertices a triangle.</summary>
        public float[] Vertices
        {
            get { fixed (NativeMeshData* p = &this) { return NativeHeap.GetPayload<float[]>(p) ?? new float[0]; } }
            set { fixed (NativeMeshData* p = &this) { NativeHeap.SetPayload(p, value); } }
        }
    }
}

namespace misc
{
    /// <summary>Stand-in for the engine's critical section: 16 bytes that refer to a monitor.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct mwCriticalSection
    {
        private long storage;
        private long reserved;
    }
}
