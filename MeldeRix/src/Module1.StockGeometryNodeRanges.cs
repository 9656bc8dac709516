internal partial class Module1
{
    /// <summary>
    /// Returns the pointer it was given, with no reinterpretation or offset, so callers get back
    /// the same address they passed in.
    /// </summary>
    internal unsafe static global::NativeLayouts.NodeHeader* PassThroughQk2(global::NativeLayouts.NodeHeader* _Arg) { return _Arg; }
    internal unsafe static void ConstructRangeBmu(global::NativeLayouts.MachineGeometryNodeRef* _First1, global::NativeLayouts.MachineGeometryNodeRef* _Last1, global::NativeLayouts.bnl* _Dest, global::NativeLayouts.AllocatorTag __3__unnamed002) { }
    internal unsafe static void ConstructRangeOm(global::NativeLayouts.CharAllocator* _Arg0, global::NativeLayouts.CharAllocator* _Arg1, global::NativeLayouts.hh _Arg2) { }
    internal unsafe static void InitNodeBor(global::NativeLayouts.bor* __unnamed000, global::NativeLayouts.NativeBlob48Part01** _Ptr) { }
    internal unsafe static global::NativeLayouts.IntrusiveBase* PassThroughZj(global::NativeLayouts.IntrusiveBase* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts._Zero_then_variadic_args_t* PassThroughZeroThenVariadic(global::NativeLayouts._Zero_then_variadic_args_t* _Arg) { return _Arg; }
    internal unsafe static void ConstructRangeBnf(global::NativeLayouts.bnf* _First1, global::NativeLayouts.bnf* _Last1, global::NativeLayouts.bnq* _Dest, global::NativeLayouts.AllocatorTag __3__unnamed002) { }
    internal unsafe static global::NativeLayouts.MachineGeometryNodeRef* PassThroughBmu2(global::NativeLayouts.MachineGeometryNodeRef* _Ptr) { return _Ptr; }
    internal unsafe static global::NativeLayouts.MachineGeometryNodeRef* OffsetPointerBmu(global::NativeLayouts.MachineGeometryNodeRef* _Src, long __unnamed001) { return _Src; }
    /// <summary>
    /// Writes the address through a long view of the slot, so exactly the first 8 bytes at _It are
    /// overwritten whatever the declared iterator type; afterwards *_It equals _UIt.
    /// </summary>
    internal unsafe static void AssignIteratorBmu(global::NativeLayouts.MachineGeometryNodeRef** _It, global::NativeLayouts.MachineGeometryNodeRef* _UIt) { *(long*)_It = (long)_UIt; }
    internal unsafe static global::NativeLayouts.bnf* PassThroughBnf2(global::NativeLayouts.bnf* _Ptr) { return _Ptr; }
    internal unsafe static global::NativeLayouts.bnf* OffsetPointerBnf(global::NativeLayouts.bnf* _Src, long __unnamed001) { return _Src; }
    internal unsafe static void AssignIteratorBnf(global::NativeLayouts.bnf** _It, global::NativeLayouts.bnf* _UIt) { *(long*)_It = (long)_UIt; }
    internal unsafe static global::NativeLayouts.NativeBlob48Part01** PassThroughBofPtr2(global::NativeLayouts.NativeBlob48Part01** _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bok* PassThroughBok2(global::NativeLayouts.bok* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bok* PassThroughBokAlt(global::NativeLayouts.bok* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bok* PassThroughBokSecond(global::NativeLayouts.bok* _Ptr) { return _Ptr; }
    internal unsafe static void ResetBpm(global::NativeLayouts.NativeBlob24Part39* a) { }
    internal unsafe static void ResetBpn(global::NativeLayouts.NativeBlob24Part40* a) { }
    internal unsafe static global::NativeLayouts.bor* PassThroughBor(global::NativeLayouts.bor* a) => a;
    /// <summary>
    /// This is a plain reinterpretation with no offset adjustment. The IntrusiveBase view therefore
    /// begins at the same address as the bno, and nothing at that address is read or changed.
    /// </summary>
    internal unsafe static global::NativeLayouts.IntrusiveBase* CastBnoToZj(global::NativeLayouts.bno* a) => (global::NativeLayouts.IntrusiveBase*)a;
    /// <summary>
    /// Looks up *_Keyval through airu on a. It stores the returned value in the first 8 bytes of b
    /// and hands b back, so the caller can use the filled-in storage in the same expression.
    /// </summary>
    internal unsafe static global::NativeLayouts.bnm* ConstructBnmByKey(global::NativeLayouts.bmw* a, global::NativeLayouts.bnm* b, int* _Keyval)
    {
        *(long*)b = (long)airu(a, _Keyval);
        return b;
    }
    /// <summary>
    /// Forwards to airv with a reinterpreted as the bol view. Whatever copying happens is done by
    /// airv, and this void form discards airv's return value.
    /// </summary>
    internal unsafe static void CopyRangeBmx(global::NativeLayouts.bmx* a, global::NativeLayouts.bok* _First, global::NativeLayouts.bok* _Last, global::NativeLayouts.bok* _Dest) => airv(_First, _Last, _Dest, (global::NativeLayouts.bol*)a);
    /// <summary>
    /// Makes the same airv call as CopyRangeBmx but passes airv's returned pointer back to the
    /// caller instead of dropping it.
    /// </summary>
    internal unsafe static global::NativeLayouts.bok* CopyRangeBmxReturningEnd(global::NativeLayouts.bmx* a, global::NativeLayouts.bok* _First, global::NativeLayouts.bok* _Last, global::NativeLayouts.bok* _Dest) => airv(_First, _Last, _Dest, (global::NativeLayouts.bol*)a);
    /// <summary>
    /// This bound is shared with AllocateBokArray, ClampAllocationSizeBok and MaxSizeBol. Any count
    /// at or below it, multiplied by 40, still fits in a ulong: 461168601842738790 × 40 =
    /// 18446744073709551600, which is just under ulong.MaxValue.
    /// </summary>
    internal unsafe static ulong MaxSizeBmx(global::NativeLayouts.bmx* a) => 461168601842738790ul;
    internal unsafe static global::NativeLayouts.bok* AllocateBokArray(global::NativeLayouts.bol* a, ulong _Count)
    {
        // For huge counts this product can wrap around. The check that follows replaces it before
        // the value is ever used.
        ulong _Size = _Count * 40ul;
        // Counts above the bound force a size of ulong.MaxValue. That value skips the small-block
        // branch and is handed to afvp. Example: _Count = 461168601842738791 gives _Size =
        // ulong.MaxValue.
        if (461168601842738790ul < _Count) _Size = ulong.MaxValue;
        else if (_Size < 4096ul) return (global::NativeLayouts.bok*)(_Size != 0ul ? @new(_Size) : null);
        // Reached for every size of 4096 bytes or more, including the forced ulong.MaxValue from
        // the overflow check.
        return (global::NativeLayouts.bok*)afvp(_Size);
    }
    internal unsafe static global::NativeLayouts.ValueBox* CastBmoToJj(global::NativeLayouts.bmo* a) => (global::NativeLayouts.ValueBox*)a;
    internal unsafe static global::NativeLayouts.ValueBox* CastBmnToJj(global::NativeLayouts.bmn* a) => (global::NativeLayouts.ValueBox*)a;
    /// <summary>
    /// Runs atpa on a, viewed as mwSimulationOptions, and returns the same pointer, so
    /// initialization and use can be chained in one expression.
    /// </summary>
    internal unsafe static global::NativeLayouts.NativeBlob128Part01* ApplySimulationOptionsBmp(global::NativeLayouts.NativeBlob128Part01* a) { atpa((global::cncsim.mwSimulationOptions*)a); return a; }
    internal unsafe static global::NativeLayouts.ValueBox* CastBmmToJj(global::NativeLayouts.bmm* a) => (global::NativeLayouts.ValueBox*)a;
    /// <summary>
    /// Strict less-than on the two pointed-to ints. Equal keys give false in both argument orders,
    /// so an ordered container using this treats them as equivalent.
    /// </summary>
    internal unsafe static bool CompareLessZj(global::NativeLayouts.IntrusiveBase* a, int* _Left, int* _Right) => *_Left < *_Right;
    internal unsafe static global::NativeLayouts.IntrusiveBase* CastBopToZj(global::NativeLayouts.bop* a) => (global::NativeLayouts.IntrusiveBase*)a;
    /// <summary>
    /// Hands back the bnn address typed as int*, so a later read takes the int stored at the very
    /// start of the bnn.
    /// </summary>
    internal unsafe static int* CastBnnToIntPtr(global::NativeLayouts.bmw* a, global::NativeLayouts.bnn* _Val) => (int*)_Val;
    internal unsafe static ulong MaxSizeBol(global::NativeLayouts.bol* __3__unnamed000) => 461168601842738790ul;
    internal unsafe static global::NativeLayouts.bol* CastBnsToBol(global::NativeLayouts.Block24Slot39* a) => (global::NativeLayouts.bol*)a;
    internal unsafe static void CopyRangeBmxWithPolicy(global::NativeLayouts.bmx* a, global::NativeLayouts.bok* _First, global::NativeLayouts.bok* _Last, global::NativeLayouts.bok* _Dest, global::NativeLayouts.AllocatorTag __3__unnamed003) => airv(_First, _Last, _Dest, (global::NativeLayouts.bol*)a);
    internal unsafe static void ResetBnt(global::NativeLayouts.Block24Slot17* a, global::NativeLayouts.bnv* _Al) { }
    internal unsafe static void AssignBni(global::NativeLayouts.Block24Slot21* a, global::NativeLayouts.Block24Slot21* _Right) { }
    internal unsafe static void AssignBnj(global::NativeLayouts.Block24Slot15* a, global::NativeLayouts.Block24Slot15* _Right) { }
    internal unsafe static global::NativeLayouts.bol* CastBotToBol(global::NativeLayouts.NativeBlock112* a) => (global::NativeLayouts.bol*)a;
    internal unsafe static global::cncsim.mwSimulationOptions* PassThroughSimulationOptions2(global::cncsim.mwSimulationOptions* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.ValueBox* PassThroughJj(global::NativeLayouts.ValueBox* _Arg) { return _Arg; }
    internal unsafe static global::misc.NativeEngineHandle* PassThroughBmt2(global::misc.NativeEngineHandle* _Arg) { return _Arg; }
    /// <summary>
    /// The &amp;&amp; short-circuits, so atoo is only called after atot(node) returns true. A node
    /// rejected by atot never has its node type read.
    /// </summary>
    internal unsafe static bool IsMachineNodeItem(global::cncsim.bqk* a, global::cncsim.mwMachineItemNode* node) => atot(node) && atoo(node) == global::cncsim.mwNodeType.mwMachineNode;
    internal unsafe static global::cncsim.mwRotationAxisNode* PassThroughRotationAxisNode(global::cncsim.mwRotationAxisNode* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwSpindleState* PassThroughSpindleState(global::cncsim.mwSpindleState* _Arg) { return _Arg; }
    /// <summary>
    /// Copies one Block8Slot61-sized value from the start of r into a and returns a. Only that many
    /// leading bytes of the bmx are read.
    /// </summary>
    internal unsafe static global::NativeLayouts.Block8Slot61* AssignBluFromBmx(global::NativeLayouts.Block8Slot61* a, global::NativeLayouts.bmx* r) { *(global::NativeLayouts.Block8Slot61*)a = *(global::NativeLayouts.Block8Slot61*)r; return a; }
    /// <summary>
    /// Reads the 8-byte value at the start of _It and reinterprets it as a bok pointer. No element
    /// is dereferenced here.
    /// </summary>
    internal unsafe static global::NativeLayouts.bok* ReadBluTarget(global::NativeLayouts.Block8Slot61* _It) { return (global::NativeLayouts.bok*)*(long*)_It; }
    internal unsafe static int* PassThroughIntPtr2(int* _Arg) { return _Arg; }
    /// <summary>
    /// Stores the int pointer itself, not the pointed-to value, in the first 8 bytes of a.
    /// ReadBgeValue later reads that pointer back out.
    /// </summary>
    internal unsafe static global::NativeLayouts.bge* WrapIntPtrBge(global::NativeLayouts.bge* a, int* b) { *(long*)a = (long)b; return a; }
    internal unsafe static global::NativeLayouts.ValueBox* PassThroughJjAlt(global::NativeLayouts.ValueBox* a) => a;
    internal unsafe static global::NativeLayouts.zw* WrapIntPtrZw(global::NativeLayouts.zw* a, int* b) { *(long*)a = (long)b; return a; }
    internal unsafe static global::cncsim.mwMachineGeometryNode* PassThroughGeometryNode(global::cncsim.mwMachineGeometryNode* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwNodePair* PassThroughNodePair(global::cncsim.mwNodePair* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwStockNode* PassThroughStockNode(global::cncsim.mwStockNode* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwMachineItemNode* PassThroughMachineItemNode(global::cncsim.mwMachineItemNode* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.boa* PassThroughBoa(global::NativeLayouts.boa* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.GeometryNodeSource* PassThroughBmv(global::NativeLayouts.GeometryNodeSource* _Arg) { return _Arg; }
    /// <summary>
    /// Divides the byte distance between the two stored pointers by 40, the element stride used by
    /// AllocateBokArray. Example: addresses 200 bytes apart give 5. If _Last lies below the first
    /// pointer, the signed division gives a negative count, e.g. -200 gives -5.
    /// </summary>
    internal unsafe static long CountBokElements(global::NativeLayouts.bok** __1__first, global::NativeLayouts.bok** _Last) => (*(long*)_Last - *(long*)__1__first) / 40L;
    /// <summary>
    /// Computes the byte size for _Count 40-byte elements with the same overflow guard as
    /// AllocateBokArray, but allocates nothing.
    /// </summary>
    internal static ulong ClampAllocationSizeBok(ulong _Count)
    {
        ulong _Size = _Count * 40ul;
        // A count exactly at the bound keeps the real product; any larger count yields
        // ulong.MaxValue. Example: _Count = 10 gives 400.
        return _Size = 461168601842738790ul >= _Count ? _Size : ulong.MaxValue;
    }
    internal unsafe static global::NativeLayouts.NodePairContainer* PassThroughBms2(global::NativeLayouts.NodePairContainer* _Val) { return _Val; }
    internal unsafe static global::NativeLayouts.bny* PassThroughBny(global::NativeLayouts.bny* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.StockIterable* PassThroughBnd(global::NativeLayouts.StockIterable* _Arg) { return _Arg; }
    internal unsafe static int* ToIntPointerBnn(global::NativeLayouts.bnn* _Val) { return (int*)_Val; }
    internal unsafe static void ResetPairBnv(global::NativeLayouts.bnv* __1__Left, global::NativeLayouts.bnv* __2__Right) { }
    internal unsafe static void AddGeometryNodeBmv(global::NativeLayouts.GeometryNodeSource* a, global::cncsim.mwMachineGeometryNode* _Val) { aism(a, _Val); }
    internal unsafe static global::NativeLayouts.boa* PassThroughBoaAlt(global::NativeLayouts.boa* a) => a;
    internal unsafe static global::NativeLayouts.NativeBlob16Part15* CastBnoToBoe(global::NativeLayouts.bno* a) => (global::NativeLayouts.NativeBlob16Part15*)a;
    /// <summary>
    /// Same ordering rule as CompareLessZj: strict less-than on the pointed-to ints, with equal
    /// values treated as equivalent.
    /// </summary>
    internal unsafe static bool IsLessBmw(global::NativeLayouts.bmw* a, int* _Left, int* _Right) => *_Left < *_Right;
    internal unsafe static global::NativeLayouts.bok* ReadBluPointer(global::NativeLayouts.Block8Slot61* a) => (global::NativeLayouts.bok*)*(long*)a;
    internal unsafe static global::NativeLayouts.bnv* PassThroughBnv2(global::NativeLayouts.bnv* a) => a;
    internal unsafe static void AddStockNodeBnd(global::NativeLayouts.StockIterable* a, global::cncsim.mwStockNode* _Val) { aist(a, _Val); }
    internal unsafe static global::NativeLayouts.bny* PassThroughBnyAlt(global::NativeLayouts.bny* a) => a;
    internal unsafe static void ClearGeometryRangeBmv(global::NativeLayouts.GeometryNodeSource* __1__Left, global::cncsim.mwMachineGeometryNode* __2__Right, global::cncsim.mwMachineGeometryNode* __3__Right) { }
    internal unsafe static global::NativeLayouts.NativeBlock102* CastBopToBoq(global::NativeLayouts.bop* a) => (global::NativeLayouts.NativeBlock102*)a;
    internal unsafe static global::NativeLayouts.NativeBlob16Part15* CastBoqToBoe(global::NativeLayouts.NativeBlock102* a) => (global::NativeLayouts.NativeBlob16Part15*)a;
    internal unsafe static global::NativeLayouts.IntrusiveBase* CastBnoToZjAlt(global::NativeLayouts.bno* a) => (global::NativeLayouts.IntrusiveBase*)a;
    internal unsafe static void ClearStockRangeBnd(global::NativeLayouts.StockIterable* __1__Left, global::cncsim.mwStockNode* __2__Right, global::cncsim.mwStockNode* __3__Right) { }
    internal unsafe static global::NativeLayouts.IntrusiveBase* CastBopToZjAlt(global::NativeLayouts.bop* a) => (global::NativeLayouts.IntrusiveBase*)a;
    /// <summary>
    /// Calls atpa with a, viewed as mwSimulationOptions, plus _This_arg, then returns a. The
    /// _Exact_args_t parameter only selects this overload and carries no data.
    /// </summary>
    internal unsafe static global::NativeLayouts.bmm* ApplySimulationOptionsExact(global::NativeLayouts.bmm* a, global::NativeLayouts._Exact_args_t __unnamed000, global::cncsim.mwSimulationOptions* _This_arg) { atpa((global::cncsim.mwSimulationOptions*)a, _This_arg); return a; }
    /// <summary>
    /// Copies a single bool from _Arg into the first byte of a and returns a.
    /// </summary>
    internal unsafe static global::NativeLayouts.bpd* AssignBoolBpd(global::NativeLayouts.bpd* a, bool* _Arg) { *(bool*)a = *(bool*)_Arg; return a; }
    /// <summary>
    /// Runs ahxf with a, viewed as NodePairContainer, and the source container, then returns a. The
    /// tag argument only picks this overload.
    /// </summary>
    internal unsafe static global::NativeLayouts.bmn* InitBmnFromBms(global::NativeLayouts.bmn* a, global::NativeLayouts._Exact_args_t __unnamed000, global::NativeLayouts.NodePairContainer* _This_arg) { ahxf((global::NativeLayouts.NodePairContainer*)a, _This_arg); return a; }
    /// <summary>
    /// Runs aiqd with a, viewed as NativeEngineHandle, and _This_arg, returning a for chaining. The
    /// same pattern as InitBmnFromBms, with a different target type.
    /// </summary>
    internal unsafe static global::NativeLayouts.bmo* InitBmoFromBmt(global::NativeLayouts.bmo* a, global::NativeLayouts._Exact_args_t __unnamed000, global::misc.NativeEngineHandle* _This_arg) { aiqd((global::misc.NativeEngineHandle*)a, _This_arg); return a; }
    /// <summary>
    /// Same check as IsMachineNodeItem, but against mwMachineNodeLocalFrame.
    /// </summary>
    internal unsafe static bool IsMachineNodeLocalFrameItem(global::cncsim.bqp* a, global::cncsim.mwMachineItemNode* node) => atot(node) && atoo(node) == global::cncsim.mwNodeType.mwMachineNodeLocalFrame;
    internal unsafe static global::NativeLayouts.Block8Slot61* AssignBluFromBmxAlt(global::NativeLayouts.Block8Slot61* a, global::NativeLayouts.bmx* c) { *(global::NativeLayouts.Block8Slot61*)a = *(global::NativeLayouts.Block8Slot61*)c; return a; }
    internal unsafe static void ResetBluRange(global::NativeLayouts.Block8Slot61* _First, global::NativeLayouts.Block8Slot61* _Last) { }
    /// <summary>
    /// Copies one Block8Slot61-sized value from the iterator slot at _UIt into _It. This copies the
    /// stored pointer, not the element it points to.
    /// </summary>
    internal unsafe static void AssignBluFromIterator(global::NativeLayouts.Block8Slot61* _It, global::NativeLayouts.bok** _UIt) { *(global::NativeLayouts.Block8Slot61*)_It = *(global::NativeLayouts.Block8Slot61*)_UIt; }
    internal unsafe static global::NativeLayouts.bge* InitBgeFromIntPtr(global::NativeLayouts.bge* a, int* _This_arg) { *(long*)a = (long)_This_arg; return a; }
    internal unsafe static global::NativeLayouts.piecewise_construct_t* PassThroughPiecewise(global::NativeLayouts.piecewise_construct_t* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bge* PassThroughBge(global::NativeLayouts.bge* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bnm* PassThroughBnm(global::NativeLayouts.bnm* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bnm* PassThroughBnmAlt(global::NativeLayouts.bnm* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.zw* InitZwFromIntPtr(global::NativeLayouts.zw* a, int* _This_arg) { *(long*)a = (long)_This_arg; return a; }
    internal unsafe static global::NativeLayouts.zw* PassThroughZw(global::NativeLayouts.zw* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.boa* PassThroughBoaSecond(global::NativeLayouts.boa* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bok* PassThroughBokThird(global::NativeLayouts.bok* _Ptr) { return _Ptr; }
    internal unsafe static global::NativeLayouts.bok* OffsetPointerBok(global::NativeLayouts.bok* _Src, long __unnamed001) { return _Src; }
    internal unsafe static void AssignIteratorBok(global::NativeLayouts.bok** _It, global::NativeLayouts.bok* _UIt) { *(long*)_It = (long)_UIt; }
    internal unsafe static global::NativeLayouts.bny* PassThroughBnyThird(global::NativeLayouts.bny* _Arg) { return _Arg; }
    internal unsafe static void ResetPairBnvWithPolicy(global::NativeLayouts.bnv* __1__Left, global::NativeLayouts.bnv* __2__Right, global::NativeLayouts.AllocatorTag __3__unnamed002) { }
    internal unsafe static global::cncsim.mwMachineGeometryNode* PassThroughGeometryNodeAlt(global::cncsim.mwMachineGeometryNode* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwMachineGeometryNode* PassThroughGeometryNodeSecond(global::cncsim.mwMachineGeometryNode* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwStockNode* PassThroughStockNodeAlt(global::cncsim.mwStockNode* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwStockNode* PassThroughStockNodeSecond(global::cncsim.mwStockNode* _Arg) { return _Arg; }
    internal unsafe static void CopyGeometryRangeBmv(global::NativeLayouts.GeometryNodeSource* a, global::cncsim.mwMachineGeometryNode* _First, global::cncsim.mwMachineGeometryNode* _Last, global::cncsim.mwMachineGeometryNode* _Dest) => aiwh(_First, _Last, _Dest, (global::NativeLayouts.boa*)a);
    internal unsafe static global::cncsim.mwMachineGeometryNode* CopyGeometryRangeBmvReturningEnd(global::NativeLayouts.GeometryNodeSource* a, global::cncsim.mwMachineGeometryNode* _First, global::cncsim.mwMachineGeometryNode* _Last, global::cncsim.mwMachineGeometryNode* _Dest) => aiwh(_First, _Last, _Dest, (global::NativeLayouts.boa*)a);
    /// <summary>
    /// The bound for 32-byte elements. 576460752303423487 × 32 = 18446744073709551584, which fits
    /// in a ulong, so AllocateGeometryArray and AllocateStockArray can multiply any count up to
    /// here without wrapping.
    /// </summary>
    internal unsafe static ulong MaxSizeBmvGeometry(global::NativeLayouts.GeometryNodeSource* a) => 576460752303423487ul;
    internal unsafe static global::cncsim.mwMachineGeometryNode* AllocateGeometryArray(global::NativeLayouts.boa* a, ulong _Count)
    {
        ulong _Size = _Count * 32ul;
        // Example: _Count = 127 gives 4064 bytes and takes @new. _Count = 128 gives exactly 4096,
        // which is not below the threshold, so afvp is used.
        if (576460752303423487ul < _Count) _Size = ulong.MaxValue;
        else if (_Size < 4096ul) return (global::cncsim.mwMachineGeometryNode*)(_Size != 0ul ? @new(_Size) : null);
        return (global::cncsim.mwMachineGeometryNode*)afvp(_Size);
    }
    /// <summary>
    /// Calls aivr on the first 8 bytes viewed as NativeBlob8Part15 and returns a. ZeroInitBnm below
    /// does the same for a bnm.
    /// </summary>
    internal unsafe static global::NativeLayouts.blp* ClearBlp(global::NativeLayouts.blp* a) { aivr((global::NativeLayouts.NativeBlob8Part15*)a); return a; }
    /// <summary>
    /// Clears only the leading 8 bytes and returns a. Any later fields of a blp are left untouched.
    /// </summary>
    internal unsafe static global::NativeLayouts.blp* ZeroInitBlp(global::NativeLayouts.blp* a) { *(long*)a = 0L; return a; }
    /// <summary>
    /// Hands _Pnode to DeallocateNode through the NodeAllocator view of a. The same call is made by
    /// InsertNodeBmw for a bmw.
    /// </summary>
    internal unsafe static void InsertNodeBno(global::NativeLayouts.bno* a, global::NativeLayouts.NativeBlob48Part01* _Pnode) => DeallocateNode((global::NativeLayouts.NodeAllocator*)a, _Pnode);
    internal unsafe static void InsertNodeBmw(global::NativeLayouts.bmw* a, global::NativeLayouts.NativeBlob48Part01* _Newnode) => DeallocateNode((global::NativeLayouts.NodeAllocator*)a, _Newnode);
    internal unsafe static void AssignIteratorBpe(global::NativeLayouts.Block8Slot31* a, global::NativeLayouts.bok* _It) { *(long*)a = (long)_It; }
    /// <summary>
    /// Copies the first 8 bytes of a into b and returns b. Unlike AssignBluFromBmx, the arguments
    /// are in source-then-destination order.
    /// </summary>
    internal unsafe static global::NativeLayouts.Block8Slot61* CopyBluFromBmx(global::NativeLayouts.bmx* a, global::NativeLayouts.Block8Slot61* b) { *(long*)b = *(long*)a; return b; }
    /// <summary>
    /// Forwards to aiwk with a reinterpreted as the bny view. The stock-node counterpart of
    /// CopyGeometryRangeBmv; the two ReturningEnd forms differ only in returning aiwk's or aiwh's
    /// result.
    /// </summary>
    internal unsafe static void CopyStockRangeBnd(global::NativeLayouts.StockIterable* a, global::cncsim.mwStockNode* _First, global::cncsim.mwStockNode* _Last, global::cncsim.mwStockNode* _Dest) => aiwk(_First, _Last, _Dest, (global::NativeLayouts.bny*)a);
    internal unsafe static global::cncsim.mwStockNode* CopyStockRangeBndReturningEnd(global::NativeLayouts.StockIterable* a, global::cncsim.mwStockNode* _First, global::cncsim.mwStockNode* _Last, global::cncsim.mwStockNode* _Dest) => aiwk(_First, _Last, _Dest, (global::NativeLayouts.bny*)a);
    internal unsafe static ulong MaxSizeBndStock(global::NativeLayouts.StockIterable* a) => 576460752303423487ul;
    internal unsafe static global::cncsim.mwStockNode* AllocateStockArray(global::NativeLayouts.bny* a, ulong _Count)
    {
        ulong _Size = _Count * 32ul;
        // Counts above 576460752303423487 force ulong.MaxValue, so the request always goes to afvp
        // rather than @new.
        if (576460752303423487ul < _Count) _Size = ulong.MaxValue;
        else if (_Size < 4096ul) return (global::cncsim.mwStockNode*)(_Size != 0ul ? @new(_Size) : null);
        return (global::cncsim.mwStockNode*)afvp(_Size);
    }
    internal unsafe static ulong MaxSizeBny(global::NativeLayouts.bny* __3__unnamed000) => 576460752303423487ul;
    internal unsafe static global::NativeLayouts.bny* CastBniToBny(global::NativeLayouts.Block24Slot21* a) => (global::NativeLayouts.bny*)a;
    internal unsafe static ulong MaxSizeBoa(global::NativeLayouts.boa* __3__unnamed000) => 576460752303423487ul;
    internal unsafe static global::NativeLayouts.boa* CastBnjToBoa(global::NativeLayouts.Block24Slot15* a) => (global::NativeLayouts.boa*)a;
    internal unsafe static void CopyGeometryRangeBmvWithPolicy(global::NativeLayouts.GeometryNodeSource* a, global::cncsim.mwMachineGeometryNode* _First, global::cncsim.mwMachineGeometryNode* _Last, global::cncsim.mwMachineGeometryNode* _Dest, global::NativeLayouts.AllocatorTag __3__unnamed003) => aiwh(_First, _Last, _Dest, (global::NativeLayouts.boa*)a);
    internal unsafe static global::NativeLayouts.NativeBlob8Part15* ZeroInitBov(global::NativeLayouts.NativeBlob8Part15* a) { *(long*)a = 0L; return a; }
    /// <summary>
    /// Stores _Parg in the first 8 bytes of the iterator slot and returns a. InitBluFromIterator on
    /// the next line does the same for a Block8Slot61 slot.
    /// </summary>
    internal unsafe static global::NativeLayouts.Block8Slot31* InitBpeFromIterator(global::NativeLayouts.Block8Slot31* a, global::NativeLayouts.bok* _Parg, global::NativeLayouts._Container_base0* _Pvector) { *(long*)a = (long)_Parg; return a; }
    internal unsafe static global::NativeLayouts.Block8Slot61* InitBluFromIterator(global::NativeLayouts.Block8Slot61* a, global::NativeLayouts.bok* _Parg, global::NativeLayouts._Container_base0* _Pvector) { *(long*)a = (long)_Parg; return a; }
    internal unsafe static void CopyStockRangeBndWithPolicy(global::NativeLayouts.StockIterable* a, global::cncsim.mwStockNode* _First, global::cncsim.mwStockNode* _Last, global::cncsim.mwStockNode* _Dest, global::NativeLayouts.AllocatorTag __3__unnamed003) => aiwk(_First, _Last, _Dest, (global::NativeLayouts.bny*)a);
    internal unsafe static global::NativeLayouts.bny* CastBonToBny(global::NativeLayouts.NativeBlock60* a) => (global::NativeLayouts.bny*)a;
    internal unsafe static global::NativeLayouts.boa* CastBooToBoa(global::NativeLayouts.NativeBlock54* a) => (global::NativeLayouts.boa*)a;
    internal unsafe static global::NativeLayouts.ValueBox* PassThroughJjExact(global::NativeLayouts.ValueBox* a, global::NativeLayouts._Exact_args_t __3__unnamed000) => a;
    /// <summary>
    /// Runs atpa on a, viewed as mwSimulationOptions, with _Arg and returns a. The untagged sibling
    /// of ApplySimulationOptionsExact.
    /// </summary>
    internal unsafe static global::NativeLayouts.NativeBlob128Part01* ApplySimulationOptionsWithArg(global::NativeLayouts.NativeBlob128Part01* a, global::cncsim.mwSimulationOptions* _Arg) { atpa((global::cncsim.mwSimulationOptions*)a, _Arg); return a; }
    /// <summary>
    /// Runs ahxf and returns a; InitBmrFromBmt below does the same with aiqd. These match the
    /// _Exact_args_t overloads without the tag parameter.
    /// </summary>
    internal unsafe static global::NativeLayouts.NativeBlob24Part01* InitBmqFromBms(global::NativeLayouts.NativeBlob24Part01* a, global::NativeLayouts.NodePairContainer* _Arg) { ahxf((global::NativeLayouts.NodePairContainer*)a, _Arg); return a; }
    internal unsafe static global::NativeLayouts.NativeBlob16Part22* InitBmrFromBmt(global::NativeLayouts.NativeBlob16Part22* a, global::misc.NativeEngineHandle* _Arg) { aiqd((global::misc.NativeEngineHandle*)a, _Arg); return a; }
    internal unsafe static global::NativeLayouts.bge* InitBgeFromIntPtrExact(global::NativeLayouts.bge* a, global::NativeLayouts._Exact_args_t __unnamed000, int* _This_arg) { *(long*)a = (long)_This_arg; return a; }
    internal unsafe static global::NativeLayouts.bnn* PassThroughBnn2(global::NativeLayouts.bnn* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.zw* InitZwFromIntPtrExact(global::NativeLayouts.zw* a, global::NativeLayouts._Exact_args_t __unnamed000, int* _This_arg) { *(long*)a = (long)_This_arg; return a; }
    /// <summary>
    /// Shifts the byte distance right by 5, which divides it by the 32-byte element size. Example:
    /// addresses 96 bytes apart give 3. CountStockNodes uses the same arithmetic for stock nodes.
    /// </summary>
    internal unsafe static long CountGeometryNodes(global::cncsim.mwMachineGeometryNode** __1__first, global::cncsim.mwMachineGeometryNode** _Last) => (*(long*)_Last - *(long*)__1__first) >> 5;
    internal unsafe static global::NativeLayouts.bou* PassThroughBou(global::NativeLayouts.bou* _Val) { return _Val; }
    internal unsafe static long CountStockNodes(global::cncsim.mwStockNode** __1__first, global::cncsim.mwStockNode** _Last) => (*(long*)_Last - *(long*)__1__first) >> 5;
    internal unsafe static global::NativeLayouts.bnm* ZeroInitBnm(global::NativeLayouts.bnm* a) { aivr((global::NativeLayouts.NativeBlob8Part15*)a); return a; }
    /// <summary>
    /// 384307168202282325 is ulong.MaxValue divided by 48, rounded down. MaxSizeBorNodes returns
    /// the same value.
    /// </summary>
    internal unsafe static ulong MaxSizeBmwNodes(global::NativeLayouts.bmw* __3__unnamed000) => 384307168202282325ul;
    internal unsafe static ulong MaxSizeBorNodes(global::NativeLayouts.bor* __3__unnamed000) => 384307168202282325ul;
    internal unsafe static global::NativeLayouts.bor* CastBnoToBor(global::NativeLayouts.bno* a) => (global::NativeLayouts.bor*)a;
    internal unsafe static global::NativeLayouts.bor* CastBoqToBor(global::NativeLayouts.NativeBlock102* a) => (global::NativeLayouts.bor*)a;
    internal unsafe static global::NativeLayouts.NativeBlob8Part25* InitBgfFromIntPtr(global::NativeLayouts.NativeBlob8Part25* a, int* _Arg) { *(long*)a = (long)_Arg; return a; }
    /// <summary>
    /// Returns _Node exactly as given, without reading a or the third argument.
    /// </summary>
    internal unsafe static global::NativeLayouts.NativeBlob48Part01* PassThroughNodeBmw(global::NativeLayouts.bmw* a, global::NativeLayouts.NativeBlob48Part01* _Node, global::NativeLayouts.bnn* _0__formal) => _Node;
    internal unsafe static global::NativeLayouts.NativeBlob8Part26* InitAauFromIntPtr(global::NativeLayouts.NativeBlob8Part26* a, int* _Arg) { *(long*)a = (long)_Arg; return a; }
    internal unsafe static global::cncsim.mwMachineGeometryNode* PassThroughGeometryNodeThird(global::cncsim.mwMachineGeometryNode* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwMachineGeometryNode* OffsetPointerGeometryNode(global::cncsim.mwMachineGeometryNode* _Src, long __unnamed001) { return _Src; }
    internal unsafe static void AssignIteratorGeometryNode(global::cncsim.mwMachineGeometryNode** _It, global::cncsim.mwMachineGeometryNode* _UIt) { *(long*)_It = (long)_UIt; }
    internal unsafe static global::cncsim.mwStockNode* PassThroughStockNodeThird(global::cncsim.mwStockNode* _Arg) { return _Arg; }
    internal unsafe static global::cncsim.mwStockNode* OffsetPointerStockNode(global::cncsim.mwStockNode* _Src, long __unnamed001) { return _Src; }
    internal unsafe static void AssignIteratorStockNode(global::cncsim.mwStockNode** _It, global::cncsim.mwStockNode* _UIt) { *(long*)_It = (long)_UIt; }
    internal unsafe static global::NativeLayouts.bge* PassThroughBgeAlt(global::NativeLayouts.bge* _Arg) { return _Arg; }
    /// <summary>
    /// Reads back the int pointer that WrapIntPtrBge, InitBgeFromIntPtr or InitBgeFromIntPtrExact
    /// stored in the first 8 bytes. ReadZwValue does the same for zw.
    /// </summary>
    internal unsafe static int* ReadBgeValue(global::NativeLayouts.bge* _Tuple) { return (int*)*(long*)_Tuple; }
    internal unsafe static global::NativeLayouts.zw* PassThroughZwAlt(global::NativeLayouts.zw* _Arg) { return _Arg; }
    internal unsafe static int* ReadZwValue(global::NativeLayouts.zw* _Tuple) { return (int*)*(long*)_Tuple; }
    internal unsafe static int* PassThroughIntPtrAlt(int* _Arg) { return _Arg; }
    /// <summary>
    /// Returns ahyg's result for the two strings, reinterpreted as NativeStringKey. AreStringsEqual
    /// relies on the same call and treats zero as a match.
    /// </summary>
    internal unsafe static int CompareStringsRaw(global::misc.mwstring* a, global::misc.mwstring* str) => ahyg((global::NativeLayouts.NativeStringKey*)a, (global::NativeLayouts.NativeStringKey*)str);
    internal unsafe static bool AreStringsEqual(global::misc.mwstring* first, global::misc.mwstring* second)
    {
        // Only an exact zero counts as equal. Any nonzero result from ahyg, positive or negative,
        // gives false.
        return ahyg((global::NativeLayouts.NativeStringKey*)first, (global::NativeLayouts.NativeStringKey*)second) == 0;
    }
    internal static unsafe void LogExceptionWithStackTrace(global::System.Exception exp)
    {
        // Builds the extended stack trace with ExceptionUtils before writing. The line goes to
        // DebugWin with a fixed "Backup Exception: " prefix, the same output as
        // ReportBackupException and its two variants.
        string _0_ExtendedMessage = global::MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        global::MeldeRix.Util.DebugWin.WriteLine(("Backup Exception: " + _0_ExtendedMessage));
    }
    internal unsafe static void NotifyProximityEvent(global::mwMSimCollisionCheckerNotificationHandler* a, global::mwMSimProximityEvent* __1__) { }
    internal unsafe static void NotifyCollisionMessage(global::mwMSimCollisionCheckerNotificationHandler* a, global::NativeLayouts.bty* __1__, global::misc.mwstring* __2__) { }
    internal unsafe static void NotifyCollisionPair(global::MeldeRix.WelrivikCollisionNotifier* a, global::misc.mwstring* __1__, global::misc.mwstring* __2__) { }
    /// <summary>
    /// First calls atpl on the object, then frees its 8-byte block only when bit 0 of _Flags is
    /// set. Example: _Flags = 1 or 3 frees it, while 0 or 2 leaves the memory allocated. The
    /// pointer is returned in both cases.
    /// </summary>
    internal unsafe static void* DeleteCollisionChecker(global::mwMSimCollisionChecker* a, uint _Flags)
    {
        atpl(a);
        if ((_Flags & 1u) != 0u) delete((void*)a, 8ul);
        return (void*)a;
    }
    /// <summary>
    /// Same two-step pattern as DeleteCollisionChecker, but with agya and a 16-byte block. Freeing
    /// again depends only on bit 0 of _Flags.
    /// </summary>
    internal unsafe static void* DeleteVu(global::misc.NativeMeshData* a, uint _Flags)
    {
        agya(a);
        if ((_Flags & 1u) != 0u) delete((void*)a, 16ul);
        return (void*)a;
    }
    [global::System.Security.SecuritySafeCritical]
    internal unsafe static global::MeldeRix.WelrivikCollisionChecker GetCollisionCheckerFromHandle(global::msclr.bsn* a)
    {
        // The slot holds the handle value written by AllocCollisionCheckerHandle. It is rebuilt
        // into a GCHandle here so the managed checker can be reached again.
        global::System.IntPtr _2__formal = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle _0_gch = (global::System.Runtime.InteropServices.GCHandle)_2__formal;
        // Target is cast to WelrivikCollisionChecker, so this must run after
        // AllocCollisionCheckerHandle and before FreeCollisionCheckerHandle on the same slot.
        return (global::MeldeRix.WelrivikCollisionChecker)_0_gch.Target;
    }
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal unsafe static void FreeCollisionCheckerHandle(global::msclr.bsn* a)
    {
        global::System.IntPtr _1__formal = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle _0_gch = (global::System.Runtime.InteropServices.GCHandle)_1__formal;
        // Freeing the handle drops the reference it held, so the checker can be collected once
        // nothing else refers to it.
        _0_gch.Free();
        *(long*)a = 0L;
    }
    /// <summary>
    /// GCHandle.Alloc creates a normal handle that keeps t alive until the handle is freed. Its
    /// value is stored in the first 8 bytes of a, so native code can carry the managed object
    /// around, and a is returned for chaining.
    /// </summary>
    internal unsafe static global::msclr.bsn* AllocCollisionCheckerHandle(global::msclr.bsn* a, global::MeldeRix.WelrivikCollisionChecker t)
    {
        global::System.IntPtr _0_h = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)t);
        *(long*)a = (long)_0_h.ToPointer();
        return a;
    }
    /// <summary>
    /// Reads the node pointer kept in the first 8 bytes of a and releases that node through
    /// DeallocateBssNodes, which frees 40 bytes.
    /// </summary>
    internal unsafe static void ClearBspNodes(global::NativeLayouts.bsp* a) { DeallocateBssNodes((global::NativeLayouts.bsv*)a, (global::NativeLayouts.bss*)*(long*)a); }
    internal unsafe static global::NativeLayouts.NativeBlob16Part02* CastBspToBsr(global::NativeLayouts.bsp* a) { return (global::NativeLayouts.NativeBlob16Part02*)a; }
    internal unsafe static void FreeBspNode(global::NativeLayouts.bsp* a, global::NativeLayouts.bss* _Pnode) { DeallocateBssNodes((global::NativeLayouts.bsv*)a, _Pnode); }
    internal unsafe static global::NativeLayouts.bsj* CopyBsjFromBsm(global::NativeLayouts.bsm* a, global::NativeLayouts.bsj* b) { *(long*)b = *(long*)a; return b; }
    internal unsafe static global::NativeLayouts.NativeBlock89* CastBstToBsu(global::NativeLayouts.NativeBlock130* a) { return (global::NativeLayouts.NativeBlock89*)a; }
    internal unsafe static global::NativeLayouts.NativeBlob16Part02* CastBsuToBsr(global::NativeLayouts.NativeBlock89* a) { return (global::NativeLayouts.NativeBlob16Part02*)a; }
    /// <summary>
    /// Two iterators compare by their stored 8-byte node address alone. IsEqualBsj on the next line
    /// is the exact negation.
    /// </summary>
    internal unsafe static bool IsNotEqualBsj(global::NativeLayouts.bsj* a, global::NativeLayouts.bsj* _Right) => *(long*)a != *(long*)_Right;
    internal unsafe static bool IsEqualBsj(global::NativeLayouts.bsj* a, global::NativeLayouts.bsj* _Right) => *(long*)a == *(long*)_Right;
    /// <summary>
    /// Keeps only the node address in the iterator. InitBswFromNode below fills a NativeBlob8Part02
    /// the same way.
    /// </summary>
    internal unsafe static global::NativeLayouts.bsj* InitBsjFromNode(global::NativeLayouts.bsj* a, global::NativeLayouts.bss* _Pnode, global::NativeLayouts.NativeBlob16Part02* _Plist) { *(long*)a = (long)_Pnode; return a; }
    /// <summary>
    /// Dereferences a to get the head pointer and reinterprets it as a pointer to a bss pointer.
    /// The node itself is not read.
    /// </summary>
    internal unsafe static global::NativeLayouts.bss** ReadBsrHead(global::NativeLayouts.NativeBlob16Part02* a) => (global::NativeLayouts.bss**)*(long*)a;
    internal unsafe static global::NativeLayouts.bsv* CastBspToBsv(global::NativeLayouts.bsp* a) { return (global::NativeLayouts.bsv*)a; }
    /// <summary>
    /// Replaces the first 8 bytes of a with whatever aizs returns for a.
    /// </summary>
    internal unsafe static void ResetBspHead(global::NativeLayouts.bsp* a) { *(long*)a = (long)aizs(a); }
    internal unsafe static global::NativeLayouts.bsv* CastBsuToBsv(global::NativeLayouts.NativeBlock89* a) { return (global::NativeLayouts.bsv*)a; }
    internal unsafe static global::NativeLayouts.NativeBlob8Part02* InitBswFromNode(global::NativeLayouts.NativeBlob8Part02* a, global::NativeLayouts.bss* _Pnode, global::NativeLayouts.NativeBlob16Part02* _Plist) { *(long*)a = (long)_Pnode; return a; }
    internal unsafe static global::NativeLayouts.bsj* ClearBsjIterator(global::NativeLayouts.bsj* a) { aizu((global::NativeLayouts.NativeBlob8Part02*)a); return a; }
    /// <summary>
    /// Reads the head pointer at a and returns the address 16 bytes past it, without loading the
    /// field there. GetBsrParentLink on the next line does the same at offset 8.
    /// </summary>
    internal unsafe static global::NativeLayouts.bss** GetBsrSentinelLink(global::NativeLayouts.NativeBlob16Part02* a) => (global::NativeLayouts.bss**)(*(long*)a + 16L);
    internal unsafe static global::NativeLayouts.bss** GetBsrParentLink(global::NativeLayouts.NativeBlob16Part02* a) => (global::NativeLayouts.bss**)(*(long*)a + 8L);
    /// <summary>
    /// Same sizing and allocation rules as AllocateBokArray, with 40-byte elements. The nodes are
    /// later released through DeallocateBssNodes with that same 40-byte size.
    /// </summary>
    internal unsafe static global::NativeLayouts.bss* AllocateBssNodes(global::NativeLayouts.bsv* a, ulong _Count)
    {
        ulong _Size = _Count * 40ul;
        if (461168601842738790ul < _Count) _Size = ulong.MaxValue;
        else if (_Size < 4096ul) return (global::NativeLayouts.bss*)(_Size != 0ul ? @new(_Size) : null);
        return (global::NativeLayouts.bss*)afvp(_Size);
    }
    /// <summary>
    /// Always passes 40 bytes to delete, the size of one element from AllocateBssNodes.
    /// </summary>
    internal unsafe static void DeallocateBssNodes(global::NativeLayouts.bsv* __1__Al, global::NativeLayouts.bss* _Ptr) { void* __p; ulong _Bytes = 40ul; __p = _Ptr; delete(__p, _Bytes == 0ul ? (8ul) : (_Bytes)); }
    internal unsafe static global::NativeLayouts.NativeBlob16Part02* PassThroughBsr(global::NativeLayouts.NativeBlob16Part02* _Val) { return _Val; }
    internal unsafe static double* PassThroughDouble(double* _Val) { return _Val; }
    internal unsafe static void DestroyDoublePtr(global::NativeLayouts.bsv* __unnamed000, double* _Ptr) { }
    internal unsafe static global::NativeLayouts.bss** PassThroughBssPtr(global::NativeLayouts.bss** _Val) { return _Val; }
    /// <summary>
    /// Copies the pointer value stored at a into the slot at _Ptr. The pointed-to nodes are not
    /// touched.
    /// </summary>
    internal unsafe static void AssignBssPtr(global::NativeLayouts.bsv* __unnamed000, global::NativeLayouts.bss** _Ptr, global::NativeLayouts.bss** a) { *(long*)_Ptr = *(long*)a; }
    internal unsafe static void DestroyBssPtr(global::NativeLayouts.bsv* __unnamed000, global::NativeLayouts.bss** _Ptr) { }
    internal unsafe static global::NativeLayouts.bsq* PassThroughBsq(global::NativeLayouts.bsq* _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bss** PassThroughBssPtrAlt(global::NativeLayouts.bss** _Arg) { return _Arg; }
    internal unsafe static global::NativeLayouts.bsv* PassThroughBsv(global::NativeLayouts.bsv* a) { return a; }
    /// <summary>
    /// Forwards toBeChangedOnNewUnits and units to atpx with a flag that is true only when
    /// *scaleFactor is exactly 1.0. For example, 1.0 gives true, while 2.54 or 0.9999999 give
    /// false, because the comparison uses exact equality.
    /// </summary>
    internal unsafe static void ChangeMeasurableUnits(global::measures.mwMeasurable* a, global::measures.mwMeasurable* toBeChangedOnNewUnits, global::measures.mwUnitsFactory.Units units, double* scaleFactor)
    {
        bool _1__formal;
        _1__formal = *scaleFactor == 1d;
        atpx(toBeChangedOnNewUnits, units, _1__formal);
    }
    internal static void ReportBackupException(global::System.Exception exp)
    {
        string _0_ExtendedMessage = global::MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        global::MeldeRix.Util.DebugWin.WriteLine(("Backup Exception: " + _0_ExtendedMessage));
    }
    internal unsafe static void ApplyGenericTool(global::cadcam.bud* a, global::cadcam.mwGenericTool* tool) { }
    internal unsafe static void ApplyChainSawTool(global::cadcam.bud* a, global::cadcam.mwChainSawTool* tool) { }
    internal unsafe static void ApplyGenericSawingTool(global::cadcam.bud* a, global::cadcam.mwGenericSawingTool* tool) { }
    internal unsafe static void ApplyGenericExtrudedTool(global::cadcam.bud* a, global::cadcam.mwGenericExtrudedTool* tool) { }
    internal unsafe static void ApplyTool(global::cadcam.bud* a, global::cadcam.mwTool* tool) { }
    internal static void ReportBackupExceptionAlt(global::System.Exception exp)
    {
        string _0_ExtendedMessage = global::MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        global::MeldeRix.Util.DebugWin.WriteLine(("Backup Exception: " + _0_ExtendedMessage));
    }
    /// <summary>
    /// Records the critical section in a before calling atrm. ExitCriticalSectionScope later finds
    /// the section from that stored pointer and passes it to atrn, so each enter should be paired
    /// with one exit on the same scope object.
    /// </summary>
    internal unsafe static global::misc.mwAutoCriticalSection* EnterCriticalSectionScope(global::misc.mwAutoCriticalSection* a, global::misc.mwCriticalSection* criticalSection)
    {
        *(long*)a = (long)criticalSection;
        atrm(criticalSection);
        return a;
    }
    /// <summary>
    /// Reads the pointer saved by EnterCriticalSectionScope, so the first 8 bytes of a must still
    /// hold it when this runs.
    /// </summary>
    internal unsafe static void ExitCriticalSectionScope(global::misc.mwAutoCriticalSection* a) { atrn((global::misc.mwCriticalSection*)*(long*)a); }
    internal static void ReportBackupExceptionSecond(global::System.Exception exp)
    {
        string _0_ExtendedMessage = global::MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        global::MeldeRix.Util.DebugWin.WriteLine(("Backup Exception: " + _0_ExtendedMessage));
    }
    /// <summary>
    /// Maps each listed MachinePart to its display text. Several labels differ from the enum names:
    /// Arbor becomes "Shank", Shaft becomes "Shoulder", Flute becomes "Cutting Length" and Stock
    /// becomes "In-Progress-Stock".
    /// </summary>
    internal static string GetMachinePartLabel(global::MeldeRix.MachinePart part)
    {
        switch (part)
        {
            case global::MeldeRix.MachinePart.Tool: return "Tool";
            case global::MeldeRix.MachinePart.Holder: return "Holder";
            case global::MeldeRix.MachinePart.Arbor: return "Shank";
            case global::MeldeRix.MachinePart.Shaft: return "Shoulder";
            case global::MeldeRix.MachinePart.Flute: return "Cutting Length";
            case global::MeldeRix.MachinePart.Stock: return "In-Progress-Stock";
            case global::MeldeRix.MachinePart.Fixture: return "Fixture";
            case global::MeldeRix.MachinePart.Machine: return "Machine";
        }
        // Any value not listed, including an integer cast to MachinePart that matches no member,
        // yields the empty string rather than an exception.
        return "";
    }
}
