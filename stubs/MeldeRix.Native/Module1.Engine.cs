// Stand-in for the native engine functions that the managed classes call through Module1 and that
// no Module1 piece holds: memory, matrix, mesh and geometry blocks. They do the plain work that
// lets the managed code run; the engine itself is not rebuilt.
using System;

internal unsafe partial class Module1
{
    internal static void* @new(ulong size)
    {
        return NativeHeap.Allocate(size);
    }

    internal static misc.NativeMatrix* CopyNativeMatrix(misc.NativeMatrix* target, misc.NativeMatrix* source)
    {
        NativeHeap.SetPayload(target, source == null ? null : misc.NativeMatrix.Elements(source).Clone());
        return target;
    }

    internal static misc.NativeMatrixD* CopyNativeMatrixD(misc.NativeMatrixD* target, misc.NativeMatrixD* source)
    {
        NativeHeap.SetPayload(target, source == null ? null : misc.NativeMatrixD.Elements(source).Clone());
        return target;
    }

    /// <summary>Releases what a matrix, mesh or geometry block refers to.</summary>
    internal static void DestroyNativeBlock(void* block)
    {
        NativeHeap.ReleasePayload(block);
    }

    internal static misc.NativeMeshData* afob(misc.NativeMeshData* target, misc.NativeMeshData* source)
    {
        target->Vertices = source == null ? new float[0] : (float[])source->Vertices.Clone();
        return target;
    }

    internal static misc.NativeMeshData* afob(misc.NativeMeshData* target, cadcam.NativeMeshSource* source)
    {
        target->Vertices = NativeHeap.GetPayload<float[]>(source) ?? new float[0];
        return target;
    }

    internal static cadcam.NativeMeshSource* atpv(cadcam.NativeMeshSource* target, cadcam.NativeMeshSource* source)
    {
        float[] v = NativeHeap.GetPayload<float[]>(source);
        NativeHeap.SetPayload(target, v == null ? null : v.Clone());
        return target;
    }

    internal static void agya(misc.NativeMeshData* mesh)
    {
        NativeHeap.ReleasePayload(mesh);
    }

    internal static void DestroyNativeGeometryData(misc.NativeGeometryData* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativeArc(misc.NativeArc* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativeHelix(misc.NativeHelix* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativeLine(misc.NativeLine* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativePolyLine(misc.NativePolyLine* p) { NativeHeap.ReleasePayload(p); }
    internal static void DestroyNativeContour(misc.NativeContour* p) { NativeHeap.ReleasePayload(p); }

    internal static void CopyNativeBlock2(misc.NativeBlock2* target, misc.NativeBlock2* source)
    {
        *target = *source;
    }

    internal static void DestroyNativeBlock2(misc.NativeBlock2* block)
    {
        *block = default(misc.NativeBlock2);
    }

    internal static void ajae(misc.NativeBlock16* target, misc.NativeBlock16* source)
    {
        *target = *source;
    }

    internal static void ajaf(misc.NativeBlock16* target)
    {
        *target = default(misc.NativeBlock16);
    }
}

internal unsafe partial class Module1
{
    /// <summary>The coordinate system at <paramref name="position"/> whose Z axis points along
    /// <paramref name="orientation"/>.</summary>
    internal static MeldeRix.ManagedTransformationMatrix CreateCoordSys(MeldeRix.Vectorf position, MeldeRix.Vectorf orientation)
    {
        MeldeRix.Vectorf r1, r2, r3;
        using (var q = MeldeRix.Quaternion.OrientationToQuaternion(orientation, 0))
        {
            MeldeRix.Quaternion.QuaternionToSO3(q, out r1, out r2, out r3);
        }
        var m = new MeldeRix.ManagedTransformationMatrix();
        MeldeRix.Vectorf[] columns = { r1, r2, r3, position };
        for (int c = 0; c < 4; c++)
        {
            m[0, c] = columns[c].X;
            m[1, c] = columns[c].Y;
            m[2, c] = columns[c].Z;
        }
        return m;
    }

    /// <summary>A move without move data carries no arc; the arc flag stays only where the data
    /// has an arc.</summary>
    internal static MeldeRix.MoveFlags FilterMoveFlags(MeldeRix.Util.Optional<MeldeRix.VerifyMoveData> moveData, MeldeRix.MoveFlags flags)
    {
        if (!moveData.HasValue || !moveData.Value.ArcData.HasValue)
        {
            flags &= ~(MeldeRix.MoveFlags.Arc | MeldeRix.MoveFlags.MOVE_ARC);
        }
        return flags;
    }

    internal static void agdu(misc.NativeBlock* p) { NativeHeap.ReleasePayload(p); }
    internal static void agdv(misc.NativeBlock* target, misc.NativeBlock* source) { Helper.CopyReferent(target, source); }
}
