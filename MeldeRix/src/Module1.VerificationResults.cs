using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using cadcam;
using cncsim;
using MATH;
using misc;
using MeldeRix;
using MeldeRix.Util;
using msclr;
using NativeLayouts;
using VerifierUtil;

internal partial class Module1
{
    /// <summary>
    /// Declares the native sized delete. The second argument is the byte size of the block being
    /// freed, so callers must pass the same size that was allocated for that type.
    /// </summary>
#if MODULE1_DUPLICATE // delete is given a body by the native stand-in
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0, ulong p1);
#endif

#if MODULE1_DUPLICATE // a fuller copy of sqrtf stands in another Module1 piece
    [DllImport("ucrtbase.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "sqrtf", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float sqrtf(float p0);
#endif

    internal static float atan2f(float p0, float p1) => System.MathF.Atan2(p0, p1);

    /// <summary>
    /// Frees the GCHandle whose value is stored in the slot, then zeroes the slot. After this the
    /// managed target can be collected, and the zero marks the slot as holding no handle. The slot
    /// must hold a live handle, or the cast and Free throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeStockNodeHandle(StockNodeCallbackHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Copies a handle by allocating a new GCHandle to the same target instead of copying the raw
    /// value. Each slot then owns its own handle and must be freed on its own. A bitwise copy would
    /// free one handle twice.
    /// </summary>
    [SpecialName]
    internal unsafe static StockNodeCallbackHandle* CopyStockNodeHandle(StockNodeCallbackHandle* a, StockNodeCallbackHandle* r)
    {
        nint intPtr = new nint(*(long*)r);
        nint intPtr2;
        GCHandle gCHandle = (GCHandle)intPtr;
        // A fresh handle keeps the target alive independently of the source slot, so freeing the
        // source later does not invalidate this copy.
        intPtr2 = (nint)GCHandle.Alloc(gCHandle.Target);
        *(long*)a = (long)intPtr2;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeToolNodeHandle(ToolNodeCallbackHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    [SpecialName]
    internal unsafe static ToolNodeCallbackHandle* CopyToolNodeHandle(ToolNodeCallbackHandle* a, ToolNodeCallbackHandle* r)
    {
        nint intPtr = new nint(*(long*)r);
        nint intPtr2;
        GCHandle gCHandle = (GCHandle)intPtr;
        intPtr2 = (nint)GCHandle.Alloc(gCHandle.Target);
        *(long*)a = (long)intPtr2;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeMachineTreeStateHandle(MachineTreeStateCallbackHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeMachineTreeHandle(MachineTreeCallbackHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeVoidCallbackHandle(VoidCallbackHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    internal unsafe static mwMachSimVerifier* GetVerifier(MachSimVerifierPointer* a)
    {
        return *(mwMachSimVerifier**)a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeDktHandle(DktHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    [SpecialName]
    internal unsafe static DktHandle* CopyDktHandle(DktHandle* a, DktHandle* r)
    {
        nint intPtr = new nint(*(long*)r);
        nint intPtr2;
        GCHandle gCHandle = (GCHandle)intPtr;
        intPtr2 = (nint)GCHandle.Alloc(gCHandle.Target);
        *(long*)a = (long)intPtr2;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeDkuHandle(DkuHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    [SpecialName]
    internal unsafe static DkuHandle* CopyDkuHandle(DkuHandle* a, DkuHandle* r)
    {
        nint intPtr = new nint(*(long*)r);
        nint intPtr2;
        GCHandle gCHandle = (GCHandle)intPtr;
        intPtr2 = (nint)GCHandle.Alloc(gCHandle.Target);
        *(long*)a = (long)intPtr2;
        return a;
    }

    /// <summary>
    /// Reads the managed list stored behind the handle without freeing or copying it. The slot must
    /// hold a live handle whose target is a LinkedList of RenderableNode, or the cast throws.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static LinkedList<RenderableNode> GetRenderableNodeList(DkvHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (LinkedList<RenderableNode>)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeDkvHandle(DkvHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    [SpecialName]
    internal unsafe static DkvHandle* CopyDkvHandle(DkvHandle* a, DkvHandle* r)
    {
        nint intPtr = new nint(*(long*)r);
        nint intPtr2;
        GCHandle gCHandle = (GCHandle)intPtr;
        intPtr2 = (nint)GCHandle.Alloc(gCHandle.Target);
        *(long*)a = (long)intPtr2;
        return a;
    }

    internal unsafe static Vector3* GetVector3Pointer(Block8Slot40* a)
    {
        return *(Vector3**)a;
    }

    /// <summary>
    /// Element stride is 104 bytes, so index 3 is at offset 312 from the data pointer. There is no
    /// bounds check and the caller must keep _Pos below the element count.
    /// </summary>
    internal unsafe static GougeReport* GetGougeReportAt(GougeReportVector* a, ulong _Pos)
    {
        return (GougeReport*)(*(byte**)a + _Pos * 104uL);
    }

    internal unsafe static void DestroyGougeReportVector(GougeReportVector* a)
    {
        amul(a);
    }

    internal unsafe static void DestroyRefineLayout(NativeRefineLayout* a)
    {
        amun(a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MeshCollisionIteratorsDiffer(Block8Slot01* a, Block8Slot01* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    /// <summary>
    /// Steps the raw pointer value by 28 bytes, one MeshCollisionReport element in this layout.
    /// Changing the struct size requires changing this stride.
    /// </summary>
    internal unsafe static Block8Slot01* AdvanceMeshCollisionIterator(Block8Slot01* a)
    {
        *(long*)a = *(long*)a + 28;
        return a;
    }

    internal unsafe static MeshCollisionReport* DereferenceMeshCollisionIterator(Block8Slot01* a)
    {
        return *(MeshCollisionReport**)a;
    }

    internal unsafe static Block8Slot35* GetMeshCollisionBegin(MeshCollisionReportVector* a, Block8Slot35* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void DestroyMeshCollisionVector(MeshCollisionReportVector* a)
    {
        amuw(a);
    }

    /// <summary>
    /// Stride is 32 bytes per VerificationResult. Index 2 is at byte offset 64, and there is no
    /// bounds check.
    /// </summary>
    internal unsafe static VerificationResult* GetVerificationResultAt(NativeTempResults* a, ulong _Pos)
    {
        return (VerificationResult*)(*(byte**)a + _Pos * 32uL);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IntIteratorsDiffer(Block8Slot25* a, Block8Slot25* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    /// <summary>
    /// Advances by 4 bytes, exactly one int element.
    /// </summary>
    internal unsafe static Block8Slot25* AdvanceIntIterator(Block8Slot25* a)
    {
        *(long*)a = *(long*)a + 4;
        return a;
    }

    internal unsafe static int* DereferenceIntIterator(Block8Slot25* a)
    {
        return *(int**)a;
    }

    internal unsafe static int* GetIntData(IntStorage* a)
    {
        return *(int**)a;
    }

    internal unsafe static Block8Slot56* GetIntStorageBegin(IntStorage* a, Block8Slot56* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void PushBackInt(IntStorage* a, int* _Val)
    {
        amtm(a, _Val);
    }

    internal unsafe static void PushBackPoint(RecordStorage* a, Point3* _Val)
    {
        amtq(a, _Val);
    }

    /// <summary>
    /// Bit 0 of flags selects whether to also release the 16-byte block after the destructor runs.
    /// With the bit clear, only the contents are torn down and the storage stays with the caller.
    /// </summary>
    internal unsafe static void* DestroyNativeMachineNode(NativeMachineNode* a, uint flags)
    {
        amxu(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyNativeOpenGLContextState(NativeOpenGLContextState* a, uint flags)
    {
        amyz(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyRenderingPipelineAccess(NativeRenderingPipelineAccess* a, uint flags)
    {
        amxy(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyTreeSyncCallback(NativeTreeSyncCallback* a, uint flags)
    {
        amyh(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyWindowInvalidator(NativeWindowInvalidator* a, uint flags)
    {
        amyd(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyInvokeHandler(NativeInvokeHandler* a, uint flags)
    {
        amyl(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyNativeObject2(NativeObject2* a, uint flags)
    {
        amyv(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static GeometryNodeCallbackHandle* CreateGeometryNodeHandle(GeometryNodeCallbackHandle* a, MeldeRix.GeometryNodeCallbackHolder.Managed t)
    {
        nint intPtr = (nint)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    internal unsafe static StockNodeCallbackHandle* CreateStockNodeHandle(StockNodeCallbackHandle* a, MeldeRix.StockNodeCallbackHolder.Managed t)
    {
        nint intPtr = (nint)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    internal unsafe static ToolNodeCallbackHandle* CreateToolNodeHandle(ToolNodeCallbackHandle* a, MeldeRix.ToolNodeCallbackHolder.Managed t)
    {
        nint intPtr = (nint)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    /// <summary>
    /// Replaces the target of the existing handle in place, so the slot value stays the same and
    /// earlier copies of it see the new object. The slot must already hold an allocated handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static MachineTreeStateCallbackHandle* SetMachineTreeStateTarget(MachineTreeStateCallbackHandle* a, MeldeRix.MachineTreeStateCallbackHolder.Managed t)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = t;
        return a;
    }

    /// <summary>
    /// Allocates a new normal GCHandle that roots t until the matching Free call. Every Create must
    /// be paired with one Free, or the target leaks.
    /// </summary>
    internal unsafe static MachineTreeStateCallbackHandle* CreateMachineTreeStateHandle(MachineTreeStateCallbackHandle* a, MeldeRix.MachineTreeStateCallbackHolder.Managed t)
    {
        nint intPtr = (nint)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static MachineTreeCallbackHandle* SetMachineTreeTarget(MachineTreeCallbackHandle* a, MeldeRix.MachineTreeCallbackHolder.Managed t)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = t;
        return a;
    }

    internal unsafe static MachineTreeCallbackHandle* CreateMachineTreeHandle(MachineTreeCallbackHandle* a, MeldeRix.MachineTreeCallbackHolder.Managed t)
    {
        nint intPtr = (nint)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static VoidCallbackHandle* SetVoidCallbackTarget(VoidCallbackHandle* a, MeldeRix.VoidCallbackHolder.Managed t)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = t;
        return a;
    }

    internal unsafe static VoidCallbackHandle* CreateVoidCallbackHandle(VoidCallbackHandle* a, MeldeRix.VoidCallbackHolder.Managed t)
    {
        nint intPtr = (nint)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static EngineMachineItemNodeCallbackHandle* SetEngineMachineItemNodeTarget(EngineMachineItemNodeCallbackHandle* a, MeldeRix.EngineMachineItemNodeCallbackHolder.Managed t)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Target = t;
        return a;
    }

    internal unsafe static GougeReport** GetGougeReportData(NativeBlob24Part46* a)
    {
        return (GougeReport**)a;
    }

    internal unsafe static GougeReport** GetGougeReportDataConst(NativeBlob24Part46* a)
    {
        return (GougeReport**)a;
    }

    internal unsafe static GougeReportAllocator* GetGougeReportAllocator(NativeBlob24Part46* a)
    {
        return (GougeReportAllocator*)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MeshCollisionIteratorsEqual(Block8Slot01* a, Block8Slot01* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static Block8Slot35* InitMeshCollisionConstIterator(Block8Slot35* a, MeshCollisionReport* _Parg, _Container_base0* _Pvector)
    {
        *(MeshCollisionReport**)a = _Parg;
        return a;
    }

    internal unsafe static MeshCollisionReport** GetMeshCollisionData(NativeBlob24Part47* a)
    {
        return (MeshCollisionReport**)a;
    }

    internal unsafe static Block24Slot52* GetMeshCollisionPair(NativeBlob24Part47* a)
    {
        return (Block24Slot52*)a;
    }

    internal unsafe static VerificationResult** GetVerificationResultData(NativeBlob24Part49* a)
    {
        return (VerificationResult**)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IntIteratorsEqual(Block8Slot25* a, Block8Slot25* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal unsafe static Block8Slot25* InitIntIterator(Block8Slot25* a, int* _Parg, _Container_base0* _Pvector)
    {
        *(int**)a = _Parg;
        return a;
    }

    internal unsafe static Block8Slot56* InitIntConstIterator(Block8Slot56* a, int* _Parg, _Container_base0* _Pvector)
    {
        *(int**)a = _Parg;
        return a;
    }

    internal unsafe static void VerifyIntRange(IntStorage* a, int* A_0, int* A_1)
    {
    }

    /// <summary>
    /// This limit is ulong.MaxValue / 4, the most ints whose byte size still fits in 64 bits.
    /// </summary>
    internal unsafe static ulong GetIntMaxSize(IntStorage* a)
    {
        return 4611686018427387903uL;
    }

    internal unsafe static void VerifyPointRange(RecordStorage* a, Point3* A_0, Point3* A_1)
    {
    }

    internal unsafe static GougeReportAllocator* GetGougeReportAllocatorOfBlock(NativeBlock13* a)
    {
        return (GougeReportAllocator*)a;
    }

    internal unsafe static Block24Slot51* GetGougeReportPair(NativeBlob24Part46* a)
    {
        return (Block24Slot51*)a;
    }

    internal unsafe static Block24Slot51* GetGougeReportPairConst(NativeBlob24Part46* a)
    {
        return (Block24Slot51*)a;
    }

    internal unsafe static void SwapGougeReportOwnership(NativeBlob24Part46* a, NativeBlob24Part46* _Right)
    {
    }

    internal unsafe static void OrphanGougeReportStorage(NativeBlob24Part46* a)
    {
    }

    internal unsafe static RefineBox** GetRefineBoxData(NativeBlob24Part48* a)
    {
        return (RefineBox**)a;
    }

    internal unsafe static RefineBoxAllocator* GetRefineBoxAllocator(NativeBlob24Part48* a)
    {
        return (RefineBoxAllocator*)a;
    }

    internal unsafe static void OrphanRefineBoxStorage(NativeBlob24Part48* a)
    {
    }

    internal unsafe static void DestroyRefineBoxRange(NativeRefineLayout* a, RefineBox* _First, RefineBox* _Last)
    {
    }

    internal unsafe static Block24Slot52* GetMeshCollisionPairOfBlock(NativeBlock14* a)
    {
        return (Block24Slot52*)a;
    }

    internal unsafe static void CheckMeshCollisionCompatible(Block8Slot01* a, Block8Slot01* _Right)
    {
    }

    internal unsafe static Block8Slot01* InitMeshCollisionIterator(Block8Slot01* a, MeshCollisionReport* _Parg, _Container_base0* _Pvector)
    {
        *(MeshCollisionReport**)a = _Parg;
        return a;
    }

    internal unsafe static MeshCollisionReportAllocator* GetMeshCollisionAllocator(NativeBlob24Part47* a)
    {
        return (MeshCollisionReportAllocator*)a;
    }

    internal unsafe static void OrphanMeshCollisionStorage(NativeBlob24Part47* a)
    {
    }

    internal unsafe static Block24Slot54* GetVerificationResultPair(NativeBlob24Part49* a)
    {
        return (Block24Slot54*)a;
    }

    internal unsafe static void DestroyMeshCollisionRange(MeshCollisionReportVector* a, MeshCollisionReport* _First, MeshCollisionReport* _Last)
    {
    }

    internal unsafe static void CheckIntIteratorCompatible(Block8Slot25* a, Block8Slot25* _Right)
    {
    }

    internal unsafe static ulong GetIntAllocatorMaxSize(IntAllocator* A_0)
    {
        return 4611686018427387903uL;
    }

    internal unsafe static IntAllocator* GetIntAllocatorOfBlock(Block24Slot26* a)
    {
        return (IntAllocator*)a;
    }

    internal unsafe static void MoveIntRange(IntStorage* a, int* _First, int* _Last, int* _Dest)
    {
        anar(_First, _Last, _Dest, (IntAllocator*)a);
    }

    internal unsafe static void MovePointRange(RecordStorage* a, Point3* _First, Point3* _Last, Point3* _Dest)
    {
        afvb(_First, _Last, _Dest, (PointAllocator*)a);
    }

    /// <summary>
    /// Converts a count of ints to bytes and picks an allocator by size. For example, 1000 ints is
    /// 4000 bytes and goes through the plain new path, while 1024 ints is 4096 bytes and takes the
    /// large-block path. A zero count returns null without allocating.
    /// </summary>
    internal unsafe static int* AllocateInts(IntAllocator* a, ulong _Count)
    {
        ulong size = _Count * 4;
        void* result;
        // Above 4611686018427387903 the multiplication by 4 would wrap. Forcing ulong.MaxValue
        // makes the allocation request impossible instead of quietly requesting a small block.
        if (4611686018427387903uL < _Count)
        {
            size = ulong.MaxValue;
        }
        // Blocks of 4096 bytes and up must be freed by the matching large-block path, not by plain
        // delete.
        if (size >= 4096)
        {
            result = afvp(size);
        }
        else if (size == 0L)
        {
            result = null;
        }
        else
        {
            result = @new(size);
        }
        return (int*)result;
    }

    internal unsafe static Block24Slot51* GetGougeReportPairOfBlock(NativeBlock13* a)
    {
        return (Block24Slot51*)a;
    }

    internal unsafe static Block24Slot51* GetGougeReportPairOfBlockConst(NativeBlock13* a)
    {
        return (Block24Slot51*)a;
    }

    internal unsafe static RefineBoxAllocator* GetRefineBoxAllocatorOfBlock(NativeBlock15* a)
    {
        return (RefineBoxAllocator*)a;
    }

    internal unsafe static RefineBox** GetRefineBoxDataConst(NativeBlob24Part48* a)
    {
        return (RefineBox**)a;
    }

    internal unsafe static Block24Slot53* GetRefineBoxPair(NativeBlob24Part48* a)
    {
        return (Block24Slot53*)a;
    }

    internal unsafe static MeshCollisionReportAllocator* GetMeshCollisionAllocatorOfBlock(NativeBlock14* a)
    {
        return (MeshCollisionReportAllocator*)a;
    }

    internal unsafe static MeshCollisionReport** GetMeshCollisionDataConst(NativeBlob24Part47* a)
    {
        return (MeshCollisionReport**)a;
    }

    internal unsafe static Block24Slot54* GetVerificationResultPairOfBlock(NativeBlock16* a)
    {
        return (Block24Slot54*)a;
    }

    internal unsafe static IntAllocator* GetIntAllocatorOfStorage(NativeBlock65* a)
    {
        return (IntAllocator*)a;
    }

    internal unsafe static void MoveIntRangeTagged(IntStorage* a, int* _First, int* _Last, int* _Dest, ScalarPointerTag _P5)
    {
        anar(_First, _Last, _Dest, (IntAllocator*)a);
    }

    internal unsafe static void MovePointRangeTagged(RecordStorage* a, Point3* _First, Point3* _Last, Point3* _Dest, GeneralPointerTag _P5)
    {
        afvb(_First, _Last, _Dest, (PointAllocator*)a);
    }

    internal unsafe static Block24Slot53* GetRefineBoxPairOfBlock(NativeBlock15* a)
    {
        return (Block24Slot53*)a;
    }

    internal unsafe static Block24Slot53* GetRefineBoxPairConst(NativeBlob24Part48* a)
    {
        return (Block24Slot53*)a;
    }

    internal unsafe static Block24Slot52* GetMeshCollisionPairConst(NativeBlob24Part47* a)
    {
        return (Block24Slot52*)a;
    }

    internal unsafe static Block24Slot53* GetRefineBoxPairOfBlockConst(NativeBlock15* a)
    {
        return (Block24Slot53*)a;
    }

    internal unsafe static Block24Slot52* GetMeshCollisionPairOfBlockConst(NativeBlock14* a)
    {
        return (Block24Slot52*)a;
    }

    /// <summary>
    /// Compares the first float of the quaternion against plus or minus 1, using eps as tolerance.
    /// For example, with eps 0.01, the values 0.995 and -0.995 count as near unit, and 0.98 does
    /// not. Exact 1 and -1 return early.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNearUnitScalar(NativeQuaternion* a, float eps)
    {
        float scalar = *(float*)a;
        bool result;
        if (scalar == 1)
        {
            result = true;
        }
        else
        {
            if (scalar != -1)
            {
                if (scalar <= 1.0 - (double)eps)
                {
                    return (double)scalar < eps - 1.0;
                }
                result = true;
            }
            else
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// amxp is expected to yield the squared length. The square root turns it into the length, so
    /// for a squared length of 4 the result is 2.
    /// </summary>
    internal unsafe static float GetQuaternionLength(NativeQuaternion* a)
    {
        float v = amxp(a);
        return sqrtf(v);
    }

    internal unsafe static int* CopyIntRange(int* _First, int* _Last, int* _Dest)
    {
        return andg(_First, _Last, _Dest);
    }

    /// <summary>
    /// Byte difference shifted right by 2 gives the element count. For example, pointers 40 bytes
    /// apart hold 10 ints. The shift rounds toward negative infinity if _Last precedes _First.
    /// </summary>
    internal unsafe static long IntPointerDistance(int** _First, int** _Last)
    {
        return *(long*)_Last - *(long*)_First >> 2;
    }

    internal unsafe static double* CopyDoubleRange(double* _First, double* _Last, double* _Dest)
    {
        return andl(_First, _Last, _Dest);
    }

    /// <summary>
    /// Shifting by 3 divides by sizeof(double). A distance of 24 bytes is 3 elements.
    /// </summary>
    internal unsafe static long DoublePointerDistance(double** _First, double** _Last)
    {
        return *(long*)_Last - *(long*)_First >> 3;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSectionPlaneDefinition(object u)
    {
        return u is SectionPlaneDefinition;
    }

    /// <summary>
    /// Visits pixels of the rectangle ring by ring from the outside inward: top edge left to right,
    /// right edge downward, bottom edge right to left, then left edge upward. After each ring the
    /// bounds shrink by stepSize on each side. stepSize must be positive, or the inner loops never
    /// finish. When width is zero or less, nothing is visited.
    /// </summary>
    internal unsafe static void ScanPixelsSpiral(int x, int y, int width, int height, CheckPixelFunctor* m_t, int stepSize)
    {
        int right = x + width;
        if (x < right)
        {
            int leftPlusOne = x + 1;
            // bottomMinusOne starts as y + height - 2, because right - x equals width. It is the row
            // above the last row, so that bottomMinusOne + 2 is one past the bottom edge.
            int bottomMinusOne = right - x - width + y + height - 2;
            int bottomColumnOffset = x - y - height + width;
            int rightColumnOffset = bottomColumnOffset + 1;
            int rowOffset = y - x;
            int topRowOffset = rowOffset - 1;
            // Continues while the current top row, topRowOffset + leftPlusOne, lies above the bottom
            // limit, so the rings stop once the top and bottom meet.
            while (topRowOffset + leftPlusOne < bottomMinusOne + 2)
            {
                int topColumn = leftPlusOne - 1;
                if (leftPlusOne - 1 < right)
                {
                    while (true)
                    {
                        aqrk(*(long**)m_t, topColumn, topRowOffset + leftPlusOne);
                        topColumn += stepSize;
                        if (topColumn >= right)
                        {
                            break;
                        }
                    }
                }
                int rightRow = leftPlusOne + rowOffset;
                if (leftPlusOne + rowOffset < bottomMinusOne + 2)
                {
                    while (true)
                    {
                        aqrk(*(long**)m_t, rightColumnOffset + bottomMinusOne, rightRow);
                        rightRow += stepSize;
                        if (rightRow >= bottomMinusOne + 2)
                        {
                            break;
                        }
                    }
                }
                int bottomColumn = bottomColumnOffset + bottomMinusOne;
                if (bottomColumnOffset + bottomMinusOne >= leftPlusOne - 1)
                {
                    // The bottom edge is visited at row bottomMinusOne + 1, which is the last row of
                    // the current ring.
                    int i = bottomMinusOne + 1;
                    do
                    {
                        aqrk(*(long**)m_t, bottomColumn, i);
                        bottomColumn -= stepSize;
                    }
                    while (bottomColumn >= leftPlusOne - 1);
                }
                int leftRow = bottomMinusOne;
                if (bottomMinusOne > topRowOffset + leftPlusOne)
                {
                    do
                    {
                        aqrk(*(long**)m_t, leftPlusOne - 1, leftRow);
                        leftRow -= stepSize;
                    }
                    while (leftRow > topRowOffset + leftPlusOne);
                }
                leftPlusOne += stepSize;
                right -= stepSize;
                bottomMinusOne -= stepSize;
                // Ends the walk once the left bound reaches the right bound, so a ring is never
                // scanned with reversed columns.
                if (leftPlusOne - 1 >= right)
                {
                    break;
                }
            }
        }
    }

    internal unsafe static GougeReportAllocator* ForwardGougeReportAllocator(GougeReportAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static GougeReportVector* ForwardGougeReportVector(GougeReportVector* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Block24Slot52* ForwardMeshCollisionPair(Block24Slot52* _Val)
    {
        return _Val;
    }

    internal unsafe static IntHandle* ForwardIntHandle(IntHandle* _Val)
    {
        return _Val;
    }

    internal unsafe static int* ForwardIntPointer(int* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void ConstructInt(IntAllocator* __unnamed000, int* _Ptr, int* a)
    {
        *_Ptr = *a;
    }

    internal unsafe static Point3* ForwardPoint(Point3* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyRefineBoxes(RefineBox* _First, RefineBox* _Last, RefineBoxAllocator* _Al)
    {
    }

    internal unsafe static void DestroyMeshCollisionReports(MeshCollisionReport* _First, MeshCollisionReport* _Last, MeshCollisionReportAllocator* _Al)
    {
    }

    /// <summary>
    /// Same overflow guard as the allocator. Counts above ulong.MaxValue / 4 report ulong.MaxValue
    /// instead of a wrapped size. For example, a count of 10 gives 40.
    /// </summary>
    internal static ulong GetIntAllocationSize(ulong _Count)
    {
        ulong size = _Count * 4;
        ulong result;
        if (4611686018427387903uL < _Count)
        {
            result = ulong.MaxValue;
        }
        else
        {
            result = size;
        }
        return result;
    }

    internal unsafe static boost._bi.BoundInt* InitBoundInt(boost._bi.BoundInt* a, int* t)
    {
        *(int*)a = *t;
        return a;
    }

    internal unsafe static MeshCollisionReportAllocator* ForwardMeshCollisionAllocator(MeshCollisionReportAllocator* a)
    {
        return a;
    }

    internal unsafe static int* MoveIntRangeReturning(IntStorage* a, int* _First, int* _Last, int* _Dest)
    {
        return anar(_First, _Last, _Dest, (IntAllocator*)a);
    }

    internal unsafe static Point3* MovePointRangeReturning(RecordStorage* a, Point3* _First, Point3* _Last, Point3* _Dest)
    {
        return andv(_First, _Last, _Dest, (PointAllocator*)a);
    }

    internal unsafe static PointAllocator* ForwardPointAllocator(PointAllocator* a)
    {
        return a;
    }

    /// <summary>
    /// The 280-byte size passed to delete must match the size of OpenGLContextState. Bit 0 of flags
    /// decides whether the memory is released after the destructor runs.
    /// </summary>
    internal unsafe static void* DestroyOpenGLContextState(OpenGLContextState* a, uint flags)
    {
        aqsc(a);
        if ((flags & 1u) != 0)
        {
            delete(a, 280uL);
        }
        return (void*)a;
    }

    internal unsafe static void SetPoint3X(Point3* a, float newx)
    {
        *(float*)a = newx;
    }

    internal unsafe static Point3* ConstructPoint3FromPair(Point3* a, Point3* x, Point3* y)
    {
        anam(a, x, y);
        return a;
    }

    /// <summary>
    /// Returns +pi/2 or -pi/2 when x is within 1e-12 of zero, without calling atan2f. When x is
    /// near zero, y of zero or below yields -pi/2. When y is near zero, the result is pi for x of
    /// zero or below and 0 for positive x. The constants are rounded to float on return.
    /// </summary>
    internal unsafe static float SafeAtan2Float(float* y, float* x)
    {
        double value;
        float xValue = *x;
        // The tolerance of 1e-12 is tighter than float precision, so for floats this branch is in
        // practice taken only for x equal to zero or subnormal values.
        if (System.Math.Abs(xValue - 0.0) <= 1E-12)
        {
            if (*y > 0f)
            {
                value = 1.5707963267948966;
            }
            else
            {
                value = -1.5707963267948966;
            }
        }
        else
        {
            float yValue = *y;
            if (System.Math.Abs(yValue - 0.0) <= 1E-12)
            {
                if (xValue <= 0f)
                {
                    value = 3.141592653589793;
                }
                else
                {
                    value = 0.0;
                }
            }
            else
            {
                value = atan2f(yValue, xValue);
            }
        }
        return (float)value;
    }

    /// <summary>
    /// Double version of the same rule: near-zero x maps to plus or minus pi/2, and near-zero y
    /// maps to pi or 0. A zero vector at (0,0) gives -pi/2.
    /// </summary>
    internal unsafe static double SafeAtan2(double* y, double* x)
    {
        double result;
        double xValue = *x;
        if (System.Math.Abs(xValue - 0.0) <= 1E-12)
        {
            if (*y > 0.0)
            {
                result = 1.5707963267948966;
            }
            else
            {
                result = -1.5707963267948966;
            }
        }
        else
        {
            double yValue = *y;
            if (System.Math.Abs(yValue - 0.0) <= 1E-12)
            {
                if (xValue <= 0.0)
                {
                    result = 3.141592653589793;
                }
                else
                {
                    result = 0.0;
                }
            }
            else
            {
                result = System.Math.Atan2(yValue, xValue);
            }
        }
        return result;
    }

    internal unsafe static void VerifyIntPointerRange(int** _First, int** _Last)
    {
    }

    internal unsafe static int* UnwrapIntPointer(int* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static int* UnwrapIntPointerN(int* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static void SeekIntPointer(int** _It, int* _UIt)
    {
        *_It = _UIt;
    }

    internal unsafe static void VerifyDoublePointerRange(double** _First, double** _Last)
    {
    }

    internal unsafe static double* UnwrapDoublePointer(double* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static double* UnwrapDoublePointerN(double* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static void SeekDoublePointer(double** _It, double* _UIt)
    {
        *_It = _UIt;
    }

    internal unsafe static float AbsFloat(float* rValue)
    {
        return (float)System.Math.Abs(*rValue);
    }

    internal unsafe static GougeReportAllocator* SelectGougeReportAllocator(GougeReportAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyRefineBoxRangeTagged(RefineBox* A_0, RefineBox* A_1, RefineBoxAllocator* A_2, ScalarPointerTag A_3)
    {
    }

    internal unsafe static void DestroyMeshCollisionRangeTagged(MeshCollisionReport* A_0, MeshCollisionReport* A_1, MeshCollisionReportAllocator* A_2, ScalarPointerTag A_3)
    {
    }

    /// <summary>
    /// Returns the largest of the three values. When values are equal, the later argument wins,
    /// which only matters for signed zeros. A NaN in v3, or in v1, can be dropped or kept depending
    /// on where it sits in the comparisons.
    /// </summary>
    internal unsafe static float MaxOfThree(float* v1, float* v2, float* v3)
    {
        float value;
        float second = *v2;
        float third = *v3;
        value = ((second <= third) ? third : second);
        float first = *v1;
        value = ((first <= value) ? value : first);
        return value;
    }

    internal unsafe static GougeReport* ForwardGougeReport(GougeReport* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The second argument 0 to anei follows the same bit-0 convention as the Destroy helpers. It
    /// destroys the report in place without releasing its storage.
    /// </summary>
    internal unsafe static void DestroyGougeReport(GougeReportAllocator* __unnamed000, GougeReport* _Ptr)
    {
        anei(_Ptr, 0u);
    }

    internal unsafe static boost._bi.BoundStockNode* InitBoundStockNode(boost._bi.BoundStockNode* a, mwStockNode* a1)
    {
        *(mwStockNode**)a = a1;
        return a;
    }

    internal unsafe static boost.BoostPlaceholder* ForwardBoostPlaceholder(boost.BoostPlaceholder* a)
    {
        return (boost.BoostPlaceholder*)a;
    }

    internal unsafe static int* ResolveBoundInt(boost._bi.BoundStockNode* a, boost._bi.BoundInt* v)
    {
        return (int*)v;
    }

    internal unsafe static int* GetBoundIntValue(boost._bi.BoundInt* a)
    {
        return (int*)a;
    }

    /// <summary>
    /// Writes the exception with its extended stack trace to the debug window and does not rethrow,
    /// so the caller goes on after a backup failure.
    /// </summary>
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException stands in another Module1 piece
    internal unsafe static void LogBackupException(Exception exp)
    {
        string extendedStackTrace = Util.ExceptionUtils.GetExtendedStackTrace(exp);
        DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }
#endif

    /// <summary>
    /// Copies the layout through anfn as a value copy and returns the destination, so copies can be
    /// chained.
    /// </summary>
    [SpecialName]
    internal unsafe static mwRefineLayout* CopyRefineLayout(mwRefineLayout* a, mwRefineLayout* A_0)
    {
        anfn((NativeLayouts.RefineLayoutStorage*)a, (NativeLayouts.RefineLayoutStorage*)A_0);
        return a;
    }

    internal unsafe static void DestroyRefineLayoutStorage(mwRefineLayout* a)
    {
        anfx((NativeLayouts.RefineLayoutStorage*)a);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeOperationListHandle(OperationListHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// The returned slot keeps the operation list alive until FreeOperationListHandle is called.
    /// </summary>
    internal unsafe static OperationListHandle* CreateOperationListHandle(OperationListHandle* a, IOperationList<IOperation<IMove>, IMove> t)
    {
        nint intPtr = (nint)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeParameterAdapterHandle(ParameterAdapterHandle* a)
    {
        nint intPtr = new nint(*(long*)a);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)a = 0L;
    }

    internal unsafe static ParameterAdapterHandle* CreateParameterAdapterHandle(ParameterAdapterHandle* a, ISimStreamParameterAdapter t)
    {
        nint intPtr = (nint)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    /// <summary>
    /// Each entry is 16 bytes. Index 5 is at byte offset 80, and there is no bounds check.
    /// </summary>
    internal unsafe static NativeEntry* GetEntryAt(NativeLayouts.EntryVector* a, ulong _Pos)
    {
        return (NativeEntry*)(*(byte**)a + _Pos * 16uL);
    }

    internal unsafe static void DestroyLayoutStorage(RefineLayoutStorage* a)
    {
        anfx(a);
    }

    internal unsafe static float GetPoint3HandleX(Point3Handle* a)
    {
        float result = *(float*)a;
        return result;
    }

    internal unsafe static NativeAllocatorA* CopyAllocatorA(NativeAllocatorA* a, NativeAllocatorA* _Al)
    {
        return a;
    }

    internal unsafe static NativeAllocatorB* CopyAllocatorB(NativeAllocatorB* a, NativeAllocatorB* _Al)
    {
        return (NativeAllocatorB*)a;
    }

    internal unsafe static mwRefineBox** GetRefineBoxPointers(Block24Slot18* a)
    {
        return (mwRefineBox**)a;
    }

    internal unsafe static mwRefineBox** GetRefineBoxPointersConst(Block24Slot18* a)
    {
        return (mwRefineBox**)a;
    }
}
