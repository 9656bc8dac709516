using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using OpenTK.Graphics.OpenGL;
using VerifierUtil;

internal partial class Module1
{
#if MODULE1_DUPLICATE // delete is given a body by the native stand-in
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal unsafe static extern void delete(void* p0, ulong p1);
#endif

    internal unsafe static void DestroyViewUpdater(mwRefineHelpers.ViewUpdater* p0) => NativeHeap.ReleasePayload(p0);

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseHblHandle(msclr.HblHandle* self)
    {
        // The slot holds the GCHandle value in its first 8 bytes, not the object's address. The
        // handle must come from one of the Store methods and must not have been freed yet.
        IntPtr handlePtr = new System.IntPtr((*(long*)self));
        GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // Freeing the handle lets the renderer be collected once nothing else refers to it.
        // Zeroing the slot afterwards marks it as holding no handle.
        handle.Free();
        *(long*)self = 0L;
    }

    internal unsafe static msclr.HblHandle* StoreSectionPlaneHandle(msclr.HblHandle* self, MeldeRix.Graphics.OpenGL.SectionPlaneRenderer t)
    {
        // GCHandle.Alloc with no type gives a normal handle, which keeps t alive but does not pin
        // it. Any handle already in the slot is overwritten, not freed, so call this only on an
        // empty slot.
        IntPtr handlePtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }

    internal static void LogBackupException36(Exception exp)
    {
        string stackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        // All three Backup Exception loggers write the same text; keep their format in step.
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + stackTrace);
    }

    internal static void LogBackupExceptionTrace(Exception exp)
    {
        string stackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + stackTrace);
    }

    internal unsafe static void OnRefineNotified(RefineNotifier* self)
    {
    }

    internal unsafe static void OnRefineProgress(RefineNotifier* self, float progress)
    {
    }

    internal unsafe static void ReleaseHdwHandle(MeldeRix.hdw* self)
    {
        // The cast only reinterprets the pointer; the handle is read from the first 8 bytes as in
        // ReleaseHeaHandle.
        ReleaseHeaHandle((msclr.hea*)self);
    }

    internal unsafe static void ReleaseHdxHandle(MeldeRix.hdx* self)
    {
        ReleaseHdzHandle((msclr.hdz*)self);
    }

    /// <summary>
    /// Bit 0 of flags decides whether the storage itself is freed. The call on self always runs
    /// first, so the memory is never released before it.
    /// </summary>
    internal unsafe static void* DeleteViewUpdater(mwRefineHelpers.ViewUpdater* self, uint flags)
    {
        Module1.DestroyViewUpdater(self);
        if ((flags & 1u) != 0u)
        {
            // 16 is the byte size passed to the sized delete for this object; it must match the
            // size it was allocated with.
            Module1.delete(self, 16uL);
        }
        return (void*)self;
    }

    internal unsafe static void* DeleteDjvContainer(NativeLayouts.NativeRefineLayout* self, uint flags)
    {
        amun(self);
        if ((flags & 1u) != 0u)
        {
            // The sized delete here uses 24 bytes for this layout.
            Module1.delete(self, 24uL);
        }
        return (void*)self;
    }

    internal unsafe static void* DeleteDntObject(misc.NativeFrameCache* self, uint flags)
    {
        arfc(self);
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self, 16uL);
        }
        return (void*)self;
    }

    internal unsafe static void* DeleteOpenGLContextRestorer(MeldeRix.OpenGLContextRestorer* self, uint flags)
    {
        aqsg(self);
        if ((flags & 1u) != 0u)
        {
            Module1.delete(self, 20uL);
        }
        return (void*)self;
    }

    /// <summary>
    /// Returns the largest element ≤ value and the smallest element ≥ value, with null where none
    /// exists. An empty collection gives (null, null).
    /// </summary>
    internal static System.Tuple<System.Nullable<int>, System.Nullable<int>> FindNearestBounds(IEnumerable<int> collection, int value)
    {
        System.Nullable<int> lowerBound;
        System.Nullable<int> upperBound;
        upperBound = (lowerBound = null);
        foreach (int current in collection)
        {
            // An element equal to value goes to the lower bound first. For {1, 5, 9} and value 5
            // the result is (5, 9), and for {5, 5} it is (5, 5).
            if (current <= value && (!lowerBound.HasValue || current > lowerBound.Value))
            {
                lowerBound = current;
            }
            else
            {
                // This branch runs only when the element did not replace the lower bound, so an
                // exact match also reaches the upper bound only if it occurs again.
                if (current >= value && (!upperBound.HasValue || current < upperBound.Value))
                {
                    upperBound = current;
                }
            }
        }
        return Tuple.Create<System.Nullable<int>, System.Nullable<int>>(lowerBound, upperBound);
    }

    [SecuritySafeCritical]
    internal unsafe static MeldeRix.SimStreamAbstractRenderer GetSimStreamRenderer(msclr.hdy* self)
    {
        IntPtr handlePtr = new System.IntPtr((*(long*)self));
        GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // The cast throws InvalidCastException if the handle's target is not a
        // SimStreamAbstractRenderer. The handle must still be allocated.
        return (MeldeRix.SimStreamAbstractRenderer)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseHdyHandle(msclr.hdy* self)
    {
        IntPtr handlePtr = new System.IntPtr((*(long*)self));
        GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        // This pairs with StoreSimStreamRenderer; each stored handle must be released exactly
        // once.
        handle.Free();
        *(long*)self = 0L;
    }

    internal unsafe static msclr.hdy* StoreSimStreamRenderer(msclr.hdy* self, MeldeRix.SimStreamAbstractRenderer t)
    {
        // The handle stays allocated until ReleaseHdyHandle frees it, and until then the renderer
        // cannot be collected.
        IntPtr handlePtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseHdzHandle(msclr.hdz* self)
    {
        IntPtr handlePtr = new System.IntPtr((*(long*)self));
        GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseHeaHandle(msclr.hea* self)
    {
        IntPtr handlePtr = new System.IntPtr((*(long*)self));
        GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(long*)self = 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDifferentNodePtr(NativeLayouts.NativeBlob8Part01* self, NativeLayouts.NativeBlob8Part01* _Right)
    {
        // Only the stored addresses are compared, not what the nodes hold.
        return (*(long*)self != *(long*)_Right) != false;
    }

    internal unsafe static VerifierUtil.mwvIndexedAbstractRenderer** GetNodeHeadPtr(NativeLayouts.NativeBlob8Part01* self)
    {
        // The value slot sits 32 bytes into the 40-byte node, so the stored pointer takes the last
        // 8 bytes.
        return (VerifierUtil.mwvIndexedAbstractRenderer**)(*(long*)self + 32L);
    }

    internal unsafe static NativeLayouts.NativeBlob8Part01* CopyNodePtr(NativeLayouts.dks* self, NativeLayouts.NativeBlob8Part01* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal unsafe static msclr.hdz* StoreHdjManagedHandle(msclr.hdz* self, MeldeRix.ManagedFloatDelegateHost.Managed t)
    {
        // This is released through ReleaseHdzHandle, or through ReleaseHdxHandle, which forwards
        // to it.
        IntPtr handlePtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }

    internal unsafe static msclr.hea* StoreHdiManagedHandle(msclr.hea* self, MeldeRix.ManagedBoolDelegateHost.Managed t)
    {
        // This is released through ReleaseHeaHandle, or through ReleaseHdwHandle, which forwards
        // to it.
        IntPtr handlePtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)self = (long)handlePtr.ToPointer();
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualNodePtr(NativeLayouts.NativeBlob8Part01* self, NativeLayouts.NativeBlob8Part01* _Right)
    {
        return (*(long*)self == *(long*)_Right) != false;
    }

    internal unsafe static NativeLayouts.NativeBlob8Part01* InitNodePtr(NativeLayouts.NativeBlob8Part01* self, NativeLayouts.dla* _Pnode, NativeLayouts.NativeBlob16Part01* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static NativeLayouts.dla** GetListHeadPtr(NativeLayouts.NativeBlob16Part01* self)
    {
        // The list keeps a node address in its first 8 bytes; this and the Tail and Size readers
        // return slots at offsets 0, 16 and 8 of that node.
        return (NativeLayouts.dla**)(*(long*)self);
    }

    internal unsafe static NativeLayouts.NativeBlob16Part01* CastToListBase(NativeLayouts.dlc* self)
    {
        return (NativeLayouts.NativeBlob16Part01*)self;
    }

    internal unsafe static void FreeNodeStorage(NativeLayouts.dlc* self)
    {
        // This frees the node whose address is held in the first 8 bytes of self, using the
        // 40-byte node size.
        FreeNodeMemory((NativeLayouts.dlt*)self, (NativeLayouts.dla*)(*(long*)self));
    }

    internal unsafe static NativeLayouts.dlp* CopyAllocatorPtr(NativeLayouts.dlp* self, NativeLayouts.dlp* _Al)
    {
        return self;
    }

    internal unsafe static NativeLayouts.dlp* CastToAllocatorPtr(NativeLayouts.NativeBlob24Part48* self)
    {
        return (NativeLayouts.dlp*)self;
    }

    internal unsafe static void AssignAllocator(NativeLayouts.NativeBlob24Part48* self, NativeLayouts.dlp* _Al)
    {
    }

    internal unsafe static NativeLayouts.NativeBlock88* CastToNodeTraits(NativeLayouts.NativeBlock125* self)
    {
        return (NativeLayouts.NativeBlock88*)self;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part01* CastToListHead(NativeLayouts.NativeBlock88* self)
    {
        return (NativeLayouts.NativeBlob16Part01*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNotEqualIterator(NativeLayouts.djz* self, NativeLayouts.djz* _Right)
    {
        return (*(long*)self != *(long*)_Right) != false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualIterator(NativeLayouts.djz* self, NativeLayouts.djz* _Right)
    {
        return (*(long*)self == *(long*)_Right) != false;
    }

    internal unsafe static NativeLayouts.djz* InitIterator(NativeLayouts.djz* self, NativeLayouts.dla* _Pnode, NativeLayouts.NativeBlob16Part01* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static void FreeListNode(NativeLayouts.dlc* self, NativeLayouts.dla* _Pnode)
    {
        FreeNodeMemory((NativeLayouts.dlt*)self, _Pnode);
    }

    internal unsafe static NativeLayouts.djz* CopyIteratorFromNode(NativeLayouts.dks* self, NativeLayouts.djz* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal unsafe static VerifierUtil.mwvIndexedAbstractRenderer** GetIteratorHeadPtr(NativeLayouts.djt* self)
    {
        return (VerifierUtil.mwvIndexedAbstractRenderer**)(*(long*)self);
    }

    internal unsafe static NativeLayouts.dlp* CastToAllocPtr(NativeLayouts.NativeBlock15* self)
    {
        return (NativeLayouts.dlp*)self;
    }

    /// <summary>
    /// This must stay equal to the limit checked in AllocateRefineBoxes, UInt64.MaxValue / 32 for
    /// 32-byte boxes.
    /// </summary>
    internal unsafe static ulong GetMaxAllocatorSize(NativeLayouts.NativeRefineLayout* self)
    {
        return 576460752303423487uL;
    }

    internal unsafe static RefineBox* AllocateRefineBoxes(NativeLayouts.dlp* self, ulong _Count)
    {
        // This product is used only once the count check below has passed; for larger counts it
        // may already have wrapped, which is why that branch replaces it.
        ulong byteCount = _Count * 32uL;
        void* memory;
        // Counts above this limit would wrap the 64-bit byte count, because 576460752303423487 is
        // UInt64.MaxValue / 32. Passing UInt64.MaxValue instead asks for a size that cannot be
        // met, so the request never shrinks to a small wrapped value.
        if (576460752303423487uL < _Count)
        {
            byteCount = System.UInt64.MaxValue;
            memory = afvp(byteCount);
        }
        else
        {
            // Requests under 4096 bytes go to @new and larger ones to afvp. For example, 100 boxes
            // are 3200 bytes and take @new, while 128 boxes are exactly 4096 bytes and take afvp.
            if (byteCount < 4096uL)
            {
                // A count of zero allocates nothing and returns null, so callers must accept a
                // null result for an empty range.
                if (byteCount != 0uL)
                {
                    memory = @new(byteCount);
                }
                else
                {
                    memory = null;
                }
            }
            else
            {
                memory = afvp(byteCount);
            }
        }
        return (RefineBox*)memory;
    }

    internal unsafe static NativeLayouts.djz* ClearIterator(NativeLayouts.djz* self)
    {
        arct((NativeLayouts.NativeBlob8Part01*)self);
        return self;
    }

    internal unsafe static NativeLayouts.dla** GetListTailPtr(NativeLayouts.NativeBlob16Part01* self)
    {
        return (NativeLayouts.dla**)(*(long*)self + 16L);
    }

    internal unsafe static NativeLayouts.dla** GetListSizePtr(NativeLayouts.NativeBlob16Part01* self)
    {
        return (NativeLayouts.dla**)(*(long*)self + 8L);
    }

    internal unsafe static NativeLayouts.dlt* CastToNodeAllocator(NativeLayouts.dlc* self)
    {
        return (NativeLayouts.dlt*)self;
    }

    internal unsafe static void ResetListHead(NativeLayouts.dlc* self)
    {
        *(long*)self = (long)Module1.arew(self);
    }

    /// <summary>
    /// Same limit as GetMaxAllocatorSize and AllocateRefineBoxes; change all three together.
    /// </summary>
    internal unsafe static ulong GetMaxBoxCount(NativeLayouts.dlp* allocator)
    {
        return 576460752303423487uL;
    }

    internal unsafe static NativeLayouts.dlt* CastToNodeBase(NativeLayouts.NativeBlock88* self)
    {
        return (NativeLayouts.dlt*)self;
    }

    internal unsafe static NativeLayouts.dla* AllocateNodes(NativeLayouts.dlt* self, ulong _Count)
    {
        ulong byteCount = _Count * 40uL;
        void* memory;
        // 461168601842738790 is UInt64.MaxValue / 40 rounded down, the largest node count whose
        // byte count still fits in 64 bits.
        if (461168601842738790uL < _Count)
        {
            byteCount = System.UInt64.MaxValue;
            memory = afvp(byteCount);
        }
        else
        {
            // With 40-byte nodes, 102 nodes (4080 bytes) stay under the 4096-byte split and take
            // @new, while 103 nodes (4120 bytes) take afvp.
            if (byteCount < 4096uL)
            {
                if (byteCount != 0uL)
                {
                    memory = @new(byteCount);
                }
                else
                {
                    memory = null;
                }
            }
            else
            {
                memory = afvp(byteCount);
            }
        }
        return (NativeLayouts.dla*)memory;
    }

    internal unsafe static NativeLayouts.dlx* InsertNodeValue(NativeLayouts.dks* self, NativeLayouts.dlx* result, VerifierUtil.mwvIndexedAbstractRenderer** _Val)
    {
        NativeLayouts._Not_a_node_tag notANodeTag = default(NativeLayouts._Not_a_node_tag);
        ariy(self, result, false, _Val, notANodeTag);
        return result;
    }

    internal static System.Action CreateBoolAction(Action<bool> action, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        // The returned delegate is bound to a new ActionInvoker that holds both action and value,
        // so value is fixed when this is called.
        return new MeldeRix.detail.ActionInvoker(action, value).Execute;
    }

    internal unsafe static NativeLayouts.Block8Slot02* InitRefineIterator(NativeLayouts.Block8Slot02* self, NativeLayouts.NativeRefineLayout* _Cont)
    {
        *(long*)self = *(long*)_Cont;
        return self;
    }

    internal unsafe static RefineBox* DerefRefineBox(NativeLayouts.Block8Slot02* _It)
    {
        return (RefineBox*)(*(long*)_It);
    }

    internal unsafe static long CountRefineBoxes(RefineBox** _First, RefineBox** _Last)
    {
        // The two stored addresses are subtracted as bytes, and the shift by 5 divides by the
        // 32-byte box size. For example, 0x1000 to 0x1060 is 96 bytes, giving 3 boxes. Both
        // pointers must lie in the same array with _Last not before _First.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    internal unsafe static RefineBox* OffsetRefineIterator(NativeLayouts.Block8Slot02* _It, long _Off)
    {
        return (RefineBox*)(*(long*)_It);
    }

    internal unsafe static NativeLayouts.NativeRefineLayout* IdentityAllocator(NativeLayouts.NativeRefineLayout* _Val)
    {
        return _Val;
    }

    internal unsafe static void UninitializedCopyBoxes(NativeLayouts.NativeRefineLayout* self, RefineBox* _First, RefineBox* _Last)
    {
        NativeLayouts.forward_iterator_tag forwardIteratorTag = default(NativeLayouts.forward_iterator_tag);
        arjn(self, _First, _Last, forwardIteratorTag);
    }

    internal unsafe static RefineBox* CopyBoxesToDest(NativeLayouts.NativeRefineLayout* self, RefineBox* _First, RefineBox* _Last, RefineBox* _Dest)
    {
        return arjq(_First, _Last, _Dest, (NativeLayouts.dlp*)self);
    }

    internal unsafe static NativeLayouts.NativeBlob16Part01* IdentityListBase(NativeLayouts.NativeBlob16Part01* _Val)
    {
        return _Val;
    }

    internal unsafe static void SwapAllocators(NativeLayouts.dlp* _Left, NativeLayouts.dlp* _Right)
    {
    }

    internal unsafe static void FreeNodeMemory(NativeLayouts.dlt* _Al, NativeLayouts.dla* _Ptr)
    {
        // The size 40 matches one node as laid out by AllocateNodes. Pass only pointers obtained
        // there with a count of 1, since a larger block would not match this size.
        Module1.delete(_Ptr, 40uL);
    }

    internal unsafe static VerifierUtil.mwvIndexedAbstractRenderer** IdentityIndexedPtr(VerifierUtil.mwvIndexedAbstractRenderer** _Val)
    {
        return _Val;
    }

    internal unsafe static void NoopDestroyPtr(NativeLayouts.dlt* allocator, VerifierUtil.mwvIndexedAbstractRenderer** _Ptr)
    {
    }

    internal unsafe static NativeLayouts.dla** IdentityNodePtr(NativeLayouts.dla** _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignNodePtr(NativeLayouts.dlt* allocator, NativeLayouts.dla** _Ptr, NativeLayouts.dla** source)
    {
        *(long*)_Ptr = *(long*)source;
    }

    internal static void InvokeBoolAction(Action<bool> f, Tuple<bool> t, NativeLayouts.ik tag)
    {
        // A null t throws before f runs.
        f.Invoke(t.Item1);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetTupleItem1(Tuple<bool> t)
    {
        return t.Item1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetTupleItem1Checked(Tuple<bool> t, NativeLayouts.hdv tag)
    {
        return t.Item1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNotEqualHeeIter(NativeLayouts.ContainerBase* self, NativeLayouts.ContainerBase* _Right)
    {
        return (*(long*)self != *(long*)_Right) != false;
    }

    internal unsafe static NativeLayouts.NodeValueSlot* GetHeeDataPtr(NativeLayouts.ContainerBase* self)
    {
        // The data slot starts 28 bytes past the node address; CastToIntPtr reads it as an int.
        return (NativeLayouts.NodeValueSlot*)(*(long*)self + 28L);
    }

    internal unsafe static NativeLayouts.ContainerBase* CopyHegIterator(NativeLayouts.ListRootRef* self, NativeLayouts.ContainerBase* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNotEqualHehIter(NativeLayouts.TreeNodeRef* self, NativeLayouts.TreeNodeRef* _Right)
    {
        return (*(long*)self != *(long*)_Right) != false;
    }

    internal unsafe static NativeLayouts.VectorIteratorBase* ClearHeiIter(NativeLayouts.VectorIteratorBase* self)
    {
        arii((NativeLayouts.NativeBlob8Part12*)self);
        return self;
    }

    internal unsafe static NativeLayouts.VectorValueRef* GetHeiHeadPtr(NativeLayouts.VectorIteratorBase* self)
    {
        return (NativeLayouts.VectorValueRef*)(*(long*)self + 32L);
    }

    internal unsafe static NativeLayouts.VectorIteratorBase* CopyHekIterator(NativeLayouts.VectorIterator* self, NativeLayouts.VectorIteratorBase* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNotEqualHelIter(NativeLayouts.TreeNodeRefB* self, NativeLayouts.TreeNodeRefB* _Right)
    {
        return (*(long*)self != *(long*)_Right) != false;
    }

    internal unsafe static NativeLayouts.DequeIteratorBase* ClearHemIter(NativeLayouts.DequeIteratorBase* self)
    {
        arin((NativeLayouts.NativeBlob8Part13*)self);
        return self;
    }

    internal unsafe static NativeLayouts.DequeValueRef* GetHemHeadPtr(NativeLayouts.DequeIteratorBase* self)
    {
        return (NativeLayouts.DequeValueRef*)(*(long*)self + 32L);
    }

    internal unsafe static NativeLayouts.DequeIteratorBase* CopyHeoIterator(NativeLayouts.DequeIterator* self, NativeLayouts.DequeIteratorBase* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal unsafe static RefineBox* GetRefineBoxPtr(NativeLayouts.Block8Slot02* self)
    {
        return (RefineBox*)(*(long*)self);
    }

    internal unsafe static void NoopAdvanceRefineIter(NativeLayouts.Block8Slot02* self, long _Off)
    {
    }

    internal unsafe static NativeLayouts.Block8Slot02* CopyAllocToRefineIter(NativeLayouts.NativeRefineLayout* self, NativeLayouts.Block8Slot02* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal unsafe static NativeLayouts.dlp* IdentityAllocPtr(NativeLayouts.dlp* self)
    {
        return self;
    }

    internal unsafe static NativeLayouts.DequeValueRef* IdentityHenPtr(NativeLayouts.DequeValueRef* _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.VectorValueRef* IdentityHejPtr(NativeLayouts.VectorValueRef* _Val)
    {
        return _Val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualHeeIter(NativeLayouts.ContainerBase* self, NativeLayouts.ContainerBase* _Right)
    {
        return (*(long*)self == *(long*)_Right) != false;
    }

    internal unsafe static NativeLayouts.ContainerBase* InitHeeIter(NativeLayouts.ContainerBase* self, NativeLayouts.ListNode* _Pnode, NativeLayouts.NativeBlob16Part11* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part11* CastToHesPtr(NativeLayouts.ListAllocatorBase* self)
    {
        return (NativeLayouts.NativeBlob16Part11*)self;
    }

    internal unsafe static NativeLayouts.IntrusiveBase* CastToZjPtr(NativeLayouts.ListAllocatorBase* self)
    {
        return (NativeLayouts.IntrusiveBase*)self;
    }

    internal unsafe static NativeLayouts.ContainerBase* FindHegKeyIter(NativeLayouts.ListRootRef* self, NativeLayouts.ContainerBase* result, int* _Keyval)
    {
        *(long*)result = (long)Module1.arkg(self, _Keyval);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualHehIter(NativeLayouts.TreeNodeRef* self, NativeLayouts.TreeNodeRef* _Right)
    {
        return (*(long*)self == *(long*)_Right) != false;
    }

    internal unsafe static NativeLayouts.TreeNodeRef* ClearHehIter(NativeLayouts.TreeNodeRef* self)
    {
        arii((NativeLayouts.NativeBlob8Part12*)self);
        return self;
    }

    internal unsafe static NativeLayouts.VectorValueRef* GetHeiTailPtr(NativeLayouts.VectorIteratorBase* self)
    {
        return (NativeLayouts.VectorValueRef*)(*(long*)self + 32L);
    }

    internal unsafe static NativeLayouts.VectorIteratorBase* InitHeiIter(NativeLayouts.VectorIteratorBase* self, NativeLayouts.VectorNode* _Pnode, NativeLayouts.NativeBlob16Part12* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static NativeLayouts.VectorNode** GetHevHeadPtr(NativeLayouts.NativeBlob16Part12* self)
    {
        return (NativeLayouts.VectorNode**)(*(long*)self);
    }

    internal unsafe static NativeLayouts.NativeBlob16Part12* CastToHevPtr(NativeLayouts.VectorAllocatorBase* self)
    {
        return (NativeLayouts.NativeBlob16Part12*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsEqualHelIter(NativeLayouts.TreeNodeRefB* self, NativeLayouts.TreeNodeRefB* _Right)
    {
        return (*(long*)self == *(long*)_Right) != false;
    }

    internal unsafe static NativeLayouts.TreeNodeRefB* ClearHelIter(NativeLayouts.TreeNodeRefB* self)
    {
        arin((NativeLayouts.NativeBlob8Part13*)self);
        return self;
    }

    internal unsafe static NativeLayouts.DequeValueRef* GetHemTailPtr(NativeLayouts.DequeIteratorBase* self)
    {
        return (NativeLayouts.DequeValueRef*)(*(long*)self + 32L);
    }

    internal unsafe static NativeLayouts.DequeIteratorBase* InitHemIter(NativeLayouts.DequeIteratorBase* self, NativeLayouts.DequeNode* _Pnode, NativeLayouts.NativeBlob16Part13* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static NativeLayouts.DequeNode** GetHeyHeadPtr(NativeLayouts.NativeBlob16Part13* self)
    {
        return (NativeLayouts.DequeNode**)(*(long*)self);
    }

    internal unsafe static NativeLayouts.NativeBlob16Part13* CastToHeyPtr(NativeLayouts.DequeAllocatorBase* self)
    {
        return (NativeLayouts.NativeBlob16Part13*)self;
    }

    internal unsafe static NativeLayouts.Block8Slot02* InitRefineIterFromPtr(NativeLayouts.Block8Slot02* self, RefineBox* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal unsafe static NativeLayouts.NativeBlock98* CastToHfbPtr(NativeLayouts.ListBaseCompound* self)
    {
        return (NativeLayouts.NativeBlock98*)self;
    }

    internal unsafe static NativeLayouts.IntrusiveBase* CastToZjPtrFromHfa(NativeLayouts.ListBaseCompound* self)
    {
        return (NativeLayouts.IntrusiveBase*)self;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part11* CastToHesPtrFromHfb(NativeLayouts.NativeBlock98* self)
    {
        return (NativeLayouts.NativeBlob16Part11*)self;
    }

    internal unsafe static NativeLayouts.NativeBlob8Part11* InitHfcIter(NativeLayouts.NativeBlob8Part11* self, NativeLayouts.ListNode* _Pnode, NativeLayouts.NativeBlob16Part11* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static int* CastToIntPtr(NativeLayouts.ListRootRef* self, NativeLayouts.NodeValueSlot* _Val)
    {
        return (int*)_Val;
    }

    internal unsafe static NativeLayouts.NativeBlock99* CastToHfePtr(NativeLayouts.VectorBaseCompound* self)
    {
        return (NativeLayouts.NativeBlock99*)self;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part12* CastToHevPtrFromHfe(NativeLayouts.NativeBlock99* self)
    {
        return (NativeLayouts.NativeBlob16Part12*)self;
    }

    internal unsafe static NativeLayouts.VectorValueRef* GetHehTailPtr(NativeLayouts.TreeNodeRef* self)
    {
        return (NativeLayouts.VectorValueRef*)(*(long*)self + 32L);
    }

    internal unsafe static NativeLayouts.TreeNodeRef* InitHehIter(NativeLayouts.TreeNodeRef* self, NativeLayouts.VectorNode* _Pnode, NativeLayouts.NativeBlob16Part12* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static NativeLayouts.NativeBlock100* CastToHfhPtr(NativeLayouts.DequeBaseCompound* self)
    {
        return (NativeLayouts.NativeBlock100*)self;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part13* CastToHeyPtrFromHfh(NativeLayouts.NativeBlock100* self)
    {
        return (NativeLayouts.NativeBlob16Part13*)self;
    }

    internal unsafe static NativeLayouts.DequeValueRef* GetHelTailPtr(NativeLayouts.TreeNodeRefB* self)
    {
        return (NativeLayouts.DequeValueRef*)(*(long*)self + 32L);
    }

    internal unsafe static NativeLayouts.TreeNodeRefB* InitHelIter(NativeLayouts.TreeNodeRefB* self, NativeLayouts.DequeNode* _Pnode, NativeLayouts.NativeBlob16Part13* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static NativeLayouts.NativeBlob8Part12* InitHffIter(NativeLayouts.NativeBlob8Part12* self, NativeLayouts.VectorNode* _Pnode, NativeLayouts.NativeBlob16Part12* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal unsafe static NativeLayouts.NativeBlob8Part13* InitHfiIter(NativeLayouts.NativeBlob8Part13* self, NativeLayouts.DequeNode* _Pnode, NativeLayouts.NativeBlob16Part13* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static void DrawGlDataLines(MeldeRix.GlData glData, float lineWidth)
    {
        OpenTK.Graphics.OpenGL.GL.BindBuffer(BufferTarget.ArrayBuffer, glData.dataVbo);
        // Each vertex is 40 bytes: colour as 4 floats at byte 0, position as 3 floats at byte 16,
        // and normal as 3 floats at byte 28, ending at 16 + 12 + 12 = 40. The stride and offsets
        // must match the buffer that dataVbo was filled with.
        OpenTK.Graphics.OpenGL.GL.VertexPointer(3, VertexPointerType.Float, 40, 16);
        // Normals are always 3 floats, so only the type, stride and offset are given.
        OpenTK.Graphics.OpenGL.GL.NormalPointer(NormalPointerType.Float, 40, 28);
        int indexVbo = glData.indexVbo;
        // An indexVbo of -1 means the mesh has no index buffer; the vertices are then drawn in
        // order as triangles.
        if (indexVbo != -1)
        {
            OpenTK.Graphics.OpenGL.GL.BindBuffer(BufferTarget.ElementArrayBuffer, indexVbo);
            // Offset 0 reads 32-bit indices from the start of the element buffer bound just above.
            // That buffer stays bound after return.
            OpenTK.Graphics.OpenGL.GL.DrawElements(BeginMode.Triangles, glData.indexDataLength, DrawElementsType.UnsignedInt, 0);
            return;
        }
        // Here vertexDataLength is taken as a vertex count, not a byte or float count.
        OpenTK.Graphics.OpenGL.GL.DrawArrays(PrimitiveType.Triangles, 0, glData.vertexDataLength);
    }

    internal static void DrawGlDataLinesColored(MeldeRix.GlData glData, float lineWidth)
    {
        OpenTK.Graphics.OpenGL.GL.BindBuffer(BufferTarget.ArrayBuffer, glData.dataVbo);
        OpenTK.Graphics.OpenGL.GL.VertexPointer(3, VertexPointerType.Float, 40, 16);
        OpenTK.Graphics.OpenGL.GL.NormalPointer(NormalPointerType.Float, 40, 28);
        // The colour reads the first 16 bytes of each 40-byte vertex, in front of the position at
        // byte 16. The same layout as DrawGlDataLines applies.
        OpenTK.Graphics.OpenGL.GL.ColorPointer(4, ColorPointerType.Float, 40, 0);
        int indexVbo = glData.indexVbo;
        // As in DrawGlDataLines, -1 selects the unindexed DrawArrays path.
        if (indexVbo != -1)
        {
            OpenTK.Graphics.OpenGL.GL.BindBuffer(BufferTarget.ElementArrayBuffer, indexVbo);
            OpenTK.Graphics.OpenGL.GL.DrawElements(BeginMode.Triangles, glData.indexDataLength, DrawElementsType.UnsignedInt, 0);
            return;
        }
        OpenTK.Graphics.OpenGL.GL.DrawArrays(PrimitiveType.Triangles, 0, glData.vertexDataLength);
    }

    internal unsafe static void NoopRefineRange(NativeLayouts.Block8Slot02* _First, NativeLayouts.Block8Slot02* _Last)
    {
    }

    internal unsafe static MeldeRix.ak.__l2.hdt* ReturnHdtPtr(MeldeRix.ak.__l2.hdt* self, MeldeRix.ak.__l2.hdt _Val)
    {
        return self;
    }

    internal unsafe static void NoopRefineBoxRange(RefineBox** _First, RefineBox** _Last)
    {
    }

    internal unsafe static RefineBox* IdentityRefineBox(RefineBox* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.dlp* IdentityAllocArg(NativeLayouts.dlp* _Arg)
    {
        return _Arg;
    }

    internal unsafe static long CountRefineBoxesAlt(RefineBox** _First, RefineBox** _Last)
    {
        // Same count as CountRefineBoxes: the byte distance divided by 32.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    internal unsafe static void NoopIndexedRange(VerifierUtil.mwvIndexedAbstractRenderer*** _First, VerifierUtil.mwvIndexedAbstractRenderer*** _Last)
    {
    }

    internal unsafe static VerifierUtil.mwvIndexedAbstractRenderer** IdentityIndexedPtrAlt(VerifierUtil.mwvIndexedAbstractRenderer** _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void NoopSwapAllocators(NativeLayouts.dlp* left, NativeLayouts.dlp* right, NativeLayouts.hh tag)
    {
    }

    internal unsafe static void NoopFreeNodePtr(NativeLayouts.dlt* allocator, NativeLayouts.dla** _Ptr)
    {
    }

    internal unsafe static NativeLayouts.dle* IdentityDlePtr(NativeLayouts.dle* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.dla** IdentityNodePtrArg(NativeLayouts.dla** _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part11* IdentityHesPtr(NativeLayouts.NativeBlob16Part11* _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part12* IdentityHevPtr(NativeLayouts.NativeBlob16Part12* _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part13* IdentityHeyPtr(NativeLayouts.NativeBlob16Part13* _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.Block24Slot53* IdentityDlvPtr(NativeLayouts.Block24Slot53* _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.DequeValueRef* IdentityHenPtrAlt(NativeLayouts.DequeValueRef* _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.VectorValueRef* IdentityHejPtrAlt(NativeLayouts.VectorValueRef* _Val)
    {
        return _Val;
    }

    internal unsafe static int* CastToIntPtrAlt(NativeLayouts.NodeValueSlot* _Val)
    {
        return (int*)_Val;
    }

    internal unsafe static NativeLayouts.djz* ClearIteratorAlt(NativeLayouts.djz* self)
    {
        arkt((NativeLayouts.NativeBlob8Part01*)self);
        return self;
    }

    internal unsafe static NativeLayouts.dlt* IdentityDltPtr(NativeLayouts.dlt* self)
    {
        return self;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part01* CastToListBaseAlt(NativeLayouts.dlc* self)
    {
        return (NativeLayouts.NativeBlob16Part01*)self;
    }

    internal unsafe static NativeLayouts.dle* CastToDlePtr(NativeLayouts.dlc* self)
    {
        return (NativeLayouts.dle*)self;
    }

    internal unsafe static NativeLayouts.dle* CastToDlePtrAlt(NativeLayouts.dlc* self)
    {
        return (NativeLayouts.dle*)self;
    }

    internal unsafe static VerifierUtil.mwvIndexedAbstractRenderer** IdentityIndexedArg(NativeLayouts.dks* self, VerifierUtil.mwvIndexedAbstractRenderer** _Val)
    {
        return _Val;
    }

    internal unsafe static void NoopNodeTag(NativeLayouts.dks* self, NativeLayouts._Not_a_node_tag tag)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessIndexed(NativeLayouts.dle* self, VerifierUtil.mwvIndexedAbstractRenderer** _Left, VerifierUtil.mwvIndexedAbstractRenderer** _Right)
    {
        // Addresses are compared as unsigned values so that pointers with the top bit set still
        // sort after low addresses. A signed comparison would put them first and break the
        // ordering.
        return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right)) != false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessIntPtr(NativeLayouts.ListRootRef* self, int* _Left, int* _Right)
    {
        // This compares the int values the pointers refer to, not the addresses, so both pointers
        // must be valid.
        return (*_Left < *_Right) != false;
    }

    internal unsafe static NativeLayouts.NativeBlock88* CastToDllPtr(NativeLayouts.NativeBlock125* self)
    {
        return (NativeLayouts.NativeBlock88*)self;
    }

    internal unsafe static NativeLayouts.dle* CastToDlePtrFromDlk(NativeLayouts.NativeBlock125* self)
    {
        return (NativeLayouts.dle*)self;
    }

    internal unsafe static NativeLayouts.dle* CastToDlePtrFromDlkAlt(NativeLayouts.NativeBlock125* self)
    {
        return (NativeLayouts.dle*)self;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part01* CastToListBaseFromDll(NativeLayouts.NativeBlock88* self)
    {
        return (NativeLayouts.NativeBlob16Part01*)self;
    }

    internal unsafe static VerifierUtil.mwvIndexedAbstractRenderer** IdentityIndexedPtrArg(VerifierUtil.mwvIndexedAbstractRenderer** _Val)
    {
        return _Val;
    }

    internal unsafe static NativeLayouts.NativeBlob16Part01* IdentityListBaseArg(NativeLayouts.NativeBlob16Part01* _Val)
    {
        return _Val;
    }

    internal unsafe static VerifierUtil.mwvIndexedAbstractRenderer** IdentityIndexedPtrArg2(VerifierUtil.mwvIndexedAbstractRenderer** _Arg)
    {
        return _Arg;
    }

    internal unsafe static RefineBox* IdentityRefineBoxOffset(RefineBox* _Src, long offset)
    {
        return _Src;
    }

    internal unsafe static void AssignRefineBoxPtr(RefineBox** _It, RefineBox* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal unsafe static NativeLayouts.djz* IdentityIteratorArg(NativeLayouts.djz* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void NoopHfm(NativeLayouts.NativeBlob24Part03* self)
    {
    }

    internal unsafe static NativeLayouts.djz* ResetIterator(NativeLayouts.djz* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal unsafe static void FreeListNodeAlt(NativeLayouts.dlc* self, NativeLayouts.dla* _Pnode)
    {
        FreeNodeMemory((NativeLayouts.dlt*)self, _Pnode);
    }

    internal unsafe static void FreeTreeNode(NativeLayouts.dks* self, NativeLayouts.dla* _Newnode)
    {
        FreeNodeMemory((NativeLayouts.dlt*)self, _Newnode);
    }

    /// <summary>
    /// This must stay equal to the limit in AllocateNodes, UInt64.MaxValue / 40 for 40-byte nodes,
    /// and to GetMaxNodeSize.
    /// </summary>
    internal unsafe static ulong GetMaxNodeCount(NativeLayouts.dks* self)
    {
        return 461168601842738790uL;
    }

    internal unsafe static NativeLayouts.NativeBlob8Part01* ZeroNodePtr(NativeLayouts.NativeBlob8Part01* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// This is the same limit as GetMaxNodeCount; both follow the 40-byte node size used in
    /// AllocateNodes and FreeNodeMemory.
    /// </summary>
    internal unsafe static ulong GetMaxNodeSize(NativeLayouts.dlt* allocator)
    {
        return 461168601842738790uL;
    }

    internal unsafe static NativeLayouts.dlt* CastToDltPtr(NativeLayouts.dlc* self)
    {
        return (NativeLayouts.dlt*)self;
    }

    internal unsafe static NativeLayouts.dlt* CastToDltPtrFromDll(NativeLayouts.NativeBlock88* self)
    {
        return (NativeLayouts.dlt*)self;
    }

    internal unsafe static NativeLayouts.dla* FindNodeByTag(NativeLayouts.dks* self, NativeLayouts._Not_a_node_tag tag, VerifierUtil.mwvIndexedAbstractRenderer** _Val)
    {
        return Module1.arll((NativeLayouts.dlc*)self, _Val);
    }

    internal unsafe static NativeLayouts.djz* IdentityIteratorPtr(NativeLayouts.djz* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// _Off counts boxes, not bytes, so it is scaled by the 32-byte box size. For example, _Off = 3
    /// moves the pointer 96 bytes, and a negative _Off moves it back.
    /// </summary>
    internal unsafe static void AdvanceRefineBoxPtr(RefineBox** _Where, long _Off)
    {
        *(long*)_Where += _Off * 32L;
    }

    internal unsafe static void AssignIndexedPtr(NativeLayouts.dlt* allocator, VerifierUtil.mwvIndexedAbstractRenderer** _Ptr, VerifierUtil.mwvIndexedAbstractRenderer** source)
    {
        *(long*)_Ptr = *(long*)source;
    }

    internal unsafe static VerifierUtil.mwvIndexedAbstractRenderer** IdentityIndexedPtrB(VerifierUtil.mwvIndexedAbstractRenderer** _Arg)
    {
        return _Arg;
    }

    internal unsafe static RefineBox* IdentityRefineBoxB(RefineBox* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// This is the same scaling as AdvanceRefineBoxPtr; the tag argument only picks this overload.
    /// </summary>
    internal unsafe static void AdvanceRefineBoxPtrTagged(RefineBox** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
    {
        *(long*)_Where += _Off * 32L;
    }

    internal unsafe static RefineBox* IdentityRefineBoxC(RefineBox* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.dla* IdentityNodeWithTag(NativeLayouts.dks* self, NativeLayouts.dla* _Node, VerifierUtil.mwvIndexedAbstractRenderer** value)
    {
        return _Node;
    }

    internal static void LogBackupExceptionAgain(Exception exp)
    {
        string stackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + stackTrace);
    }

    internal unsafe static void* DeleteTriangulationData(MeldeRix.SimStreamAbstractRendererNativeImpl.TriangulationData* self, uint flags)
    {
        armv(self);
        if ((flags & 1u) != 0u)
        {
            // The sized delete here uses 48 bytes for this data.
            Module1.delete(self, 48uL);
        }
        return (void*)self;
    }
}
