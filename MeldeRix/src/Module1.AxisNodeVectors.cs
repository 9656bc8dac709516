/*
 * Provides the small helpers that a family of pointer-based containers in this class rely on. It
 * has identity pass-throughs, counters that turn the distance between two element pointers into an
 * element count, fixed capacity limits paired with allocators that guard their size multiplication
 * against overflow, and range movers and element destroyers that delegate to helpers elsewhere in
 * the class. Each allocator checks the same bound that its matching max-count function returns.
 * The destroy functions take a flags word whose low bit decides whether the object's own storage
 * is freed after its contents are torn down. The rest covers tolerance comparisons for floats and
 * doubles, pass-throughs to the Windows activation-context functions, and GC handle release and
 * copying.
 */
using cncsim;
using misc;

internal partial class Module1 {
    /// <summary>
    /// Accepts every geometry node. Neither the acceptor nor the node is read, so any filter built
    /// on this lets all nodes through. The U1 marshalling hands the bool to native callers as a
    /// single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AcceptGeometryNode(cncsim.ap.__l2.GeometryNodeAcceptor* a, mwGeometryNode* A_0) {
        return true;
    }

    /// <summary>
    /// Same as AcceptGeometryNode, for machine geometry nodes: the result is true whatever the
    /// arguments hold.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AcceptMachineGeometryNode(cncsim.be.__l2.MachineGeometryNodeAcceptor* a, mwMachineGeometryNode* A_0) {
        return true;
    }

    /// <summary>
    /// Runs the insertion through InsertStringNodeCore with a false flag and an empty not-a-node
    /// tag, then returns the caller's result slot b. The core call fills b; no new result object is
    /// created.
    /// </summary>
    internal static unsafe NativeLayouts.InsertResult* InitializeStringNode(NativeLayouts.ListIteratorSource* a, NativeLayouts.InsertResult* b, mwstring* _Val) {
        NativeLayouts._Not_a_node_tag c = default(NativeLayouts._Not_a_node_tag);
        InsertStringNodeCore(a, b, false, _Val, c);
        return b;
    }

    /// <summary>
    /// Returns its argument unchanged. Every Forward-named function in this class likewise returns
    /// one of its pointer arguments as it came in and ignores any other arguments, so nothing is
    /// copied, checked or retained.
    /// </summary>
    internal static unsafe NativeLayouts.NodeTreeHandle* ForwardNodeHandle(NativeLayouts.NodeTreeHandle* _Val) {
        return _Val;
    }

    internal static unsafe NativeLayouts.RotationAxisListBase* ForwardIteratorHandle(NativeLayouts.RotationAxisListBase* _Val) {
        return _Val;
    }

    internal static unsafe NativeLayouts.AxisListBase* ForwardBlockHandle(NativeLayouts.AxisListBase* _Val) {
        return _Val;
    }

    internal static unsafe mwAxisNode* ForwardAxisNodeA(mwAxisNode* _Arg) {
        return _Arg;
    }

    internal static unsafe mwAxisNode* ForwardAxisNodeB(mwAxisNode* _Arg) {
        return _Arg;
    }

    internal static unsafe mwAxisNode* ForwardAxisNodePointer(mwAxisNode* _Ptr) {
        return _Ptr;
    }

    internal static unsafe mwNodePair* ForwardNodePairA(mwNodePair* _Arg) {
        return _Arg;
    }

    internal static unsafe mwNodePair* ForwardNodePairB(mwNodePair* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Constructs a node pair at _Ptr from a through ConstructNodePair. The allocator argument is
    /// not used.
    /// </summary>
    internal static unsafe void AssignNodePair(NativeLayouts.NodePairAllocator* __unnamed000, mwNodePair* _Ptr, mwNodePair* a) {
        ConstructNodePair(_Ptr, a);
    }

    internal static unsafe NativeLayouts.AxisSetHandle* ForwardSetHandle(NativeLayouts.AxisSetHandle* _Val) {
        return _Val;
    }

    internal static unsafe NativeLayouts.ItemNode* ForwardMachineHandleA(NativeLayouts.ItemNode* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ItemNode* ForwardMachineHandleB(NativeLayouts.ItemNode* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Constructs an item node at _Ptr from a through ConstructItemNode; the list argument is not
    /// used.
    /// </summary>
    internal static unsafe void AssignMachineRange(NativeLayouts.ItemListBase* __unnamed000, NativeLayouts.ItemNode* _Ptr, NativeLayouts.ItemNode* a) {
        ConstructItemNode(_Ptr, a);
    }

    internal static unsafe NativeLayouts.SetAxesListBase* ForwardCollectionHandleA(NativeLayouts.SetAxesListBase* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.SetAxesResultContainer* ForwardCollectionHandleB(NativeLayouts.SetAxesResultContainer* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.OrderedHandle* ForwardOrderedHandle(NativeLayouts.OrderedHandle* _Val) {
        return _Val;
    }

    internal static unsafe NativeLayouts.TouchingInfoIter* ForwardStringHandleA(NativeLayouts.TouchingInfoIter* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.TouchingInfoVector* ForwardListHandleA(NativeLayouts.TouchingInfoVector* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.StIter* ForwardStringHandleB(NativeLayouts.StIter* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.StVector* ForwardListHandleB(NativeLayouts.StVector* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.SqIter* ForwardSortedHandleA(NativeLayouts.SqIter* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.SqVector* ForwardListHandleC(NativeLayouts.SqVector* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.SvIter* ForwardSortedHandleB(NativeLayouts.SvIter* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.SvVector* ForwardListHandleD(NativeLayouts.SvVector* _Arg) {
        return _Arg;
    }

    internal static unsafe mwMachineItemNode* ForwardMachineItemHandleA(mwMachineItemNode* _Arg) {
        return _Arg;
    }

    internal static unsafe mwMachineItemNode* ForwardMachineItemHandleB(mwMachineItemNode* _Arg) {
        return _Arg;
    }

    internal static unsafe mwMachineItemNode* ForwardMachineItemHandleC(mwMachineItemNode* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Frees one list node link with a size of 96 bytes, the same per-node size
    /// GetNodeAllocationSize multiplies by. The allocator argument is not consulted, and nothing
    /// stored inside the node is destroyed here.
    /// </summary>
    internal static unsafe void ReleaseNodeBlock(NativeLayouts.ListNodeBase* _Al, NativeLayouts.ListNodeLink* _Ptr) {
        delete(_Ptr, 96ul /* sizeof(NativeLayouts.ListNodeLink) */);
    }

    internal static unsafe NativeLayouts.NativeBlob16Part04* ForwardDequeHandle(NativeLayouts.NativeBlob16Part04* _Val) {
        return _Val;
    }

    internal static unsafe mwstring* ForwardStringHandleC(mwstring* _Val) {
        return _Val;
    }

    /// <summary>
    /// Reads the two iterator slots, subtracts their raw addresses and divides by 24, the item-node
    /// size also used by DestroyMachineItemVector. For example, addresses 0x1000 and 0x1048 differ
    /// by 72 bytes, giving 3. If _First lies after _Last, the result is negative.
    /// </summary>
    internal static unsafe long CountMachineElements(NativeLayouts.ItemNode** _First, NativeLayouts.ItemNode** _Last) {
        return ((long)*_Last - (long)*_First) / 24L;
    }

    internal static unsafe NativeLayouts.ListNodeLink** ForwardBlockPointerHandle(NativeLayouts.ListNodeLink** _Val) {
        return _Val;
    }

    /// <summary>
    /// Copies only the pointer value from a into _Ptr, so both slots then refer to the same link;
    /// the allocator argument is unused.
    /// </summary>
    internal static unsafe void CopyNodeLink(NativeLayouts.ListNodeBase* __unnamed000, NativeLayouts.ListNodeLink** _Ptr, NativeLayouts.ListNodeLink** a) {
        *_Ptr = *a;
    }

    /// <summary>
    /// Returns the byte size for _Count nodes of 96 bytes each; for example, 3 gives 288.
    /// </summary>
    internal static ulong GetNodeAllocationSize(ulong _Count) {
        ulong a = _Count * 96ul /* sizeof(NativeLayouts.ListNodeLink) */;
        ulong b;
        // 192153584101141162 is the largest count whose product with 96 still fits in 64 bits.
        // Above it the product computed above has wrapped, so the size saturates to ulong.MaxValue
        // instead of returning a small wrapped number.
        if (192153584101141162ul >= _Count) {
            b = a;
        } else {
            b = ulong.MaxValue;
        }
        a = b;
        return a;
    }

    /// <summary>
    /// Returns the bind list as given; the reference argument a1 is ignored.
    /// </summary>
    internal static unsafe boost._bi.BindListA* ForwardBinderHandleA(boost._bi.BindListA* a, boost.BoostRef a1) {
        return a;
    }

    /// <summary>
    /// Moves the range from _First up to _Last to _Dest through MoveAxisNodesUninitialized, after
    /// reinterpreting the container as its list-end layout. This form drops the returned pointer;
    /// MoveAxisNodeRangeResult below returns it.
    /// </summary>
    internal static unsafe void MoveAxisNodeRange(NativeLayouts.AxisContainer* a, mwAxisNode* _First, mwAxisNode* _Last, mwAxisNode* _Dest) {
        MoveAxisNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.AxisListEnd*)a);
    }

    internal static unsafe mwAxisNode* MoveAxisNodeRangeResult(NativeLayouts.AxisContainer* a, mwAxisNode* _First, mwAxisNode* _Last, mwAxisNode* _Dest) {
        return MoveAxisNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.AxisListEnd*)a);
    }

    /// <summary>
    /// Same bound that AllocateAxisNodes checks: the largest count whose size at 32 bytes per node
    /// fits in a ulong.
    /// </summary>
    internal static unsafe ulong GetAxisNodeMaxCount(NativeLayouts.AxisContainer* a) {
        return 576460752303423487ul;
    }

    internal static unsafe mwAxisNode* AllocateAxisNodes(NativeLayouts.AxisListEnd* a, ulong _Count) {
        ulong a0 = _Count * 32ul /* sizeof(mwAxisNode) */;
        ulong a1;
        if (576460752303423487ul < _Count) {
            a1 = ulong.MaxValue;
        } else {
            a1 = a0;
        }

        a0 = a1;
        void* a2;
        // The threshold is inclusive: a request of exactly 4096 bytes already goes to
        // AllocateAlignedBlock.
        if (4096ul <= a0) {
            a2 = AllocateAlignedBlock(a0);
        } else if (a0 != 0ul) {
            a2 = @new(a0);
        } else {
            // A zero count returns null without allocating anything, so a null result here also
            // means an empty block.
            a2 = null;
        }

        return (mwAxisNode*)a2;
    }

    internal static unsafe NativeLayouts.AxisListEnd* ForwardVectorHandleA(NativeLayouts.AxisListEnd* a) {
        return a;
    }

    internal static unsafe NativeLayouts.NodePairList* ForwardVectorHandleB(NativeLayouts.NodePairList* a) {
        return a;
    }

    /// <summary>
    /// Node-pair counterpart of MoveAxisNodeRange; the container is reinterpreted as its allocator
    /// layout before delegating, and the result is discarded.
    /// </summary>
    internal static unsafe void MoveNodePairRange(NativeLayouts.NodePairContainer* a, mwNodePair* _First, mwNodePair* _Last, mwNodePair* _Dest) {
        MoveNodePairsUninitialized(_First, _Last, _Dest, (NativeLayouts.NodePairAllocator*)a);
    }

    internal static unsafe mwNodePair* MoveNodePairRangeResult(NativeLayouts.NodePairContainer* a, mwNodePair* _First, mwNodePair* _Last, mwNodePair* _Dest) {
        return MoveNodePairsUninitialized(_First, _Last, _Dest, (NativeLayouts.NodePairAllocator*)a);
    }

    /// <summary>
    /// The largest count whose size at 80 bytes per pair fits in a ulong; AllocateNodePairs and
    /// GetNodePairAllocationSize check the same value.
    /// </summary>
    internal static unsafe ulong GetNodePairMaxCount(NativeLayouts.NodePairContainer* a) {
        return 230584300921369395ul;
    }

    internal static unsafe mwNodePair* AllocateNodePairs(NativeLayouts.NodePairAllocator* a, ulong _Count) {
        ulong a0 = _Count * 80ul /* sizeof(mwNodePair) */;
        ulong a1;
        if (230584300921369395ul < _Count) {
            a1 = ulong.MaxValue;
        } else {
            a1 = a0;
        }

        a0 = a1;
        void* a2;
        if (4096ul <= a0) {
            a2 = AllocateAlignedBlock(a0);
        } else if (a0 != 0ul) {
            a2 = @new(a0);
        } else {
            a2 = null;
        }

        return (mwNodePair*)a2;
    }

    /// <summary>
    /// Moves item nodes through MoveItemNodesUninitialized and, unlike the void movers, hands back
    /// the pointer that helper returns.
    /// </summary>
    internal static unsafe NativeLayouts.ItemNode* MoveMachineRange(NativeLayouts.NativeDdsObject* a, NativeLayouts.ItemNode* _First, NativeLayouts.ItemNode* _Last, NativeLayouts.ItemNode* _Dest) {
        return MoveItemNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.ItemListBase*)a);
    }

    internal static unsafe NativeLayouts.ItemListBase* ForwardVectorHandleC(NativeLayouts.ItemListBase* a) {
        return a;
    }

    /// <summary>
    /// Machine-item counterpart of the range movers above; the container is reinterpreted as its
    /// node-header layout.
    /// </summary>
    internal static unsafe void MoveMachineItemRange(NativeLayouts.MachineItemContainer* a, mwMachineItemNode* _First, mwMachineItemNode* _Last, mwMachineItemNode* _Dest) {
        MoveMachineItemNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.NodeHeader*)a);
    }

    internal static unsafe mwMachineItemNode* MoveMachineItemRangeResult(NativeLayouts.MachineItemContainer* a, mwMachineItemNode* _First, mwMachineItemNode* _Last, mwMachineItemNode* _Dest) {
        return MoveMachineItemNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.NodeHeader*)a);
    }

    internal static unsafe ulong GetMachineItemMaxCount(NativeLayouts.MachineItemContainer* a) {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Same saturate-then-split allocation as AllocateAxisNodes, at 32 bytes per machine item; zero
    /// items give null.
    /// </summary>
    internal static unsafe mwMachineItemNode* AllocateMachineItemNodes(NativeLayouts.NodeHeader* a, ulong _Count) {
        ulong a0 = _Count * 32ul /* sizeof(mwMachineItemNode) */;
        ulong a1;
        if (576460752303423487ul < _Count) {
            a1 = ulong.MaxValue;
        } else {
            a1 = a0;
        }

        a0 = a1;
        void* a2;
        if (4096ul <= a0) {
            a2 = AllocateAlignedBlock(a0);
        } else if (a0 != 0ul) {
            a2 = @new(a0);
        } else {
            a2 = null;
        }

        return (mwMachineItemNode*)a2;
    }

    internal static unsafe NativeLayouts.NodeHeader* ForwardVectorHandleD(NativeLayouts.NodeHeader* a) {
        return a;
    }

    /// <summary>
    /// Copies the container's first 8 bytes, its leading pointer, into the iterator b and returns
    /// b.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot26* CopyIteratorValue(NativeLayouts.ListContainer* a, NativeLayouts.Block8Slot26* b) {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Tears down the vector's contents with TidyMachineVector, then frees its 24-byte storage only
    /// when bit 0 of flags is set. The pointer is returned either way, so after a call with that
    /// bit set it no longer refers to live memory.
    /// </summary>
    internal static unsafe void* DestroyMachineVector(NativeLayouts.NativeDdsObject* a, uint flags) {
        TidyMachineVector(a);
        if ((flags & 1u) != 0u) {
            delete(a, 24ul);
        }

        return a;
    }

    /// <summary>
    /// Same flags rule as DestroyMachineVector: members go through DestroySimulationToolMembers,
    /// and the 8-byte object is freed only when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroySimulationTool(mwSimulationTool* a, uint flags) {
        DestroySimulationToolMembers(a);
        if ((flags & 1u) != 0u) {
            delete(a, 8ul);
        }

        return a;
    }

    internal static unsafe boost._bi.BindListB* ForwardBinderHandleB(boost._bi.BindListB* a, boost.BoostRef A_0) {
        return a;
    }

    /// <summary>
    /// Matches the 32-byte bound used by AllocateAxisNodes; the argument is not read.
    /// </summary>
    internal static unsafe ulong GetAxisDescriptorMaxCount(NativeLayouts.AxisListEnd* A_0) {
        return 576460752303423487ul;
    }

    /// <summary>
    /// Reinterprets the block as the axis list-end layout without any offset.
    /// </summary>
    internal static unsafe NativeLayouts.AxisListEnd* CastToVectorBase(NativeLayouts.Block24Slot12* a) {
        return (NativeLayouts.AxisListEnd*)a;
    }

    /// <summary>
    /// The allocator tag only selects this overload; the move itself is identical to
    /// MoveAxisNodeRange.
    /// </summary>
    internal static unsafe void MoveAxisNodeRangeWithTag(NativeLayouts.AxisContainer* a, mwAxisNode* _First, mwAxisNode* _Last, mwAxisNode* _Dest, NativeLayouts.AllocatorTag _0) {
        MoveAxisNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.AxisListEnd*)a);
    }

    internal static unsafe ulong GetNodePairCapacityLimit(NativeLayouts.NodePairAllocator* A_0) {
        return 230584300921369395ul;
    }

    internal static unsafe NativeLayouts.NodePairAllocator* CastToNodePairBase(NativeLayouts.Block24Slot17* a) {
        return (NativeLayouts.NodePairAllocator*)a;
    }

    internal static unsafe void MoveNodePairRangeWithTag(NativeLayouts.NodePairContainer* a, mwNodePair* _First, mwNodePair* _Last, mwNodePair* _Dest, NativeLayouts.AllocatorTag _0) {
        MoveNodePairsUninitialized(_First, _Last, _Dest, (NativeLayouts.NodePairAllocator*)a);
    }

    /// <summary>
    /// Runs TidyMachineVector without freeing the object itself, which is the bit-0-clear path of
    /// DestroyMachineVector.
    /// </summary>
    internal static unsafe void ReleaseMachineVector(NativeLayouts.NativeDdsObject* a) {
        TidyMachineVector(a);
    }

    internal static unsafe ulong GetMachineItemCapacityLimit(NativeLayouts.NodeHeader* A_0) {
        return 576460752303423487ul;
    }

    internal static unsafe void MoveMachineItemRangeWithTag(NativeLayouts.MachineItemContainer* a, mwMachineItemNode* _First, mwMachineItemNode* _Last, mwMachineItemNode* _Dest, NativeLayouts.AllocatorTag _0) {
        MoveMachineItemNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.NodeHeader*)a);
    }

    /// <summary>
    /// Stores _Parg as the iterator's single pointer field; _Pvector is not used, so the iterator
    /// carries no link back to its container.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot26* InitializeIteratorFromPointer(NativeLayouts.Block8Slot26* a, misc.NativeMeshData* _Parg, NativeLayouts._Container_base0* _Pvector) {
        *(misc.NativeMeshData**)a = _Parg;
        return a;
    }

    internal static unsafe NativeLayouts.AxisListEnd* CastToDequeBase(NativeLayouts.NativeBlock51* a) {
        return (NativeLayouts.AxisListEnd*)a;
    }

    internal static unsafe NativeLayouts.NodePairAllocator* CastToNodePairHolder(NativeLayouts.NativeBlock56* a) {
        return (NativeLayouts.NodePairAllocator*)a;
    }

    /// <summary>
    /// Reads back the pointer stored by InitializeIteratorFromPointer.
    /// </summary>
    internal static unsafe misc.NativeMeshData* DereferenceIterator(NativeLayouts.Block8Slot26* _It) {
        return *(misc.NativeMeshData**)_It;
    }

    internal static unsafe NativeLayouts.StockAllocator* ForwardStockHandleA(NativeLayouts.StockAllocator* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Moves stock nodes through MoveStockNodesUninitialized and returns that helper's result.
    /// </summary>
    internal static unsafe mwStockNode* MoveStockNodeRange(NativeLayouts.StockIterable* a, mwStockNode* _First, mwStockNode* _Last, mwStockNode* _Dest) {
        return MoveStockNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.StockAllocator*)a);
    }

    internal static unsafe NativeLayouts.SetAxesListBase* ForwardVectorHandleE(NativeLayouts.SetAxesListBase* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.NodeSetHandle* ForwardSetHandleB(NativeLayouts.NodeSetHandle* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.TouchingInfoIter* ForwardStringHandleD(NativeLayouts.TouchingInfoIter* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.StIter* ForwardListHandleE(NativeLayouts.StIter* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.SqIter* ForwardSortedHandleC(NativeLayouts.SqIter* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.SvIter* ForwardListHandleF(NativeLayouts.SvIter* _Arg) {
        return _Arg;
    }

    internal static unsafe mwMachineItemNode* ForwardMachineItemHandleD(mwMachineItemNode* _Ptr) {
        return _Ptr;
    }

    internal static unsafe NativeLayouts.ListBase* ForwardVfvHandle(NativeLayouts.ListBase* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Has no effect; the slot keeps whatever pointer it already held.
    /// </summary>
    internal static unsafe void NoOpNodeRelease(NativeLayouts.ListNodeBase* __unnamed000, NativeLayouts.ListNodeLink** _Ptr) {
    }

    internal static unsafe NativeLayouts.StringLessComparer* ForwardDfyHandleA(NativeLayouts.StringLessComparer* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ItemNode* ForwardMachineHandleC(NativeLayouts.ItemNode* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Returns _Src unchanged; the long argument is ignored.
    /// </summary>
    internal static unsafe NativeLayouts.ItemNode* ForwardMachineSource(NativeLayouts.ItemNode* _Src, long _0) {
        return _Src;
    }

    /// <summary>
    /// Overwrites the iterator slot with the raw pointer _UIt.
    /// </summary>
    internal static unsafe void AssignMachineIterator(NativeLayouts.ItemNode** _It, NativeLayouts.ItemNode* _UIt) {
        *_It = _UIt;
    }

    internal static unsafe NativeLayouts.ListNodeLink** ForwardBlockHandleB(NativeLayouts.ListNodeLink** _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Shifting right by 5 divides the byte distance by the 32-byte node size; for example, 96
    /// bytes give 3. For a negative distance the shift rounds toward negative infinity, unlike the
    /// division used in CountNodePairs.
    /// </summary>
    internal static unsafe long CountAxisNodes(mwAxisNode** _First, mwAxisNode** _Last) {
        return ((long)*_Last - (long)*_First) >> 5;
    }

    /// <summary>
    /// Divides the byte distance by the 80-byte pair size; for example, 240 bytes give 3.
    /// </summary>
    internal static unsafe long CountNodePairs(mwNodePair** _First, mwNodePair** _Last) {
        return ((long)*_Last - (long)*_First) / 80L;
    }

    /// <summary>
    /// Byte size for _Count pairs at 80 bytes each, or ulong.MaxValue past the overflow bound. For
    /// example, 2 gives 160.
    /// </summary>
    internal static ulong GetNodePairAllocationSize(ulong _Count) {
        ulong a = _Count * 80ul /* sizeof(mwNodePair) */;
        ulong b;
        if (230584300921369395ul >= _Count) {
            b = a;
        } else {
            b = ulong.MaxValue;
        }

        a = b;
        return a;
    }

    /// <summary>
    /// 32-byte elements, as in CountAxisNodes.
    /// </summary>
    internal static unsafe long CountMachineItemNodes(mwMachineItemNode** _First, mwMachineItemNode** _Last) {
        return ((long)*_Last - (long)*_First) >> 5;
    }

    internal static unsafe NativeLayouts.ItemVectorEnd* ForwardVectorHandleF(NativeLayouts.ItemVectorEnd* _Val) {
        return _Val;
    }

    /// <summary>
    /// Stores the tool node pointer in the bind list's first field and returns the list.
    /// </summary>
    internal static unsafe boost._bi.ToolNodeBindList* BindToolNode(boost._bi.ToolNodeBindList* a, mwToolNode* a1) {
        *(mwToolNode**)a = a1;
        return a;
    }

    /// <summary>
    /// Releases the iterator through ReleaseListIterator and returns the same pointer; no memory is
    /// freed here.
    /// </summary>
    internal static unsafe NativeLayouts.ListIterator* DestroyDdxObject(NativeLayouts.ListIterator* a) {
        ReleaseListIterator((NativeLayouts.NativeBlob8Part04*)a);
        return a;
    }

    internal static unsafe NativeLayouts.ListNodeBase* ForwardNodeAllocatorHandle(NativeLayouts.ListNodeBase* a) {
        return a;
    }

    internal static unsafe NativeLayouts.StringLessComparer* CastToDfyBase(NativeLayouts.ListNode2* a) {
        return (NativeLayouts.StringLessComparer*)a;
    }

    /// <summary>
    /// Returns _Val and ignores a.
    /// </summary>
    internal static unsafe mwstring* ForwardStringArgument(NativeLayouts.ListIteratorSource* a, mwstring* _Val) {
        return _Val;
    }

    internal static unsafe void NoOpNodeTagSetter(NativeLayouts.ListIteratorSource* a, NativeLayouts._Not_a_node_tag _0) {
    }

    /// <summary>
    /// Adds _Val through AppendRotationAxis; despite the Set name, nothing already in a is replaced
    /// by this call.
    /// </summary>
    internal static unsafe void SetRotationAxisNode(NativeLayouts.RotationAxisSource* a, mwRotationAxisNode* _Val) {
        AppendRotationAxis(a, _Val);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsStringLessThan(NativeLayouts.StringLessComparer* a, mwstring* _Left, mwstring* _Right) {
        byte a0;
        if (CompareStringKeys((NativeLayouts.NativeStringKey*)_Left, (NativeLayouts.NativeStringKey*)_Right) < 0) {
            a0 = 1;
        } else {
            a0 = 0;
        }

        return a0 != 0;
    }

    internal static unsafe misc.NativeMeshData* DereferenceVuIterator(NativeLayouts.Block8Slot26* a) {
        return *(misc.NativeMeshData**)a;
    }

    internal static unsafe NativeLayouts.StringLessComparer* CastToDfyHolder(NativeLayouts.ListNodeRefSource* a) {
        return (NativeLayouts.StringLessComparer*)a;
    }

    internal static unsafe mwstring* ForwardStringHandleE(mwstring* _Val) {
        return _Val;
    }

    /// <summary>
    /// Has no effect; neither node is touched.
    /// </summary>
    internal static unsafe void NoOpRotationAxisAssign(NativeLayouts.RotationAxisSource* a, mwRotationAxisNode* _0, mwRotationAxisNode* _1) {
    }

    /// <summary>
    /// The same 32-byte bound as the other node allocators; the argument is unused.
    /// </summary>
    internal static unsafe ulong GetRotationAxisMaxCount(NativeLayouts.RotationAxisSource* a) {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetRotationAxisBlockLimit(NativeLayouts.StockListEnd* a) {
        return 576460752303423487ul;
    }

    internal static unsafe NativeLayouts.StockListEnd* CastToRotationAxisBase(NativeLayouts.Block24Slot19* a) {
        return (NativeLayouts.StockListEnd*)a;
    }

    internal static unsafe void NoOpFzAssign(NativeLayouts.Block24Slot19* a, NativeLayouts.Block24Slot19* _Right) {
    }

    /// <summary>
    /// Rotation-axis counterpart of the range movers; the source is reinterpreted as its stock
    /// list-end layout, and the result is discarded.
    /// </summary>
    internal static unsafe void MoveRotationAxisRange(NativeLayouts.RotationAxisSource* a, mwRotationAxisNode* _First, mwRotationAxisNode* _Last, mwRotationAxisNode* _Dest) {
        MoveRotationAxisNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.StockListEnd*)a);
    }

    /// <summary>
    /// Same scheme as AllocateAxisNodes at 32 bytes per rotation axis node: saturate past the
    /// bound, use the aligned path from 4096 bytes, and return null for zero.
    /// </summary>
    internal static unsafe mwRotationAxisNode* AllocateRotationAxisNodes(NativeLayouts.StockListEnd* a, ulong _Count) {
        ulong a0 = _Count * 32ul /* sizeof(mwRotationAxisNode) */;
        ulong a1;
        if (576460752303423487ul < _Count) {
            a1 = ulong.MaxValue;
        } else {
            a1 = a0;
        }

        a0 = a1;
        void* a2;
        if (4096ul <= a0) {
            a2 = AllocateAlignedBlock(a0);
        } else if (a0 != 0ul) {
            a2 = @new(a0);
        } else {
            a2 = null;
        }

        return (mwRotationAxisNode*)a2;
    }

    internal static unsafe void NoOpVectorAssign(NativeLayouts.Block24Slot12* a, NativeLayouts.Block24Slot12* _Right) {
    }

    internal static unsafe NativeLayouts.StockListEnd* CastToRotationAxisHolder(NativeLayouts.NativeBlock58* a) {
        return (NativeLayouts.StockListEnd*)a;
    }

    internal static unsafe void MoveRotationAxisRangeWithTag(NativeLayouts.RotationAxisSource* a, mwRotationAxisNode* _First, mwRotationAxisNode* _Last, mwRotationAxisNode* _Dest, NativeLayouts.AllocatorTag _0) {
        MoveRotationAxisNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.StockListEnd*)a);
    }

    internal static unsafe misc.NativeMeshData* ForwardVuHandleA(misc.NativeMeshData* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Has no effect on either iterator.
    /// </summary>
    internal static unsafe void NoOpIteratorRange(NativeLayouts.Block8Slot26* _First, NativeLayouts.Block8Slot26* _Last) {
    }

    internal static unsafe mwstring* ForwardStringHandleF(mwstring* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Byte distance shifted right by 5, that is, divided by 32.
    /// </summary>
    internal static unsafe long CountStockNodes2(mwStockNode** _First, mwStockNode** _Last) {
        return ((long)*_Last - (long)*_First) >> 5;
    }

    /// <summary>
    /// Destroys the item node in place through DestroyItemNode; its storage is not freed and the
    /// list argument is ignored.
    /// </summary>
    internal static unsafe void DestroyMachineItem(NativeLayouts.ItemListBase* __unnamed000, NativeLayouts.ItemNode* _Ptr) {
        DestroyItemNode(_Ptr);
    }

    internal static unsafe mwRotationAxisNode* ForwardRotationAxisHandleA(mwRotationAxisNode* _Ptr) {
        return _Ptr;
    }

    internal static unsafe misc.TreeNode* ForwardAyhHandleA(misc.TreeNode* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Destroys the tree node in place through DestroyTreeNode without freeing it.
    /// </summary>
    internal static unsafe void DestroyAyhItem(NativeLayouts.NodePairList* __unnamed000, misc.TreeNode* _Ptr) {
        DestroyTreeNode(_Ptr);
    }

    internal static unsafe mwSetAxesResult* ForwardSetAxesResultHandle(mwSetAxesResult* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Destroys the mesh data in place through DestroyMeshData without freeing it.
    /// </summary>
    internal static unsafe void DestroyVuItem(NativeLayouts.ListBase* __unnamed000, misc.NativeMeshData* _Ptr) {
        DestroyMeshData(_Ptr);
    }

    internal static unsafe mwAxisNode* ForwardAxisNodeHandleC(mwAxisNode* _Ptr) {
        return _Ptr;
    }

    internal static unsafe mwAxisNode* ForwardAxisNodeSource(mwAxisNode* _Src, long _0) {
        return _Src;
    }

    internal static unsafe void AssignAxisNodeIterator(mwAxisNode** _It, mwAxisNode* _UIt) {
        *_It = _UIt;
    }

    internal static unsafe mwNodePair* ForwardNodePairHandleC(mwNodePair* _Ptr) {
        return _Ptr;
    }

    internal static unsafe mwNodePair* ForwardNodePairSource(mwNodePair* _Src, long _0) {
        return _Src;
    }

    internal static unsafe void AssignNodePairIterator(mwNodePair** _It, mwNodePair* _UIt) {
        *_It = _UIt;
    }

    internal static unsafe mwMachineItemNode* ForwardMachineItemSource(mwMachineItemNode* _Src, long _0) {
        return _Src;
    }

    internal static unsafe void AssignMachineItemIterator(mwMachineItemNode** _It, mwMachineItemNode* _UIt) {
        *_It = _UIt;
    }

    internal static unsafe mwRotationAxisNode* ForwardRotationAxisHandleB(mwRotationAxisNode* _Arg) {
        return _Arg;
    }

    internal static unsafe mwRotationAxisNode* ForwardRotationAxisHandleC(mwRotationAxisNode* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.StockListEnd* ForwardRotationAxisBlockHandleA(NativeLayouts.StockListEnd* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.RotationAxisSource* ForwardRotationAxisOwnerHandle(NativeLayouts.RotationAxisSource* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.AxisListEnd* ForwardAxisVectorHandleA(NativeLayouts.AxisListEnd* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.AxisContainer* ForwardAxisOwnerHandle(NativeLayouts.AxisContainer* _Arg) {
        return _Arg;
    }

    internal static unsafe long CountRotationAxisNodes(mwRotationAxisNode** _First, mwRotationAxisNode** _Last) {
        return ((long)*_Last - (long)*_First) >> 5;
    }

    /// <summary>
    /// Destroys the node through DestroyItemNode and frees 24 bytes only when bit 0 of flags is
    /// set; the pointer is returned either way.
    /// </summary>
    internal static unsafe void* DestroyMachineItemVector(NativeLayouts.ItemNode* a, uint flags) {
        DestroyItemNode(a);
        if ((flags & 1u) != 0u) {
            delete(a, 24ul);
        }

        return a;
    }

    /// <summary>
    /// Same flags rule with a 16-byte tree node: DestroyTreeNode runs first, and the free happens
    /// only with bit 0 set.
    /// </summary>
    internal static unsafe void* DestroyAyhVector(misc.TreeNode* a, uint flags) {
        DestroyTreeNode(a);
        if ((flags & 1u) != 0u) {
            delete(a, 16ul);
        }

        return a;
    }

    internal static unsafe boost._mfi.MemberFunctionRef* ForwardDedHandle(boost._mfi.MemberFunctionRef* f, int _0) {
        return f;
    }

    /// <summary>
    /// Same value as the 96-byte bound in GetNodeAllocationSize; the argument is unused.
    /// </summary>
    internal static unsafe ulong GetStringCapacityLimit(NativeLayouts.ListIteratorSource* a) {
        return 192153584101141162ul;
    }

    internal static unsafe boost.BoostRef* ForwardCtkHandle(boost.BoostRef* a) {
        return a;
    }

    internal static unsafe mwRotationAxisNode* MoveRotationAxisRangeResult(NativeLayouts.RotationAxisSource* a, mwRotationAxisNode* _First, mwRotationAxisNode* _Last, mwRotationAxisNode* _Dest) {
        return MoveRotationAxisNodesUninitialized(_First, _Last, _Dest, (NativeLayouts.StockListEnd*)a);
    }

    internal static unsafe NativeLayouts.StockListEnd* ForwardRotationAxisBlockHandleB(NativeLayouts.StockListEnd* a) {
        return a;
    }

    internal static unsafe ulong GetNodeBlockCapacityLimit(NativeLayouts.ListNodeBase* a) {
        return 192153584101141162ul;
    }

    internal static unsafe NativeLayouts.ListNodeBase* CastToNodeBlockBase(NativeLayouts.ListNode2* a) {
        return (NativeLayouts.ListNodeBase*)a;
    }

    /// <summary>
    /// The largest count whose size at 16 bytes per element fits in a ulong, matching the check in
    /// AllocateAyhItems.
    /// </summary>
    internal static unsafe ulong GetAyhMaxCount(NativeLayouts.StockContainer* a) {
        return 1152921504606846975ul;
    }

    internal static unsafe misc.TreeNode* AllocateAyhItems(NativeLayouts.NodePairList* a, ulong _Count) {
        ulong a0 = _Count * 16ul /* sizeof(misc.TreeNode) */;
        ulong a1;
        if (1152921504606846975ul < _Count) {
            a1 = ulong.MaxValue;
        } else {
            a1 = a0;
        }

        a0 = a1;
        void* a2;
        if (4096ul <= a0) {
            a2 = AllocateAlignedBlock(a0);
        } else if (a0 != 0ul) {
            a2 = @new(a0);
        } else {
            a2 = null;
        }

        return (misc.TreeNode*)a2;
    }

    internal static unsafe NativeLayouts.ListNodeBase* CastToNodeAllocatorBase(NativeLayouts.NativeBlock91* a) {
        return (NativeLayouts.ListNodeBase*)a;
    }

    internal static unsafe ulong GetAyhCapacityLimit(NativeLayouts.NodePairList* a) {
        return 1152921504606846975ul;
    }

    internal static unsafe NativeLayouts.NodePairList* CastToAyhBase(NativeLayouts.Block24Slot28* a) {
        return (NativeLayouts.NodePairList*)a;
    }

    internal static unsafe NativeLayouts.NodePairList* CastToAyhHolder(NativeLayouts.NativeBlock67* a) {
        return (NativeLayouts.NodePairList*)a;
    }

    internal static unsafe NativeLayouts.NodePairList* ForwardAyhHandleB(NativeLayouts.NodePairList* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// The source range holds mesh data while the destination holds tree nodes, so
    /// MoveMeshDataToTreeNodes converts as it moves; it returns that helper's result.
    /// </summary>
    internal static unsafe misc.TreeNode* MoveAyhRange(NativeLayouts.StockContainer* a, misc.NativeMeshData* _First, misc.NativeMeshData* _Last, misc.TreeNode* _Dest) {
        return MoveMeshDataToTreeNodes(_First, _Last, _Dest, (NativeLayouts.NodePairList*)a);
    }

    /// <summary>
    /// Builds the node through BuyStringNode on the list reinterpreted as its node layout; the tag
    /// only selects the overload.
    /// </summary>
    internal static unsafe NativeLayouts.ListNodeLink* CreateNodeFromString(NativeLayouts.ListIteratorSource* a, NativeLayouts._Not_a_node_tag _0, mwstring* _Val) {
        return BuyStringNode((NativeLayouts.ListNode2*)a, _Val);
    }

    internal static unsafe NativeLayouts.ListIterator* ForwardDdxHandleB(NativeLayouts.ListIterator* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ListIterator* ForwardDdxHandleC(NativeLayouts.ListIterator* _Arg) {
        return _Arg;
    }

    internal static unsafe mwStockNode* ForwardStockNodeHandleA(mwStockNode* _Ptr) {
        return _Ptr;
    }

    internal static unsafe NativeLayouts.MachineGeometryNodeRef* ForwardBmuHandle(NativeLayouts.MachineGeometryNodeRef* _Arg) {
        return _Arg;
    }

    internal static unsafe misc.NativeMeshData* ForwardVuHandleB(misc.NativeMeshData* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Constructs mesh data at _Ptr from a through ConstructMeshData; the list argument is unused.
    /// </summary>
    internal static unsafe void AssignVuValue(NativeLayouts.ListBase* __unnamed000, misc.NativeMeshData* _Ptr, misc.NativeMeshData* a) {
        ConstructMeshData(_Ptr, a);
    }

    internal static unsafe NativeLayouts.StockListEnd* ForwardRotationAxisBlockHandleC(NativeLayouts.StockListEnd* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.AxisListEnd* ForwardAxisVectorHandleB(NativeLayouts.AxisListEnd* _Arg) {
        return _Arg;
    }

    internal static unsafe mwRotationAxisNode* ForwardRotationAxisHandleD(mwRotationAxisNode* _Ptr) {
        return _Ptr;
    }

    internal static unsafe mwRotationAxisNode* ForwardRotationAxisSource(mwRotationAxisNode* _Src, long _0) {
        return _Src;
    }

    internal static unsafe void AssignRotationAxisIterator(mwRotationAxisNode** _It, mwRotationAxisNode* _UIt) {
        *_It = _UIt;
    }

    internal static unsafe mwToolNode* ForwardToolNodeHandle(mwToolNode* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Shifting right by 4 divides the byte distance by 16; for example, 48 bytes give 3.
    /// </summary>
    internal static unsafe long CountVuItems(misc.NativeMeshData** _First, misc.NativeMeshData** _Last) {
        return ((long)*_Last - (long)*_First) >> 4;
    }

    /// <summary>
    /// Reinterprets the list as its node-allocator layout and frees the node through
    /// ReleaseNodeBlock.
    /// </summary>
    internal static unsafe void ReleaseNodeBlockAt(NativeLayouts.ListNode2* a, NativeLayouts.ListNodeLink* _Pnode) {
        ReleaseNodeBlock((NativeLayouts.ListNodeBase*)a, _Pnode);
    }

    internal static unsafe misc.NativeMeshData* ForwardVuHandleC(misc.NativeMeshData* _Ptr) {
        return _Ptr;
    }

    internal static unsafe misc.TreeNode* ForwardAyhSource(misc.TreeNode* _Src, long _0) {
        return _Src;
    }

    internal static unsafe void AssignAyhIterator(misc.TreeNode** _It, misc.TreeNode* _UIt) {
        *_It = _UIt;
    }

    internal static unsafe mwStockNode* ForwardStockNodeHandleB(mwStockNode* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Float overload that passes y then x to atan2f. The result is the angle in radians in the
    /// range minus pi to pi, using the signs of both arguments to pick the quadrant; for example,
    /// (1, 1) gives about 0.785 and (1, -1) about 2.356.
    /// </summary>
    internal static float atan2(float _Yx, float _Xx) {
        return atan2f(_Yx, _Xx);
    }

    /// <summary>
    /// Float overload that passes its argument to sqrtf; a negative input gives NaN.
    /// </summary>
    internal static float sqrt(float _Xx) {
        return sqrtf(_Xx);
    }

    /// <summary>
    /// True when *toCompare is at least *source minus an absolute tolerance of about 1e-6. With
    /// source 1.0, a value of 0.9999995 passes and 0.999998 fails. The tolerance is absolute, so
    /// for large magnitudes it falls below the spacing between adjacent floats, and a NaN on either
    /// side gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFloatGreaterOrEqual(float* toCompare, float* source) {
        byte a;
        if (*toCompare >= *source - 9.999999974752427e-07) {
            a = 1;
        } else {
            a = 0;
        }

        return a != 0;
    }

    /// <summary>
    /// Mirror of IsFloatGreaterOrEqual. With source 1.0, a value of 1.0000005 passes and 1.000002
    /// fails. The subtraction and addition run in double because the constant is a double literal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFloatLessOrEqual(float* toCompare, float* source) {
        byte a;
        if (*toCompare <= *source + 9.999999974752427e-07) {
            a = 1;
        } else {
            a = 0;
        }

        return a != 0;
    }

    /// <summary>
    /// Inclusive test on the absolute difference. For example, 1.0 and 1.05 with precision 0.1 give
    /// 0.05, which passes. A negative precision always fails, and a NaN operand also fails.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDoubleWithinPrecision(double* val1, double* val2, double* prec) {
        double d0 = System.Math.Abs(*val1 - *val2);
        byte a0;
        if (d0 <= *prec) {
            a0 = 1;
        } else {
            a0 = 0;
        }

        return a0 != 0;
    }

    /// <summary>
    /// Float overload of Math.Abs, so the cast does not change the value; -0.0 comes back as 0.
    /// </summary>
    internal static unsafe float GetAbsoluteFloat(float* rValue) {
        float a = *rValue;
        float a0 = (float)System.Math.Abs(a);
        return a0;
    }

    /// <summary>
    /// Writes the exception's extended stack trace to the debug window with a fixed prefix; the
    /// exception is not rethrown.
    /// </summary>
    internal static void LogBackupException35(System.Exception exp) {
        string a = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine(System.String.Concat("Backup Exception: ", a));
    }

    /// <summary>
    /// Reads the report's first 4 bytes as an int.
    /// </summary>
    internal static unsafe int ReadCollisionReportCount(VerifierUtil.MeshCollisionReport* a) {
        return *(int*)a;
    }

    /// <summary>
    /// Passes the context description straight to CreateActCtxW and returns its handle unchanged.
    /// The isolation-aware functions below do the same for their own Win32 calls.
    /// </summary>
    internal static unsafe void* IsolationAwareCreateActCtxW(tagACTCTXW* pActCtx) {
        return CreateActCtxW(pActCtx);
    }

    /// <summary>
    /// The cookie written to lpCookie is the value DeactivateActCtx expects later to undo this
    /// activation.
    /// </summary>
    internal static unsafe int IsolationAwareActivateActCtx(void* hActCtx, ulong* lpCookie) {
        return ActivateActCtx(hActCtx, lpCookie);
    }

    internal static int IsolationAwareDeactivateActCtx(uint dwFlags, ulong ulCookie) {
        return DeactivateActCtx(dwFlags, ulCookie);
    }

    /// <summary>
    /// Forwards every argument, including the caller's output structure, unchanged.
    /// </summary>
    internal static unsafe int IsolationAwareFindActCtxSectionStringW(uint dwFlags, _GUID* lpExtensionGuid, uint ulSectionId, char* lpStringToFind, tagACTCTX_SECTION_KEYED_DATA* ReturnedData) {
        return FindActCtxSectionStringW(dwFlags, lpExtensionGuid, ulSectionId, lpStringToFind, ReturnedData);
    }

    /// <summary>
    /// Forwards the query arguments unchanged; the size actually written, or the size the buffer
    /// needs, comes back through pcbWrittenOrRequired.
    /// </summary>
    internal static unsafe int IsolationAwareQueryActCtxW(uint dwFlags, void* hActCtx, void* pvSubInstance, uint ulInfoClass, void* pvBuffer, ulong cbBuffer, ulong* pcbWrittenOrRequired) {
        return QueryActCtxW(dwFlags, hActCtx, pvSubInstance, ulInfoClass, pvBuffer, cbBuffer, pcbWrittenOrRequired);
    }

    /// <summary>
    /// Writes the flag into the configuration's first byte.
    /// </summary>
    internal static unsafe void SetSectionPlaneEnabled(mwZENNOMEXSimVisualization.mwSectionPlaneConfiguration* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled) {
        *(bool*)a = enabled;
    }

    /// <summary>
    /// Treats the options block as a configuration at offset 0 and copies config into it through
    /// CopySectionPlaneConfiguration.
    /// </summary>
    internal static unsafe void SetSectionPlaneConfiguration(mwZENNOMEXSimVisualization.mwSectionPlanesOptions* a, mwZENNOMEXSimVisualization.mwSectionPlaneConfiguration* config) {
        CopySectionPlaneConfiguration((mwZENNOMEXSimVisualization.mwSectionPlaneConfiguration*)a, config);
    }

    /// <summary>
    /// Same flags rule as DestroyMachineVector: TidyIntStorage runs first, and the 24-byte object
    /// is freed only when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyMuVector(NativeLayouts.IntStorage* a, uint flags) {
        TidyIntStorage(a);
        if ((flags & 1u) != 0u) {
            delete(a, 24ul);
        }

        return a;
    }

    /// <summary>
    /// Stores the helper pointer in the functor's first field; CheckPixel reads that field back, so
    /// this must run before CheckPixel.
    /// </summary>
    internal static unsafe MeldeRix.CheckPixelFunctor* InitializeCheckPixelFunctor(MeldeRix.CheckPixelFunctor* a, MeldeRix.OpenGLBoundingBoxHelper* bboxHelper) {
        *(MeldeRix.OpenGLBoundingBoxHelper**)a = bboxHelper;
        return a;
    }

    /// <summary>
    /// Passes the stored bounding-box helper and the pixel coordinates to CheckBoundingBoxPixel.
    /// </summary>
    internal static unsafe void CheckPixel(MeldeRix.CheckPixelFunctor* a, int x, int y) {
        CheckBoundingBoxPixel(*(MeldeRix.OpenGLBoundingBoxHelper**)a, x, y);
    }

    /// <summary>
    /// Reinterprets the root as its holder layout and releases it; the next four functions do the
    /// same with their own holder types.
    /// </summary>
    internal static unsafe void DisposeDkeHandle(MeldeRix.ManagedRootA* a) {
        ReleaseGcRootHolderC((msclr.GcRootHolderC*)a);
    }

    internal static unsafe void DisposeDkfHandle(MeldeRix.ManagedRootB* a) {
        ReleaseGcRootHolderE((msclr.GcRootHolderE*)a);
    }

    internal static unsafe void DisposeDkgHandle(MeldeRix.ManagedRootC* a) {
        ReleaseGcRootHolderD((msclr.GcRootHolderD*)a);
    }

    internal static unsafe void DisposeDkhHandle(MeldeRix.ManagedRootD* a) {
        ReleaseGcRootHolderB((msclr.GcRootHolderB*)a);
    }

    internal static unsafe void DisposeDkiHandle(MeldeRix.ManagedRootE* a) {
        ReleaseGcRootHolderA((msclr.GcRootHolderA*)a);
    }

    /// <summary>
    /// Frees the GC handle stored at offset 0 of the root directly.
    /// </summary>
    internal static unsafe void DisposeDkjHandle(MeldeRix.ManagedRootF* a) {
        FreeGcHandle((msclr.GcRoot*)a);
    }

    /// <summary>
    /// Reads the stored handle value, frees it, then zeroes the slot. Converting a zero IntPtr to a
    /// GCHandle throws InvalidOperationException, so a second call on the same root fails instead
    /// of freeing twice.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(msclr.GcRoot* a) {
        System.IntPtr b = new System.IntPtr(*(long*)a);
        System.Runtime.InteropServices.GCHandle c = (System.Runtime.InteropServices.GCHandle)b;
        c.Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Allocates a new normal handle to the object that r's handle targets and stores it in a.
    /// Afterwards a and r hold separate handles to the same object, and each needs its own
    /// FreeGcHandle call. Any handle a held before is overwritten, not freed, by this call.
    /// </summary>
    internal static unsafe msclr.GcRoot* AssignGcHandle(msclr.GcRoot* a, msclr.GcRoot* r) {
        System.IntPtr b = new System.IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle e = (System.Runtime.InteropServices.GCHandle)b;
        System.IntPtr c = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(e.Target);
        *(long*)a = (long)c.ToPointer();
        return a;
    }
}
