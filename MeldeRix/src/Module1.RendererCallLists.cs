using System.Runtime.InteropServices;
using AbstractRendererCall = MeldeRix.CachingAbstractRenderer.AbstractRendererCall;

internal partial class Module1 {
#if MODULE1_DUPLICATE // delete is given a body by the native stand-in
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* pointer, ulong size);
#endif

    internal static unsafe void atno(misc.mwMemoryIOStream* stream) => NativeHeap.ReleasePayload(stream);

    internal static unsafe void atpc(cncsim.mwSimulationOptions* options)
    {
        // Resets the options block the engine fills (managed body of the engine call).
        NativeHeap.ReleasePayload(options);
    }

    internal static unsafe NativeLayouts.yk* CastYwToYk(NativeLayouts.NativeBlock77* block) {
        return (NativeLayouts.yk*)block;
    }

    internal static unsafe NativeLayouts.yk* CastYwToYkAlt(NativeLayouts.NativeBlock77* block) {
        return (NativeLayouts.yk*)block;
    }

    /// <summary>
    /// Only the node pointer is written into the iterator, and _Plist is ignored. Equality checks
    /// such as IsYxEqual compare only this first word.
    /// </summary>
    internal static unsafe NativeLayouts.yx* InitYxNode(NativeLayouts.yx* iterator, NativeLayouts.yj* _Pnode, NativeLayouts.yk* _Plist) {
        *(NativeLayouts.yj**)iterator = _Pnode;
        return iterator;
    }

    internal static unsafe NativeLayouts.ie* InitIeNode(NativeLayouts.ie* iterator, NativeLayouts.yj* _Pnode, NativeLayouts.yk* _Plist) {
        *(NativeLayouts.yj**)iterator = _Pnode;
        return iterator;
    }

    /// <summary>
    /// The 32 passed here has to match the node size used in AllocateBawNodes and AllocateYyNodes,
    /// because delete receives the size of the block it frees.
    /// </summary>
    internal static unsafe void FreeYlNode(NativeLayouts.yl* list, NativeLayouts.yj* _Pnode) {
        delete((void*)_Pnode, 32ul);
    }

    internal static unsafe NativeLayouts.baw* CastBasToBaw(NativeLayouts.bas* list) {
        return (NativeLayouts.baw*)list;
    }

    internal static unsafe NativeLayouts.baq* BeginBas(NativeLayouts.bas* list) {
        return ahfv(list, 0L, 0L);
    }

    internal static unsafe NativeLayouts.yy* CastYlToYy(NativeLayouts.yl* list) {
        return (NativeLayouts.yy*)list;
    }

    internal static unsafe NativeLayouts.yj* BeginYl(NativeLayouts.yl* list) {
        return ahfx(list, 0L, 0L);
    }

    internal static unsafe NativeLayouts.baw* CastBavToBaw(NativeLayouts.NativeBlock78* block) {
        return (NativeLayouts.baw*)block;
    }

    internal static unsafe NativeLayouts.yy* CastYwToYy(NativeLayouts.NativeBlock77* block) {
        return (NativeLayouts.yy*)block;
    }

    internal static unsafe NativeLayouts.baq* AllocateBawNodes(NativeLayouts.baw* allocator, ulong _Count) {
        ulong size = _Count * 32ul;
        // This check must run before the size test, because the wrapped product of a huge count
        // can look small.
        if (576460752303423487ul < _Count) {
            size = ulong.MaxValue;
        } else if (size < 4096ul) {
            return size != 0ul ? (NativeLayouts.baq*)@new(size) : null;
        }
        return (NativeLayouts.baq*)afvp(size);
    }

    internal static unsafe NativeLayouts.yj* AllocateYyNodes(NativeLayouts.yy* allocator, ulong _Count) {
        ulong size = _Count * 32ul;
        if (576460752303423487ul < _Count) {
            size = ulong.MaxValue;
        } else if (size < 4096ul) {
            return size != 0ul ? (NativeLayouts.yj*)@new(size) : null;
        }
        return (NativeLayouts.yj*)afvp(size);
    }

    internal static unsafe float GetSquaredLength(cadcam.FloatValue* value) {
        return ahkj(value, value);
    }

    internal static unsafe NativeLayouts.aoj* CopyAojIterator(NativeLayouts.aoj* target, NativeLayouts.aog* _It) {
        *(long*)target = *(long*)_It;
        return target;
    }

    internal static unsafe NativeLayouts.ie* CopyIeIterator(NativeLayouts.ie* target, NativeLayouts.hl* _It) {
        *(long*)target = *(long*)_It;
        return target;
    }

    internal static unsafe misc.aoo* IdentityAoo(misc.aoo* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.auc* IdentityAuc(NativeLayouts.auc* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ans* CopyAnsIterator(NativeLayouts.ans* target, NativeLayouts.amz* _It) {
        *(long*)target = *(long*)_It;
        return target;
    }

    internal static unsafe NativeLayouts.ask* IdentityAsk(NativeLayouts.ask* _Arg) {
        return _Arg;
    }

    internal static unsafe cadcam.Vector3Handle* IdentityDx(cadcam.Vector3Handle* _Arg) {
        return _Arg;
    }

    internal static unsafe void ClearRrRange(NativeLayouts.Block8Slot40* _First, NativeLayouts.Block8Slot40* _Last) {
    }

    internal static unsafe cadcam.Vector3* IdentityDq(cadcam.Vector3* _Arg) {
        return _Arg;
    }

    internal static unsafe void NoOpAucPtr(NativeLayouts.auc* allocator, NativeLayouts.atz** _Ptr) {
    }

    internal static unsafe NativeLayouts.avh** IdentityAvhPtr(NativeLayouts.avh** _Val) {
        return _Val;
    }

    internal static unsafe void NoOpAwyPtr(NativeLayouts.awy* allocator, NativeLayouts.avh** _Ptr) {
    }

    internal static unsafe NativeLayouts.avw** IdentityAvwPtr(NativeLayouts.avw** _Val) {
        return _Val;
    }

    internal static unsafe void NoOpAxgPtr(NativeLayouts.axg* allocator, NativeLayouts.avw** _Ptr) {
    }

    internal static unsafe NativeLayouts.avz** IdentityAvzPtr(NativeLayouts.avz** _Val) {
        return _Val;
    }

    internal static unsafe void NoOpAxjPtr(NativeLayouts.axj* allocator, NativeLayouts.avz** _Ptr) {
    }

    internal static unsafe NativeLayouts.atz** IdentityAtzPtr(NativeLayouts.atz** _Arg) {
        return _Arg;
    }

    internal static unsafe sbyte* IdentitySBytePtr(sbyte* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.bar* IdentityBarA(NativeLayouts.bar* _Val) {
        return _Val;
    }

    internal static unsafe NativeLayouts.bar* IdentityBarB(NativeLayouts.bar* _Val) {
        return _Val;
    }

    internal static unsafe NativeLayouts.yk* IdentityYkA(NativeLayouts.yk* _Val) {
        return _Val;
    }

    internal static unsafe NativeLayouts.yk* IdentityYkB(NativeLayouts.yk* _Val) {
        return _Val;
    }

    /// <summary>
    /// Frees a block from AllocateBawNodes. The size is always 32, whatever count was allocated.
    /// </summary>
    internal static unsafe void FreeBaqNodes(NativeLayouts.baw* _Al, NativeLayouts.baq* _Ptr) {
        delete((void*)_Ptr, 32ul);
    }

    /// <summary>
    /// Frees a block from AllocateYyNodes, with the same fixed size of 32.
    /// </summary>
    internal static unsafe void FreeYjNodes(NativeLayouts.yy* _Al, NativeLayouts.yj* _Ptr) {
        delete((void*)_Ptr, 32ul);
    }

    internal static unsafe misc.asc* IdentityAsc(misc.asc* _Val) {
        return _Val;
    }

    internal static unsafe void DestroyAsc(NativeLayouts.baw* allocator, misc.asc* _Ptr) {
        agwx(_Ptr);
    }

    internal static unsafe misc.xo* IdentityXo(misc.xo* _Val) {
        return _Val;
    }

    internal static unsafe void DestroyXo(NativeLayouts.yy* allocator, misc.xo* _Ptr) {
        agxo(_Ptr);
    }

    internal static unsafe NativeLayouts.baq** IdentityBaqPtr(NativeLayouts.baq** _Val) {
        return _Val;
    }

    internal static unsafe void CopyBaqPtr(NativeLayouts.baw* allocator, NativeLayouts.baq** _Ptr, NativeLayouts.baq** source) {
        *_Ptr = *source;
    }

    internal static unsafe NativeLayouts.yj** IdentityYjPtr(NativeLayouts.yj** _Val) {
        return _Val;
    }

    internal static unsafe void CopyYjPtr(NativeLayouts.yy* allocator, NativeLayouts.yj** _Ptr, NativeLayouts.yj** source) {
        *_Ptr = *source;
    }

    /// <summary>
    /// Runs the destructor first and frees the 16-byte block only when bit 0 of flags is set. With
    /// flags 0 the object is destroyed in place and its memory stays with the caller. The pointer
    /// is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteAscBuffer(misc.asc* value, uint flags) {
        agwx(value);
        if ((flags & 1u) != 0u) {
            delete((void*)value, 16ul);
        }
        return (void*)value;
    }

    /// <summary>
    /// Same rule as DeleteAscBuffer: destroy always, and free 16 bytes only when (flags &amp; 1) is
    /// nonzero.
    /// </summary>
    internal static unsafe void* DeleteXoBuffer(misc.xo* value, uint flags) {
        agxo(value);
        if ((flags & 1u) != 0u) {
            delete((void*)value, 16ul);
        }
        return (void*)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAnsNotEqual(NativeLayouts.ans* left, NativeLayouts.ans* _Right) {
        // Two iterators are equal exactly when their first 8 bytes, the node addresses, are equal.
        return *(long*)left != *(long*)_Right;
    }

    internal static unsafe misc.aoo* GetAnsTarget(NativeLayouts.ans* iterator) {
        // The element lives 16 bytes after the node address that the iterator holds in its first
        // word. This offset must stay in line with the native node layout.
        return (misc.aoo*)(*(long*)iterator + 16L);
    }

    internal static unsafe NativeLayouts.aoj* CopyAogToAoj(NativeLayouts.aog* source, NativeLayouts.aoj* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe NativeLayouts.baw* IdentityBaw(NativeLayouts.baw* allocator) {
        return allocator;
    }

    internal static unsafe NativeLayouts.ie* CopyHlToIe(NativeLayouts.hl* source, NativeLayouts.ie* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe NativeLayouts.yy* IdentityYy(NativeLayouts.yy* allocator) {
        return allocator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAnsEqual(NativeLayouts.ans* left, NativeLayouts.ans* _Right) {
        return *(long*)left == *(long*)_Right;
    }

    internal static unsafe cadcam.mwGenericTool.HolderPositionedPart* IdentityHolderPart(cadcam.mwGenericTool.HolderPositionedPart* _Ptr) {
        return _Ptr;
    }

    internal static unsafe void ClearAogRange(NativeLayouts.aog* _First, NativeLayouts.aog* _Last) {
    }

    internal static unsafe void ClearHlRange(NativeLayouts.hl* _First, NativeLayouts.hl* _Last) {
    }

    internal static unsafe void CopyAooNode(NativeLayouts.auc* allocator, misc.aoo* _Ptr, misc.aoo* source) {
        agyy(_Ptr, source);
    }

    internal static unsafe void ClearAmzRange(NativeLayouts.amz* _First, NativeLayouts.amz* _Last) {
    }

    internal static unsafe misc.mwBILostData* IdentityBiLostData(misc.mwBILostData* _Ptr) {
        return _Ptr;
    }

    internal static unsafe cadcam.mwGenericTool.CuttingPositionedPart* IdentityCuttingPart(cadcam.mwGenericTool.CuttingPositionedPart* _Ptr) {
        return _Ptr;
    }

    internal static unsafe cadcam.mwGenericTool.NonCuttingPositionedPart* IdentityNonCuttingPart(cadcam.mwGenericTool.NonCuttingPositionedPart* _Ptr) {
        return _Ptr;
    }

    internal static unsafe cadcam.mwGenericTool.ArborPositionedPart* IdentityArborPart(cadcam.mwGenericTool.ArborPositionedPart* _Ptr) {
        return _Ptr;
    }

    internal static unsafe void NoOpBawBaqPtr(NativeLayouts.baw* allocator, NativeLayouts.baq** _Ptr) {
    }

    internal static unsafe void NoOpYyYjPtr(NativeLayouts.yy* allocator, NativeLayouts.yj** _Ptr) {
    }

    internal static unsafe NativeLayouts.baq** IdentityBaqArgPtr(NativeLayouts.baq** _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.yj** IdentityYjArgPtr(NativeLayouts.yj** _Arg) {
        return _Arg;
    }

    internal static unsafe void CompareDq(cadcam.Vector3* _Left, cadcam.Vector3* _Right) {
        agzz(_Left, _Right);
    }

    internal static unsafe cadcam.mwGenericTool.HolderPositionedPart* IdentityHolderArg(cadcam.mwGenericTool.HolderPositionedPart* _Arg) {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAoiNotEqual(NativeLayouts.aoi* left, NativeLayouts.aoi* _Right) {
        return *(long*)left != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsYxNotEqual(NativeLayouts.yx* left, NativeLayouts.yx* _Right) {
        return *(long*)left != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAoiEqual(NativeLayouts.aoi* left, NativeLayouts.aoi* _Right) {
        return *(long*)left == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsYxEqual(NativeLayouts.yx* left, NativeLayouts.yx* _Right) {
        return *(long*)left == *(long*)_Right;
    }

    internal static unsafe cadcam.Vector3* IdentityDqArg(cadcam.Vector3* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Same layout rule: the data sits 16 bytes past the node pointer stored in the iterator.
    /// </summary>
    internal static unsafe misc.asc* GetAojData(NativeLayouts.aoj* iterator) {
        return (misc.asc*)(*(long*)iterator + 16L);
    }

    internal static unsafe misc.xo* GetIeData(NativeLayouts.ie* iterator) {
        return (misc.xo*)(*(long*)iterator + 16L);
    }

    internal static unsafe misc.asc* GetAoiData(NativeLayouts.aoi* iterator) {
        return (misc.asc*)(*(long*)iterator + 16L);
    }

    internal static unsafe misc.xo* GetYxData(NativeLayouts.yx* iterator) {
        return (misc.xo*)(*(long*)iterator + 16L);
    }

    internal static unsafe misc.asc* IdentityAscArg(misc.asc* _Arg) {
        return _Arg;
    }

    internal static unsafe misc.xo* IdentityXoArg(misc.xo* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Writes the extended stack trace to the debug window under a "Backup Exception" prefix.
    /// Nothing is rethrown, so the caller keeps running after a backup failure.
    /// </summary>
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException3 stands in another Module1 piece
    internal static void LogBackupException3(System.Exception exp) {
        string trace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + trace);
    }
#endif

    internal static unsafe void ReleaseGrowthStream(MeldeRix.mwExpGrowthMemoryIOStream* stream) {
        atno((misc.mwMemoryIOStream*)stream);
    }

    internal static void LogBackupExceptionSecond2(System.Exception exp) {
        string trace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + trace);
    }

    /// <summary>
    /// Clears the first word, the proxy pointer, so the container starts with no proxy attached.
    /// </summary>
    internal static unsafe NativeLayouts._Container_base12* ResetContainerBase(NativeLayouts._Container_base12* container) {
        *(long*)container = 0L;
        return container;
    }

    internal static unsafe void NoOpIteratorBase(NativeLayouts._Iterator_base12* iterator) {
    }

    internal static unsafe void NoOpContainerBase(NativeLayouts._Container_base12* container) {
    }

    internal static unsafe void SetRendererGroupVisible(VerifierUtil.mwvAbstractRendererBase* renderer, int groupId, [MarshalAs(UnmanagedType.U1)] bool visible) {
    }

    internal static unsafe void DrawIndexedTriangles(VerifierUtil.mwvIndexedAbstractRenderer* renderer, int groupId, VerifierUtil.mwvAbstractRendererPrimitives.TriangleVertex* vertices, ulong numOfVertices, [MarshalAs(UnmanagedType.U1)] bool indicesValid, uint* indices, ulong numOfIndices) {
    }

    internal static unsafe void DrawIndexedTrianglesWithAttributes(VerifierUtil.mwvIndexedAbstractRenderer* renderer, int groupId, VerifierUtil.mwvAbstractRendererPrimitives.TriangleVertex* vertices, ulong numOfVertices, [MarshalAs(UnmanagedType.U1)] bool indicesValid, uint* indices, ulong numOfIndices, VerifierUtil.AbstractRendererAttributes.VertexAttributes* vertexAttributes) {
    }

    internal static unsafe void SetIndexedRendererGroupVisible(VerifierUtil.mwvIndexedAbstractRenderer* renderer, int groupId, [MarshalAs(UnmanagedType.U1)] bool visible) {
    }

    internal static unsafe void ClearRendererCallList(NativeLayouts.bkn* list) {
        ahpx((NativeLayouts.bko*)list);
    }

    internal static unsafe void SetRendererCallList(NativeLayouts.bkn* list, AbstractRendererCall** _Val) {
        ahpw((NativeLayouts.bko*)list, _Val);
    }

    internal static unsafe AbstractRendererCall** GetRendererCallList(NativeLayouts.bkn* list) {
        return ahpy((NativeLayouts.bko*)list);
    }

    internal static unsafe void ClearRendererCallDeque(NativeLayouts.bkp* deque) {
        FreeBkpBuffer(deque);
    }

    internal static unsafe void NoOpBkqIterator(NativeLayouts.bkq* iterator) {
    }

    internal static unsafe void NoOpBkrIterator(NativeLayouts.bkr* iterator) {
    }

    internal static unsafe AbstractRendererCall** GetBkqCalls(NativeLayouts.bkq* iterator) {
        return ahqv((NativeLayouts.bkr*)iterator);
    }

    internal static unsafe NativeLayouts.bkt* CastBkpToBkt(NativeLayouts.bkp* deque) {
        return (NativeLayouts.bkt*)deque;
    }

    internal static unsafe void NoOpBkpDeque(NativeLayouts.bkp* deque) {
    }

    /// <summary>
    /// Frees the buffer whose address is stored in the first word of the deque, then zeroes that
    /// word. Zeroing it stops a second call from freeing the same address again.
    /// </summary>
    internal static unsafe void FreeBkpBuffer(NativeLayouts.bkp* deque) {
        delete((void*)*(long*)deque, 16ul);
        *(long*)deque = 0L;
    }

    internal static unsafe AbstractRendererCall** AllocateRendererCallPointers(NativeLayouts.bkt* allocator, ulong _Count) {
        ulong size = _Count * 8ul;
        if (2305843009213693951ul < _Count) {
            size = ulong.MaxValue;
        } else if (size < 4096ul) {
            return size != 0ul ? (AbstractRendererCall**)@new(size) : null;
        }
        return (AbstractRendererCall**)afvp(size);
    }

    internal static unsafe NativeLayouts.bkt* CastBkuToBkt(NativeLayouts.NativeBlock11* block) {
        return (NativeLayouts.bkt*)block;
    }

    /// <summary>
    /// Same rule as AllocateRendererCallPointers, with 8 bytes per element, for the
    /// pointer-to-pointer blocks.
    /// </summary>
    internal static unsafe AbstractRendererCall*** AllocateRendererCallPointerPointers(NativeLayouts.bks* allocator, ulong _Count) {
        ulong size = _Count * 8ul;
        if (2305843009213693951ul < _Count) {
            size = ulong.MaxValue;
        } else if (size < 4096ul) {
            return size != 0ul ? (AbstractRendererCall***)@new(size) : null;
        }
        return (AbstractRendererCall***)afvp(size);
    }

    internal static unsafe NativeLayouts.bkv* CastBkpToBkv(NativeLayouts.bkp* deque) {
        return (NativeLayouts.bkv*)deque;
    }

    internal static unsafe NativeLayouts.bkv* CastBkpToBkvAlt(NativeLayouts.bkp* deque) {
        return (NativeLayouts.bkv*)deque;
    }

    internal static unsafe NativeLayouts._Container_proxy** CastBkpToContainerProxy(NativeLayouts.bkp* deque) {
        return (NativeLayouts._Container_proxy**)deque;
    }

    internal static unsafe ulong MaxBkoSize(NativeLayouts.bko* list) {
        return 2305843009213693951ul;
    }

    internal static unsafe NativeLayouts.bkv* CastBkuToBkv(NativeLayouts.NativeBlock11* block) {
        return (NativeLayouts.bkv*)block;
    }

    internal static unsafe NativeLayouts.bkv* CastBkuToBkvAlt(NativeLayouts.NativeBlock11* block) {
        return (NativeLayouts.bkv*)block;
    }

    internal static unsafe ulong MaxBktSize(NativeLayouts.bkt* allocator) {
        return 2305843009213693951ul;
    }

    internal static unsafe NativeLayouts.bkt* CastBkpToBktAlt(NativeLayouts.bkp* deque) {
        return (NativeLayouts.bkt*)deque;
    }

    internal static unsafe NativeLayouts._Container_proxy* AllocateContainerProxies(NativeLayouts.bkx* allocator, ulong _Count) {
        ulong size = _Count * 16ul;
        if (1152921504606846975ul < _Count) {
            size = ulong.MaxValue;
        } else if (size < 4096ul) {
            return size != 0ul ? (NativeLayouts._Container_proxy*)@new(size) : null;
        }
        return (NativeLayouts._Container_proxy*)afvp(size);
    }

    internal static unsafe NativeLayouts.bkt* CastBkuToBktAlt(NativeLayouts.NativeBlock11* block) {
        return (NativeLayouts.bkt*)block;
    }

    /// <summary>
    /// When _Pdeque is null the iterator is left unchanged rather than zeroed, so the caller has to
    /// initialise it beforehand.
    /// </summary>
    internal static unsafe void InitBkrFromBkv(NativeLayouts.bkr* iterator, NativeLayouts.bkv* _Pdeque) {
        if (_Pdeque != null) {
            *(long*)iterator = *(long*)_Pdeque;
        }
    }

    internal static unsafe NativeLayouts.bks* InitBksFromBkt(NativeLayouts.bks* allocator, NativeLayouts.bkt* source) {
        return allocator;
    }

    internal static unsafe AbstractRendererCall*** IdentityCallPtrPtr(AbstractRendererCall*** _Val) {
        return _Val;
    }

    internal static unsafe void NoOpBksPtr(NativeLayouts.bks* allocator, AbstractRendererCall*** _Ptr) {
    }

    internal static unsafe AbstractRendererCall** IdentityCallPtr(AbstractRendererCall** _Ptr) {
        return _Ptr;
    }

    internal static unsafe void CopyCallPtr(NativeLayouts.bkt* allocator, AbstractRendererCall** _Ptr, AbstractRendererCall** source) {
        *_Ptr = *source;
    }

    internal static unsafe void NoOpBktCallPtr(NativeLayouts.bkt* allocator, AbstractRendererCall** _Ptr) {
    }

    internal static unsafe NativeLayouts.bkx* InitBkxFromBkt(NativeLayouts.bkx* allocator, NativeLayouts.bkt* source) {
        return allocator;
    }

    internal static unsafe void NoOpBkxProxy(NativeLayouts.bkx* allocator, NativeLayouts._Container_proxy* _Ptr) {
    }

    /// <summary>
    /// Freed with size 16 to match the proxy size used in AllocateContainerProxies.
    /// </summary>
    internal static unsafe void FreeContainerProxy(NativeLayouts.bkx* _Al, NativeLayouts._Container_proxy* _Ptr) {
        delete((void*)_Ptr, 16ul);
    }

    internal static unsafe long CountCallPointers(AbstractRendererCall**** _First, AbstractRendererCall**** _Last) {
        // The difference of two stored addresses is shifted right by 3 to give a count of 8-byte
        // pointers. For example, addresses 0x1000 and 0x1040 give 8.
        return *(long*)_Last - *(long*)_First >> 3;
    }

    internal static unsafe void NoOpCallRangeDestroy(AbstractRendererCall*** _First, AbstractRendererCall*** _Last, NativeLayouts.bks* _Al) {
    }

    internal static unsafe NativeLayouts.bkv* IdentityBkv(NativeLayouts.bkv* _Val) {
        return _Val;
    }

    internal static unsafe NativeLayouts._Container_proxy* IdentityContainerProxy(NativeLayouts._Container_proxy* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Turns a count into a byte size at 16 bytes each and saturates at ulong.MaxValue instead of
    /// wrapping. For example, 3 becomes 48.
    /// </summary>
    internal static ulong CapAllocationSize(ulong _Count) {
        return _Count <= 1152921504606846975ul ? _Count * 16ul : ulong.MaxValue;
    }

    internal static unsafe NativeLayouts.bkt* IdentityBkt(NativeLayouts.bkt* allocator) {
        return allocator;
    }

    internal static unsafe AbstractRendererCall** IdentityCallArg(AbstractRendererCall** _Arg) {
        return _Arg;
    }

    internal static unsafe AbstractRendererCall*** IdentityCallPtrArg(AbstractRendererCall*** _Ptr) {
        return _Ptr;
    }

    internal static unsafe AbstractRendererCall*** IdentityCallPtrSrc(AbstractRendererCall*** _Src, long offset) {
        return _Src;
    }

    internal static unsafe void SetCallPtrIterator(AbstractRendererCall**** _It, AbstractRendererCall*** _UIt) {
        *_It = _UIt;
    }

    internal static unsafe void NoOpCallRangeConstruct(AbstractRendererCall*** first, AbstractRendererCall*** last, NativeLayouts.bks* allocator, NativeLayouts.gh tag) {
    }

    internal static unsafe NativeLayouts._Container_proxy* IdentityContainerProxyArg(NativeLayouts._Container_proxy* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Returns the magnitude of the value. A NaN input gives NaN back.
    /// </summary>
    internal static float abs(float _Xx) {
        return System.Math.Abs(_Xx);
    }

    internal static unsafe void NoOpContainerBase0(NativeLayouts._Container_base0* container, NativeLayouts._Container_base0* other) {
    }

    internal static unsafe NativeLayouts.ValueBox* IdentityJj(NativeLayouts.ValueBox* value) {
        return value;
    }

    /// <summary>
    /// Assigning a string to itself is skipped, so bfda never receives the same object as both
    /// source and target.
    /// </summary>
    internal static unsafe misc.mwstring* AssignMwString3(misc.mwstring* target, misc.mwstring* str) {
        if (target != str) {
            bfda((NativeLayouts.NativeStringKey*)target, (NativeLayouts.NativeStringKey*)str);
        }
        return target;
    }

    internal static unsafe int CompareMwString(misc.mwstring* value, char* str) {
        return ahyg((NativeLayouts.NativeStringKey*)value, str);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMwStringEqual(misc.mwstring* first, char* second) {
        return ahyg((NativeLayouts.NativeStringKey*)first, second) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAutoPointerNull(misc.mwAutoPointerBase* pointer) {
        // An auto pointer counts as empty when its first stored word is zero.
        return *(long*)pointer == 0L;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAutoPointerNotNull(misc.mwAutoPointerBase* pointer) {
        return *(long*)pointer != 0L;
    }

    internal static void LogBackupExceptionThird2(System.Exception exp) {
        string trace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + trace);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeTwo(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeSix(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)6;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeOne(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeZero(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeZeroOrOne(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)0 || nodeType == (cncsim.mwNodeType)1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeFour(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)4;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeThirteen(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)13;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeFourteen(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)14;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeFifteen(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)15;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeSixteen(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)16;
    }

    /// <summary>
    /// The result is true only for node types 5, 15 and 16, whatever the method name says.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeNotFiveOr15Or16(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)5 || nodeType == (cncsim.mwNodeType)15 || nodeType == (cncsim.mwNodeType)16;
    }

    /// <summary>
    /// The result is true only for node types 3, 13 and 14.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeNotThreeOr13Or14(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)3 || nodeType == (cncsim.mwNodeType)13 || nodeType == (cncsim.mwNodeType)14;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeSeventeen(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)17;
    }

    /// <summary>
    /// The result is true for node types 3, 4, 5, 13, 14, 15, 16 and 17, and false for all other
    /// values, including 0, 1, 2 and 6.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeOtherThanKnown(cncsim.mwNodeType nodeType) {
        return nodeType == (cncsim.mwNodeType)4
            || IsNodeTypeNotFiveOr15Or16(nodeType)
            || IsNodeTypeNotThreeOr13Or14(nodeType)
            || nodeType == (cncsim.mwNodeType)17;
    }

    internal static unsafe misc.mwNullOpt* IdentityNullOpt(misc.mwNullOpt* value) {
        return value;
    }

    /// <summary>
    /// The attribute is created through the element's owner document, because an XmlAttribute can
    /// be appended only to elements of the document that created it. An attribute that already has
    /// the same name is replaced.
    /// </summary>
    internal static void SetXmlAttribute(string attrName, string attrValue, System.Xml.XmlElement element) {
        System.Xml.XmlAttribute attribute = element.OwnerDocument.CreateAttribute(attrName);
        attribute.Value = attrValue;
        element.Attributes.Append(attribute);
    }

    /// <summary>
    /// The StreamWriter is created here and handed to ahuw. If the file cannot be opened, the
    /// constructor throws before the engine is touched.
    /// </summary>
    internal static unsafe void SaveEngineToFile(cncsim.mwEngine* engine, string filename) {
        ahuw(engine, new System.IO.StreamWriter(filename));
    }

    /// <summary>
    /// Maps a visibility setting onto a visible flag and an alpha value. Show gives true with alpha
    /// 1, hide gives false with alpha 0, and transparent stays visible with the caller's
    /// transparentAlpha, for example 0.3. Any other enum value throws ArgumentException and leaves
    /// both outputs unwritten.
    /// </summary>
    internal static unsafe void ResolveComponentVisibility(MeldeRix.ComponentVisibility visibility, float transparentAlpha, bool* isVisible, float* alpha) {
        switch (visibility) {
        case MeldeRix.ComponentVisibility.CV_SHOW:
            *isVisible = true;
            *alpha = 1f;
            break;
        case MeldeRix.ComponentVisibility.CV_HIDE:
            *isVisible = false;
            *alpha = 0f;
            break;
        case MeldeRix.ComponentVisibility.CV_TRANSPARENT:
            *isVisible = true;
            *alpha = transparentAlpha;
            break;
        // This default case catches out-of-range values cast into the enum.
        default:
            throw new System.ArgumentException("visibility");
        }
    }

    /// <summary>
    /// All three option layouts are reset through the same atpc call, so each one must start with a
    /// mwSimulationOptions layout.
    /// </summary>
    internal static unsafe void ResetSimulationOptionsA(NativeLayouts.bmj* options) {
        atpc((cncsim.mwSimulationOptions*)options);
    }

    internal static unsafe void ResetSpindleStateA(NativeLayouts.bmk* state) {
        ahzo((NativeLayouts.bms*)state);
    }

    internal static unsafe void ResetBmtStateA(NativeLayouts.bml* state) {
        aifb((misc.NativeEngineHandle*)state);
    }

    internal static unsafe void ResetSimulationOptionsB(NativeLayouts.bmm* options) {
        atpc((cncsim.mwSimulationOptions*)options);
    }

    internal static unsafe void ResetSpindleStateB(NativeLayouts.bmn* state) {
        ahzo((NativeLayouts.bms*)state);
    }

    internal static unsafe void ResetBmtStateB(NativeLayouts.bmo* state) {
        aifb((misc.NativeEngineHandle*)state);
    }

    internal static unsafe void ResetSimulationOptionsC(NativeLayouts.NativeBlob128Part01* options) {
        atpc((cncsim.mwSimulationOptions*)options);
    }

    internal static unsafe void ResetSpindleStateC(NativeLayouts.NativeBlob24Part01* state) {
        ahzo((NativeLayouts.bms*)state);
    }

    internal static unsafe void ResetBmtStateC(NativeLayouts.NativeBlob16Part22* state) {
        aifb((misc.NativeEngineHandle*)state);
    }

    /// <summary>
    /// Stores the ScopedDisableSpindles pointer in the first word of the closure, and returns the
    /// closure so the call can be chained.
    /// </summary>
    internal static unsafe MeldeRix.ab.__l2.bln* InitScopedDisableA(MeldeRix.ab.__l2.bln* closure, MeldeRix.ScopedDisableSpindles* _This) {
        *(MeldeRix.ScopedDisableSpindles**)closure = _This;
        return closure;
    }

    internal static unsafe MeldeRix.ad.__l2.blo* InitScopedDisableB(MeldeRix.ad.__l2.blo* closure, MeldeRix.ScopedDisableSpindles* _This) {
        *(MeldeRix.ScopedDisableSpindles**)closure = _This;
        return closure;
    }

    /// <summary>
    /// Reads the node pointer stored in the first word of the holder. The holder keeps ownership of
    /// the node.
    /// </summary>
    internal static unsafe cncsim.mwMachineGeometryNode* GetMachineGeometryNode(NativeLayouts.bmv* holder) {
        return *(cncsim.mwMachineGeometryNode**)holder;
    }

    internal static unsafe void ReleaseBmvNode(NativeLayouts.bmv* holder) {
        ahyr(holder);
    }
}
