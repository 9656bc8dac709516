using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// This is the sized native delete. The size argument must equal the size of the allocation
    /// being freed.
    /// </summary>
#if MODULE1_DUPLICATE // delete is given a body by the native stand-in
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal unsafe static extern void delete(void* pointer, ulong size);
#endif

#if MODULE1_DUPLICATE // a fuller copy of atoo stands in another Module1 piece
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern cncsim.mwNodeType atoo(cncsim.mwMachineItemNode* node);
#endif

#if MODULE1_DUPLICATE // a fuller copy of atot stands in another Module1 piece
    [DllImport("", CallingConvention=CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(UnmanagedType.U1)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal unsafe static extern bool atot(cncsim.mwMachineItemNode* node);
#endif

    /// <summary>
    /// This compares the stored addresses, not the nodes they point to.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerEquals(NativeLayouts.ewf* self, NativeLayouts.ewf* _Right) =>
        *(long*)self == *(long*)_Right;

    /// <summary>
    /// The first field of self is a node address. The value sits 32 bytes past it, so the node
    /// layout must keep that offset.
    /// </summary>
    internal static unsafe NativeLayouts.ewx* OffsetToValue(NativeLayouts.eww* self) =>
        (NativeLayouts.ewx*)(*(long*)self + 32L);

    internal static unsafe NativeLayouts.eww* CopyPointer(NativeLayouts.ewy* self, NativeLayouts.eww* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe misc.exh* ReadExhPointer(NativeLayouts.exg* self) => 
        (misc.exh*)*(long*)self;

    internal static unsafe misc.exj* ReadExjPointer(NativeLayouts.exi* self) => 
        (misc.exj*)*(long*)self;

    /// <summary>
    /// The first 8 bytes of self hold a GCHandle converted to an integer. The handle must still be
    /// allocated, because a freed or zero handle cannot be resolved.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe MeldeRix.MachineSimulation GetManagedTarget(msclr.dyg* self) => 
        (MeldeRix.MachineSimulation)GCHandle.FromIntPtr(new IntPtr(*(long*)self)).Target;

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeGCHandle(msclr.dyg* self)
    {
        // The handle is freed before the slot is zeroed. After this, the slot no longer refers to
        // a live handle, so a second free or a GetManagedTarget call needs a fresh AllocGCHandle.
        GCHandle.FromIntPtr(new IntPtr(*(long*)self)).Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// This stores a new normal GCHandle in the slot, overwriting any previous value without
    /// freeing it. FreeGCHandle must run first if the slot already held a handle.
    /// </summary>
    internal static unsafe msclr.dyg* AllocGCHandle(msclr.dyg* self, MeldeRix.MachineSimulation t)
    {
        *(long*)self = (long)GCHandle.ToIntPtr(GCHandle.Alloc(t));
        return self;
    }

    internal static unsafe void AssignStockSetup(NativeLayouts.exk* self, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Val) => 
        anyh(self, _Val);

    internal static unsafe void ClearStockSetup(NativeLayouts.exk* self) => 
        aoaa(self);

    internal static unsafe void AssignToolSetup(NativeLayouts.exl* self, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Val) => 
        anym(self, _Val);

    internal static unsafe void ClearToolSetup(NativeLayouts.exl* self) => 
        aoag(self);

    internal static unsafe cncsim.mwToolNode* ReadToolNodePointer(NativeLayouts.dbh* self) => 
        (cncsim.mwToolNode*)*(long*)self;

    internal static unsafe void AssignBmiValue(NativeLayouts.NativeDdsObject* self, NativeLayouts.bmi* _Val) => 
        anys(self, _Val);

    internal static unsafe void AssignBmuValue(NativeLayouts.bmi* self, NativeLayouts.bmu* _Val) => 
        anyu(self, _Val);

    /// <summary>
    /// This compares stored addresses only, and is the negation of PointersEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerNotEquals(NativeLayouts.Block8Slot16* self, NativeLayouts.Block8Slot16* _Right) => 
        *(long*)self != *(long*)_Right;

    /// <summary>
    /// This steps the stored address forward by one 128-byte element. Only the pointer held in self
    /// changes.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot16* AdvancePointer128(NativeLayouts.Block8Slot16* self)
    {
        *(long*)self = *(long*)self + 128L;
        return self;
    }

    internal static unsafe cncsim.mwCollisionInfo* ReadCollisionInfoPointer(NativeLayouts.Block8Slot16* self) => 
        (cncsim.mwCollisionInfo*)*(long*)self;

    internal static unsafe NativeLayouts.Block8Slot47* CopyExnPointer(NativeLayouts.ListStorage* self, NativeLayouts.Block8Slot47* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe NativeLayouts.ewx* IdentityValuePointer(NativeLayouts.ewx* _Val) => 
        _Val;

    internal static unsafe misc.exj** CastToExjPointerPointer(NativeLayouts.Block24Slot30* self) => 
        (misc.exj**)self;

    internal static unsafe misc.exh** CastToExhPointerPointer(NativeLayouts.Block24Slot31* self) => 
        (misc.exh**)self;

    /// <summary>
    /// This uses the same 32-byte value offset as OffsetToValue.
    /// </summary>
    internal static unsafe NativeLayouts.ewx* GetValueOffset(NativeLayouts.eww* self) => 
        (NativeLayouts.ewx*)(*(long*)self + 32L);

    /// <summary>
    /// Only the node address is stored. The list argument is accepted but never written, so self
    /// holds nothing that refers back to its list.
    /// </summary>
    internal static unsafe NativeLayouts.eww* SetNodeAndList(NativeLayouts.eww* self, NativeLayouts.NativeBlob104Part01* _Pnode, NativeLayouts.NativeBlob16Part18* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.NativeBlob16Part18* CastToExtList(NativeLayouts.exu* self) => 
        (NativeLayouts.NativeBlob16Part18*)self;

    internal static unsafe NativeLayouts.dfy* CastToDfyList(NativeLayouts.exu* self) => 
        (NativeLayouts.dfy*)self;

    /// <summary>
    /// This frees the node whose address is stored in the first field of self, treating it as one
    /// 104-byte list node. The field itself is left unchanged.
    /// </summary>
    internal static unsafe void DeallocateListNode(NativeLayouts.exu* self) =>
        DeallocateListBuffer((NativeLayouts.eyz*)self, (NativeLayouts.NativeBlob104Part01*)*(long*)self);

    /// <summary>
    /// This stores the node returned by aofr for the key into result, and returns result so the
    /// call can be chained.
    /// </summary>
    internal static unsafe NativeLayouts.eww* AssignKeyedNode(NativeLayouts.ewy* self, NativeLayouts.eww* result, misc.mwstring* _Keyval)
    {
        *(long*)result = (long)aofr(self, _Keyval);
        return result;
    }

    /// <summary>
    /// This frees the single 56-byte node referenced by the first field. The field keeps the
    /// now-freed address.
    /// </summary>
    internal static unsafe void DeallocateVectorNode(NativeLayouts.exv* self) =>
        DeallocateVectorBuffer((NativeLayouts.ezc*)self, (NativeLayouts.NativeBlob56Part01*)*(long*)self);

    /// <summary>
    /// This hands the node stored in the first field to anpw. The field is not cleared here.
    /// </summary>
    internal static unsafe void DeallocateTreeNode(NativeLayouts.dyl* self) =>
        anpw((NativeLayouts.dyu*)self, (NativeLayouts.NativeBlob104Part02*)*(long*)self);

    internal static unsafe NativeLayouts.eyc* CastToEycNode(NativeLayouts.Block24Slot10* self) => 
        (NativeLayouts.eyc*)self;

    /// <summary>
    /// Nothing is done for the range, so the elements between first and last are left as they are.
    /// </summary>
    internal static unsafe void NoOpStockSetupRange(NativeLayouts.exk* self, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* first, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* last)
    {
    }

    internal static unsafe NativeLayouts.eyf* CastToEyfNode(NativeLayouts.Block24Slot11* self) => 
        (NativeLayouts.eyf*)self;

    /// <summary>
    /// Nothing is done for the range, so the elements between first and last are left as they are.
    /// </summary>
    internal static unsafe void NoOpToolSetupRange(NativeLayouts.exl* self, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* first, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* last)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointersEqual(NativeLayouts.Block8Slot16* self, NativeLayouts.Block8Slot16* _Right) => 
        *(long*)self == *(long*)_Right;

    /// <summary>
    /// This stores the collision info address only. The vector argument is ignored.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot47* SetCollisionInfoPointer(NativeLayouts.Block8Slot47* self, cncsim.mwCollisionInfo* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe NativeLayouts.IntAllocator* IdentityTyPointer(NativeLayouts.IntAllocator* self, NativeLayouts.IntAllocator* _Al) => 
        self;

    internal static unsafe NativeLayouts.eyg* CastToEygPointer(NativeLayouts.Block24Slot30* self) => 
        (NativeLayouts.eyg*)self;

    internal static unsafe NativeLayouts.eyh* CastToEyhPointer(NativeLayouts.Block24Slot31* self) => 
        (NativeLayouts.eyh*)self;

    internal static unsafe NativeLayouts.NativeBlock105* CastToEyjPointer(NativeLayouts.eyi* self) => 
        (NativeLayouts.NativeBlock105*)self;

    internal static unsafe NativeLayouts.dfy* CastToDfyFromEyi(NativeLayouts.eyi* self) => 
        (NativeLayouts.dfy*)self;

    internal static unsafe NativeLayouts.NativeBlob16Part18* CastToExtFromEyj(NativeLayouts.NativeBlock105* self) => 
        (NativeLayouts.NativeBlob16Part18*)self;

    /// <summary>
    /// This uses the same 32-byte offset, read through an ewf node pointer.
    /// </summary>
    internal static unsafe NativeLayouts.ewx* GetValueOffsetFromNode(NativeLayouts.ewf* self) => 
        (NativeLayouts.ewx*)(*(long*)self + 32L);

    internal static unsafe NativeLayouts.ewf* SetNodeAndListFromNode(NativeLayouts.ewf* self, NativeLayouts.NativeBlob104Part01* _Pnode, NativeLayouts.NativeBlob16Part18* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe void DeallocateListNodeAt(NativeLayouts.exu* self, NativeLayouts.NativeBlob104Part01* _Pnode) => 
        DeallocateListBuffer((NativeLayouts.eyz*)self, _Pnode);

    internal static unsafe misc.mwstring* CastToMwstringValue(NativeLayouts.ewy* self, NativeLayouts.ewx* _Val) => 
        (misc.mwstring*)_Val;

    internal static unsafe NativeLayouts.NativeBlob16Part16* CastToEykVector(NativeLayouts.exv* self) => 
        (NativeLayouts.NativeBlob16Part16*)self;

    internal static unsafe void DeallocateVectorNodeAt(NativeLayouts.exv* self, NativeLayouts.NativeBlob56Part01* _Pnode) => 
        DeallocateVectorBuffer((NativeLayouts.ezc*)self, _Pnode);

    internal static unsafe NativeLayouts.eym* CopyEymPointer(NativeLayouts.ewz* self, NativeLayouts.eym* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe void DeallocateTreeNodeAt(NativeLayouts.dyl* self, NativeLayouts.NativeBlob104Part02* _Pnode) => 
        anpw((NativeLayouts.dyu*)self, _Pnode);

    internal static unsafe NativeLayouts.eyc* CastToEycFromEys(NativeLayouts.NativeBlock49* self) => 
        (NativeLayouts.eyc*)self;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes** CastToStockSetupNodesPointer(NativeLayouts.Block24Slot10* self) => 
        (cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes**)self;

    internal static unsafe NativeLayouts.eyt* CastToEytNode(NativeLayouts.Block24Slot10* self) => 
        (NativeLayouts.eyt*)self;

    internal static unsafe void NoOpEybNode(NativeLayouts.Block24Slot10* self)
    {
    }

    /// <summary>
    /// This passes the range and this container as the allocator to aogb.
    /// </summary>
    internal static unsafe void BuildStockSetupRange(NativeLayouts.exk* self, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _First, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Last) => 
        aogb(_First, _Last, (NativeLayouts.eyc*)self);

    internal static unsafe NativeLayouts.eyf* CastToEyfFromEyu(NativeLayouts.NativeBlock50* self) => 
        (NativeLayouts.eyf*)self;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes** CastToToolSetupNodesPointer(NativeLayouts.Block24Slot11* self) => 
        (cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes**)self;

    internal static unsafe NativeLayouts.eyv* CastToEyvNode(NativeLayouts.Block24Slot11* self) => 
        (NativeLayouts.eyv*)self;

    internal static unsafe void NoOpEydNode(NativeLayouts.Block24Slot11* self)
    {
    }

    /// <summary>
    /// This passes the range and this container as the allocator to aogc.
    /// </summary>
    internal static unsafe void BuildToolSetupRange(NativeLayouts.exl* self, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _First, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Last) => 
        aogc(_First, _Last, (NativeLayouts.eyf*)self);

    internal static unsafe void NoOpExmPair(NativeLayouts.Block8Slot16* self, NativeLayouts.Block8Slot16* _Right)
    {
    }

    /// <summary>
    /// This stores the collision info address only. The vector argument is ignored.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot16* SetCollisionInfoPointerExm(NativeLayouts.Block8Slot16* self, cncsim.mwCollisionInfo* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe NativeLayouts.eyg* CastToEygFromEyw(NativeLayouts.NativeBlock69* self) => 
        (NativeLayouts.eyg*)self;

    internal static unsafe NativeLayouts.eyh* CastToEyhFromEyx(NativeLayouts.NativeBlock70* self) => 
        (NativeLayouts.eyh*)self;

    /// <summary>
    /// Only the node pointer is kept, and the list argument is unused.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob8Part18* SetNodeAndListEyy(NativeLayouts.NativeBlob8Part18* self, NativeLayouts.NativeBlob104Part01* _Pnode, NativeLayouts.NativeBlob16Part18* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// This compares stored addresses only, and is the negation of PointerEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodePointersNotEqual(NativeLayouts.ewf* self, NativeLayouts.ewf* _Right) => 
        *(long*)self != *(long*)_Right;

    internal static unsafe NativeLayouts.NativeBlob104Part01** ReadNodePointerFromList(NativeLayouts.NativeBlob16Part18* self) => 
        (NativeLayouts.NativeBlob104Part01**)*(long*)self;

    internal static unsafe NativeLayouts.eyz* CastToEyzNode(NativeLayouts.exu* self) => 
        (NativeLayouts.eyz*)self;

    /// <summary>
    /// This overwrites the first field with the result of aodb, without freeing the previous value.
    /// </summary>
    internal static unsafe void ResetListHead(NativeLayouts.exu* self) => 
        *(long*)self = (long)aodb(self);

    internal static unsafe NativeLayouts.NativeBlock103* CastToEzbNode(NativeLayouts.eza* self) => 
        (NativeLayouts.NativeBlock103*)self;

    internal static unsafe NativeLayouts.NativeBlob16Part16* CastToEykFromEzb(NativeLayouts.NativeBlock103* self) => 
        (NativeLayouts.NativeBlob16Part16*)self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupPointersNotEqual(NativeLayouts.ewg* self, NativeLayouts.ewg* _Right) => 
        *(long*)self != *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GroupPointersEqual(NativeLayouts.ewg* self, NativeLayouts.ewg* _Right) => 
        *(long*)self == *(long*)_Right;

    /// <summary>
    /// Only the node pointer is kept, and the list argument is unused.
    /// </summary>
    internal static unsafe NativeLayouts.eym* SetEymNodeAndList(NativeLayouts.eym* self, NativeLayouts.NativeBlob56Part01* _Pnode, NativeLayouts.NativeBlob16Part16* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.NativeBlob56Part01** ReadEylNodePointer(NativeLayouts.NativeBlob16Part16* self) => 
        (NativeLayouts.NativeBlob56Part01**)*(long*)self;

    internal static unsafe NativeLayouts.ezc* CastToEzcVector(NativeLayouts.exv* self) => 
        (NativeLayouts.ezc*)self;

    /// <summary>
    /// This overwrites the first field with the result of aodi. The old value is not released here.
    /// </summary>
    internal static unsafe void ResetVectorHead(NativeLayouts.exv* self) => 
        *(long*)self = (long)aodi(self);

    /// <summary>
    /// This compares the stored tree node addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreePointersNotEqual(NativeLayouts.dyf* self, NativeLayouts.dyf* _Right) => 
        *(long*)self != *(long*)_Right;

    /// <summary>
    /// This overwrites the first field with the result of aodl. The old value is not released here.
    /// </summary>
    internal static unsafe void ResetTreeHead(NativeLayouts.dyl* self) => 
        *(long*)self = (long)aodl(self);

    internal static unsafe NativeLayouts.eyt* CastToEytFromEys(NativeLayouts.NativeBlock49* self) => 
        (NativeLayouts.eyt*)self;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes** CastToStockSetupNodesPointerBfr(NativeLayouts.Block24Slot10* self) => 
        (cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes**)self;

    internal static unsafe NativeLayouts.eyt* CastToEytFromEybBfr(NativeLayouts.Block24Slot10* self) => 
        (NativeLayouts.eyt*)self;

    internal static unsafe NativeLayouts.eyv* CastToEyvFromEyu(NativeLayouts.NativeBlock50* self) => 
        (NativeLayouts.eyv*)self;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes** CastToToolSetupNodesPointerBfr(NativeLayouts.Block24Slot11* self) => 
        (cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes**)self;

    internal static unsafe NativeLayouts.eyv* CastToEyvFromEydBfr(NativeLayouts.Block24Slot11* self) => 
        (NativeLayouts.eyv*)self;

    internal static unsafe NativeLayouts.eyz* CastToEyzFromEyj(NativeLayouts.NativeBlock105* self) => 
        (NativeLayouts.eyz*)self;

    internal static unsafe NativeLayouts.ewf* ClearNodeAndReturn(NativeLayouts.ewf* self)
    {
        aodn((NativeLayouts.NativeBlob8Part18*)self);
        return self;
    }

    /// <summary>
    /// This reads the list pointer in self and returns the address 16 bytes into the object it
    /// points to, which the name treats as the head slot.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob104Part01** GetListHeadSlot(NativeLayouts.NativeBlob16Part18* self) => 
        (NativeLayouts.NativeBlob104Part01**)(*(long*)self + 16L);

    /// <summary>
    /// This is the address 8 bytes into the pointed-to object. It is kept separate from the 16-byte
    /// slot above.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob104Part01** GetListSizeSlot(NativeLayouts.NativeBlob16Part18* self) => 
        (NativeLayouts.NativeBlob104Part01**)(*(long*)self + 8L);

    internal static unsafe NativeLayouts.ezc* CastToEzcFromEzb(NativeLayouts.NativeBlock103* self) => 
        (NativeLayouts.ezc*)self;

    internal static unsafe NativeLayouts.ewg* ClearGroupNode(NativeLayouts.ewg* self)
    {
        aodu((NativeLayouts.NativeBlob8Part16*)self);
        return self;
    }

    /// <summary>
    /// Only the node pointer is kept, and the list argument is unused.
    /// </summary>
    internal static unsafe NativeLayouts.ewg* SetGroupNodeAndList(NativeLayouts.ewg* self, NativeLayouts.NativeBlob56Part01* _Pnode, NativeLayouts.NativeBlob16Part16* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// This has the same 16-byte offset layout as GetListHeadSlot, for the 56-byte node storage.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob56Part01** GetEylHeadSlot(NativeLayouts.NativeBlob16Part16* self) => 
        (NativeLayouts.NativeBlob56Part01**)(*(long*)self + 16L);

    /// <summary>
    /// This is the 8-byte offset counterpart for the 56-byte node storage.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob56Part01** GetEylSizeSlot(NativeLayouts.NativeBlob16Part16* self) => 
        (NativeLayouts.NativeBlob56Part01**)(*(long*)self + 8L);

    internal static unsafe NativeLayouts.eyt* CastToEytFromEysBfr(NativeLayouts.NativeBlock49* self) => 
        (NativeLayouts.eyt*)self;

    internal static unsafe NativeLayouts.eyv* CastToEyvFromEyuBfr(NativeLayouts.NativeBlock50* self) => 
        (NativeLayouts.eyv*)self;

    internal static unsafe NativeLayouts.NativeBlob104Part01* AllocateListNodes(NativeLayouts.eyz* self, ulong _Count)
    {
        // The product is computed only when the count is at most the largest value that times 104
        // still fits in a ulong. Above that, the byte count saturates to ulong.MaxValue instead of
        // wrapping to a small size.
        ulong bytes = 177372539170284150ul < _Count ? ulong.MaxValue : _Count * 104;
        // Requests under 4096 bytes go through @new, and larger ones through afvp. A zero count
        // returns null without allocating. For example, a count of 3 gives 312 bytes and uses
        // @new, while 40 gives 4160 bytes and uses afvp.
        return (NativeLayouts.NativeBlob104Part01*)(bytes < 4096 ? (bytes != 0 ? @new(bytes) : null) : afvp(bytes));
    }

    /// <summary>
    /// Only the node pointer is kept, and the list argument is unused.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob8Part16* SetVectorNodeAndList(NativeLayouts.NativeBlob8Part16* self, NativeLayouts.NativeBlob56Part01* _Pnode, NativeLayouts.NativeBlob16Part16* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.NativeBlob56Part01* AllocateVectorNodes(NativeLayouts.ezc* self, ulong _Count)
    {
        // This is the same saturation rule with a 56-byte element. Any count above the limit
        // yields ulong.MaxValue rather than an overflowed product.
        ulong bytes = 329406144173384850ul < _Count ? ulong.MaxValue : _Count * 56;
        // Zero bytes returns null, sizes below 4096 use @new, and the rest use afvp. For example,
        // a count of 73 gives 4088 bytes and uses @new, while 74 gives 4144 bytes and uses afvp.
        return (NativeLayouts.NativeBlob56Part01*)(bytes < 4096 ? (bytes != 0 ? @new(bytes) : null) : afvp(bytes));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AlwaysTrueToolNode(cncsim.ba.__l2.ewi* self, cncsim.mwToolNode* toolNode) => 
        true;

    internal static unsafe NativeLayouts.NativeBlob16Part18* IdentityExtPointer(NativeLayouts.NativeBlob16Part18* _Val) =>
        _Val;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* IdentityStockSetup(cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Arg) =>
        _Arg;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* IdentityStockSetupPtr(cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Ptr) =>
        _Ptr;

    internal static unsafe void AssignStockSetupNode(NativeLayouts.eyc* allocator, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Ptr, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* source) =>
        anxm(_Ptr, source);

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* IdentityToolSetup(cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Arg) =>
        _Arg;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* IdentityToolSetupPtr(cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Ptr) =>
        _Ptr;

    internal static unsafe void AssignToolSetupNode(NativeLayouts.eyf* allocator, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Ptr, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* source) =>
        anxp(_Ptr, source);

    internal static unsafe NativeLayouts.bmi* IdentityBmi(NativeLayouts.bmi* _Arg) =>
        _Arg;

    internal static unsafe void AssignBmiNode(NativeLayouts.dgh* allocator, NativeLayouts.bmi* _Ptr, NativeLayouts.bmi* source) =>
        ahxq(_Ptr, source);

    internal static unsafe NativeLayouts.CharHandle* IdentitySy(NativeLayouts.CharHandle* _Val) =>
        _Val;

    internal static unsafe int* CopyIntRangeToDest(NativeLayouts.IntStorage* self, int* _First, int* _Last, int* _Dest) =>
        aojz(_First, _Last, _Dest, (NativeLayouts.IntAllocator*)self);

    internal static unsafe NativeLayouts.ewx* IdentityEwx(NativeLayouts.ewx* _Val) =>
        _Val;

    /// <summary>
    /// A list node is freed with the same 104-byte size that AllocateListNodes uses per element, so
    /// it must only receive single nodes from that allocator.
    /// </summary>
    internal static unsafe void DeallocateListBuffer(NativeLayouts.eyz* _Al, NativeLayouts.NativeBlob104Part01* _Ptr) =>
        delete((void*)_Ptr, 104ul);

    internal static unsafe misc.mwstring* CastToMwstringFromEwx(NativeLayouts.ewx* _Val) =>
        (misc.mwstring*)_Val;

    /// <summary>
    /// The size passed to delete is 56 bytes and must match the element size used when the node was
    /// allocated.
    /// </summary>
    internal static unsafe void DeallocateVectorBuffer(NativeLayouts.ezc* _Al, NativeLayouts.NativeBlob56Part01* _Ptr) =>
        delete((void*)_Ptr, 56ul);

    internal static unsafe NativeLayouts.NativeBlob16Part16* IdentityEyk(NativeLayouts.NativeBlob16Part16* _Val) =>
        _Val;

    internal static unsafe NativeLayouts.ezv* IdentityEzv(NativeLayouts.ezv* _Val) =>
        _Val;

    /// <summary>
    /// This calls aogp with a zero flag. The allocator argument is not used.
    /// </summary>
    internal static unsafe void ReleaseEzvNode(NativeLayouts.ezc* allocator, NativeLayouts.ezv* _Ptr) =>
        aogp(_Ptr, 0u);

    internal static unsafe NativeLayouts.NativeBlob104Part01** IdentityExsPointer(NativeLayouts.NativeBlob104Part01** _Val) =>
        _Val;

    /// <summary>
    /// This copies the stored address only, not the node it refers to.
    /// </summary>
    internal static unsafe void CopyExsPointer(NativeLayouts.eyz* allocator, NativeLayouts.NativeBlob104Part01** _Ptr, NativeLayouts.NativeBlob104Part01** source) =>
        *(long*)_Ptr = *(long*)source;

    internal static unsafe NativeLayouts.NativeBlob56Part01** IdentityEylPointer(NativeLayouts.NativeBlob56Part01** _Val) =>
        _Val;

    /// <summary>
    /// This copies the stored address only, not the node it refers to.
    /// </summary>
    internal static unsafe void CopyEylPointer(NativeLayouts.ezc* allocator, NativeLayouts.NativeBlob56Part01** _Ptr, NativeLayouts.NativeBlob56Part01** source) =>
        *(long*)_Ptr = *(long*)source;

    /// <summary>
    /// This returns the byte size for a count of 56-byte elements, saturating to ulong.MaxValue
    /// past the overflow limit.
    /// </summary>
    internal static ulong ComputeListByteCount(ulong _Count)
    {
        // The product may wrap when the count is too large. It is computed first and then replaced
        // by the saturated value on the next line.
        ulong bytes = _Count * 56;
        // The comparison uses the 56-byte limit, so the wrapped product is never returned.
        bytes = 329406144173384850ul < _Count ? ulong.MaxValue : bytes;
        return bytes;
    }

    internal static unsafe NativeLayouts.NativeBlob16Part18* CastToExtFromExu(NativeLayouts.exu* self) => 
        (NativeLayouts.NativeBlob16Part18*)self;

    /// <summary>
    /// The ordering comes from the sign of ahyg. Only a negative result counts as less, so equal
    /// keys compare as not less in either direction.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringLessThan(NativeLayouts.ewy* self, misc.mwstring* _Left, misc.mwstring* _Right) => 
        ahyg((NativeLayouts.NativeStringKey*)_Left, (NativeLayouts.NativeStringKey*)_Right) < 0;

    /// <summary>
    /// The copy is done by aokj with this container as the allocator.
    /// </summary>
    internal static unsafe void CopyStockSetupRange(NativeLayouts.exk* self, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _First, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Last, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Dest) => 
        aokj(_First, _Last, _Dest, (NativeLayouts.eyc*)self);

    /// <summary>
    /// This is the same aokj copy, but the destination end returned by aokj is passed back to the
    /// caller.
    /// </summary>
    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* CopyStockSetupRangeReturn(NativeLayouts.exk* self, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _First, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Last, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Dest) => 
        aokj(_First, _Last, _Dest, (NativeLayouts.eyc*)self);

    /// <summary>
    /// This must stay equal to the limit used in AllocateStockSetupNodes, or callers could request
    /// counts whose byte size saturates.
    /// </summary>
    internal static unsafe ulong GetStockSetupMaxCount(NativeLayouts.exk* self) => 
        192153584101141162ul;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* AllocateStockSetupNodes(NativeLayouts.eyc* self, ulong _Count)
    {
        // Elements are 96 bytes here. The limit is the same constant that GetStockSetupMaxCount
        // reports, so a count above it saturates to ulong.MaxValue instead of wrapping.
        ulong bytes = 192153584101141162ul < _Count ? ulong.MaxValue : _Count * 96;
        // The same split applies. Zero returns null, under 4096 bytes uses @new, and otherwise
        // afvp is used. For example, a count of 42 gives 4032 bytes and uses @new, while 43 gives
        // 4128 bytes and uses afvp.
        return (cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes*)(bytes < 4096 ? (bytes != 0 ? @new(bytes) : null) : afvp(bytes));
    }

    internal static unsafe NativeLayouts.eyc* IdentityEyc(NativeLayouts.eyc* self) => 
        self;

    /// <summary>
    /// The copy is done by aokl with this container as the allocator.
    /// </summary>
    internal static unsafe void CopyToolSetupRange(NativeLayouts.exl* self, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _First, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Last, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Dest) => 
        aokl(_First, _Last, _Dest, (NativeLayouts.eyf*)self);

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* CopyToolSetupRangeReturn(NativeLayouts.exl* self, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _First, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Last, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Dest) => 
        aokl(_First, _Last, _Dest, (NativeLayouts.eyf*)self);

    /// <summary>
    /// This must stay equal to the limit in AllocateToolSetupNodes and ComputeToolSetupByteCount.
    /// </summary>
    internal static unsafe ulong GetToolSetupMaxCount(NativeLayouts.exl* self) => 
        209622091746699450ul;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* AllocateToolSetupNodes(NativeLayouts.eyf* self, ulong _Count)
    {
        // Elements are 88 bytes here, bounded by the same constant GetToolSetupMaxCount reports.
        // An oversize count saturates to ulong.MaxValue.
        ulong bytes = 209622091746699450ul < _Count ? ulong.MaxValue : _Count * 88;
        // A count of 46 gives 4048 bytes and is served by @new, while 47 gives 4136 bytes and goes
        // to afvp. A count of zero yields null.
        return (cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes*)(bytes < 4096 ? (bytes != 0 ? @new(bytes) : null) : afvp(bytes));
    }

    internal static unsafe NativeLayouts.eyf* IdentityEyf(NativeLayouts.eyf* self) => 
        self;

    /// <summary>
    /// This frees the 32-byte node referenced by the first field, leaving the field unchanged.
    /// </summary>
    internal static unsafe void ClearFacNode(NativeLayouts.fac* self) =>
        DeallocateFahNode((NativeLayouts.fah*)self, (NativeLayouts.fae*)*(long*)self);

    internal static unsafe NativeLayouts.bnl* IdentityBnl(NativeLayouts.bnl* self, NativeLayouts.bnl* _Al) => 
        self;

    internal static unsafe NativeLayouts.NativeBlock105* CastToEyjFromEyi(NativeLayouts.eyi* self) => 
        (NativeLayouts.NativeBlock105*)self;

    internal static unsafe NativeLayouts.NativeBlob16Part18* CastToExtFromEyjBfr(NativeLayouts.NativeBlock105* self) => 
        (NativeLayouts.NativeBlob16Part18*)self;

    internal static unsafe NativeLayouts.dfy* CastToDfyFromExu(NativeLayouts.exu* self) => 
        (NativeLayouts.dfy*)self;

    /// <summary>
    /// This repeats the stock setup limit for callers holding the allocator rather than the
    /// container.
    /// </summary>
    internal static unsafe ulong GetStockSetupMaxCountEyc(NativeLayouts.eyc* allocator) => 
        192153584101141162ul;

    internal static unsafe NativeLayouts.eyc* CastToEycFromEyb(NativeLayouts.Block24Slot10* self) => 
        (NativeLayouts.eyc*)self;

    /// <summary>
    /// The tag is ignored, and this behaves like CopyStockSetupRange.
    /// </summary>
    internal static unsafe void CopyStockSetupRangeWithTag(NativeLayouts.exk* self, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _First, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Last, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Dest, NativeLayouts.gh tag) => 
        aokj(_First, _Last, _Dest, (NativeLayouts.eyc*)self);

    /// <summary>
    /// This repeats the tool setup limit for callers holding the allocator rather than the
    /// container.
    /// </summary>
    internal static unsafe ulong GetToolSetupMaxCountEyf(NativeLayouts.eyf* allocator) => 
        209622091746699450ul;

    internal static unsafe NativeLayouts.eyf* CastToEyfFromEyd(NativeLayouts.Block24Slot11* self) => 
        (NativeLayouts.eyf*)self;

    /// <summary>
    /// The tag is ignored, and this behaves like CopyToolSetupRange.
    /// </summary>
    internal static unsafe void CopyToolSetupRangeWithTag(NativeLayouts.exl* self, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _First, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Last, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Dest, NativeLayouts.gh tag) => 
        aokl(_First, _Last, _Dest, (NativeLayouts.eyf*)self);

    internal static unsafe NativeLayouts.dbw* IdentityDbw(NativeLayouts.dbw* self, NativeLayouts.dbw* _Al) => 
        self;

    internal static unsafe NativeLayouts.NativeBlob16Part03* CastToFadNode(NativeLayouts.fac* self) => 
        (NativeLayouts.NativeBlob16Part03*)self;

    internal static unsafe void SetFacNodeAndDealloc(NativeLayouts.fac* self, NativeLayouts.fae* _Pnode) =>
        DeallocateFahNode((NativeLayouts.fah*)self, _Pnode);

    internal static unsafe NativeLayouts.ewk* CopyFabPointer(NativeLayouts.fab* self, NativeLayouts.ewk* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe NativeLayouts.dfy* CastToDfyFromEyiBfr(NativeLayouts.eyi* self) => 
        (NativeLayouts.dfy*)self;

    internal static unsafe NativeLayouts.eyc* CastToEycFromEys2(NativeLayouts.NativeBlock49* self) => 
        (NativeLayouts.eyc*)self;

    internal static unsafe NativeLayouts.eyf* CastToEyfFromEyuBfr(NativeLayouts.NativeBlock50* self) => 
        (NativeLayouts.eyf*)self;

    internal static unsafe NativeLayouts.NativeBlock90* CastToFagNode(NativeLayouts.faf* self) => 
        (NativeLayouts.NativeBlock90*)self;

    internal static unsafe NativeLayouts.NativeBlob16Part03* CastToFadFromFag(NativeLayouts.NativeBlock90* self) => 
        (NativeLayouts.NativeBlob16Part03*)self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FacPointersNotEqual(NativeLayouts.ewk* self, NativeLayouts.ewk* _Right) => 
        *(long*)self != *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FacPointersEqual(NativeLayouts.ewk* self, NativeLayouts.ewk* _Right) => 
        *(long*)self == *(long*)_Right;

    /// <summary>
    /// Only the node pointer is kept, and the list argument is unused.
    /// </summary>
    internal static unsafe NativeLayouts.ewk* SetFacNodeAndList(NativeLayouts.ewk* self, NativeLayouts.fae* _Pnode, NativeLayouts.NativeBlob16Part03* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.fae** ReadFaePointer(NativeLayouts.NativeBlob16Part03* self) => 
        (NativeLayouts.fae**)*(long*)self;

    internal static unsafe NativeLayouts.fah* CastToFahNode(NativeLayouts.fac* self) => 
        (NativeLayouts.fah*)self;

    internal static unsafe NativeLayouts.fah* CastToFahFromFag(NativeLayouts.NativeBlock90* self) => 
        (NativeLayouts.fah*)self;

    /// <summary>
    /// Only the node pointer is kept, and the list argument is unused.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob8Part03* SetFaiNodeAndList(NativeLayouts.NativeBlob8Part03* self, NativeLayouts.fae* _Pnode, NativeLayouts.NativeBlob16Part03* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe NativeLayouts.ewk* ClearEwkNode(NativeLayouts.ewk* self)
    {
        aoje((NativeLayouts.NativeBlob8Part03*)self);
        return self;
    }

    /// <summary>
    /// This uses the 16-byte offset into the object referenced by self, for the fae storage.
    /// </summary>
    internal static unsafe NativeLayouts.fae** GetFaeHeadSlot(NativeLayouts.NativeBlob16Part03* self) => 
        (NativeLayouts.fae**)(*(long*)self + 16L);

    /// <summary>
    /// This uses the 8-byte offset into the object referenced by self, for the fae storage.
    /// </summary>
    internal static unsafe NativeLayouts.fae** GetFaeSizeSlot(NativeLayouts.NativeBlob16Part03* self) => 
        (NativeLayouts.fae**)(*(long*)self + 8L);

    internal static unsafe bool* IdentityBoolPointer(bool* _Arg) =>
        _Arg;

    internal static unsafe NativeLayouts.ewv* IdentityEwv(NativeLayouts.ewv* _Arg) =>
        _Arg;

    /// <summary>
    /// atot must hold before atoo is called. The &amp;&amp; operator skips atoo when atot returns
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNodeOfInterest(cncsim.faj* self, cncsim.mwMachineItemNode* node) => 
        atot(node) && anwi(atoo(node));

    internal static unsafe NativeLayouts.IntAllocator* IdentityTy(NativeLayouts.IntAllocator* _Arg) =>
        _Arg;

    internal static unsafe void NoOpEyzExsPointer(NativeLayouts.eyz* allocator, NativeLayouts.NativeBlob104Part01** _Ptr)
    {
    }

    internal static unsafe void NoOpEzcEylPointer(NativeLayouts.ezc* allocator, NativeLayouts.NativeBlob56Part01** _Ptr)
    {
    }

    internal static unsafe NativeLayouts.NativeBlob104Part01** IdentityExsPointerArg(NativeLayouts.NativeBlob104Part01** _Arg) =>
        _Arg;

    internal static unsafe NativeLayouts.NativeBlob56Part01** IdentityEylPointerArg(NativeLayouts.NativeBlob56Part01** _Arg) =>
        _Arg;

    /// <summary>
    /// This is the element count between two stock setup pointers, taken from the 96-byte stride.
    /// Both pointers must lie in the same buffer, with _Last not before _First. For example, a
    /// 288-byte gap gives 3.
    /// </summary>
    internal static unsafe long CountStockSetupRange(cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes** _First, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes** _Last) => 
        (*(long*)_Last - *(long*)_First) / 96L;

    /// <summary>
    /// This is the element count between two tool setup pointers, using the 88-byte stride. For
    /// example, a 264-byte gap gives 3.
    /// </summary>
    internal static unsafe long CountToolSetupRange(cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes** _First, cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes** _Last) => 
        (*(long*)_Last - *(long*)_First) / 88L;

    /// <summary>
    /// This returns the byte size for a count of 88-byte tool setup elements, using the same limit
    /// as AllocateToolSetupNodes.
    /// </summary>
    internal static ulong ComputeToolSetupByteCount(ulong _Count)
    {
        // This may wrap for oversize counts. The next line discards the wrapped value in that
        // case.
        ulong bytes = _Count * 88;
        bytes = 209622091746699450ul < _Count ? ulong.MaxValue : bytes;
        return bytes;
    }

    internal static unsafe cncsim.mwToolNode* CopyToolNodeRange(NativeLayouts.dbh* self, cncsim.mwToolNode* _First, cncsim.mwToolNode* _Last, cncsim.mwToolNode* _Dest) => 
        aolu(_First, _Last, _Dest, (NativeLayouts.dbw*)self);

    internal static unsafe NativeLayouts.bmu* CopyBmuRange(NativeLayouts.bmi* self, NativeLayouts.bmu* _First, NativeLayouts.bmu* _Last, NativeLayouts.bmu* _Dest) => 
        aolv(_First, _Last, _Dest, (NativeLayouts.bnl*)self);

    /// <summary>
    /// The size passed here is 32 bytes, and the pointer must have been allocated with that size.
    /// </summary>
    internal static unsafe void DeallocateFahNode(NativeLayouts.fah* _Al, NativeLayouts.fae* _Ptr) =>
        delete((void*)_Ptr, 32ul);

    internal static unsafe NativeLayouts.NativeBlob16Part03* IdentityFad(NativeLayouts.NativeBlob16Part03* _Val) =>
        _Val;

    internal static unsafe int* IdentityIntPointer(int* _Val) =>
        _Val;

    internal static unsafe void NoOpFahInt(NativeLayouts.fah* allocator, int* _Ptr)
    {
    }

    internal static unsafe NativeLayouts.eyz* IdentityEyz(NativeLayouts.eyz* self) => 
        self;

    internal static unsafe NativeLayouts.ezc* IdentityEzc(NativeLayouts.ezc* self) => 
        self;

    internal static unsafe NativeLayouts.dyu* IdentityDyu(NativeLayouts.dyu* self) => 
        self;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* IdentityStockSetupPtrOnly(cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Ptr) => 
        _Ptr;

    /// <summary>
    /// The offset is ignored, and the source pointer is returned unchanged.
    /// </summary>
    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* IdentityStockSetupWithOffset(cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _Src, long offset) => 
        _Src;

    /// <summary>
    /// This overwrites the iterator's stored address with the new element pointer.
    /// </summary>
    internal static unsafe void AssignStockSetupIterator(cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes** _It, cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* _UIt) => 
        *(long*)_It = (long)_UIt;

    internal static unsafe cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* IdentityToolSetupPtrOnly(cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* _Ptr) => 
        _Ptr;
}
