/*
 * Unsafe helpers that treat native container and iterator layouts as raw memory: each iterator is
 * one pointer-sized word that is compared, advanced by a fixed stride and dereferenced, and each
 * container or vector keeps its data pointer in its first word. The allocation helpers turn an
 * element count into a byte count, handle overflowing counts, and send large, small and empty
 * requests down separate paths. The destroy-and-free helpers run a destructor and then free 16
 * bytes only when flag bit 0 is set. The rest recover managed objects from GCHandles held in
 * native roots, filter machine-item nodes by type, or reinterpret one layout pointer as another.
 * The usual loop builds an iterator from a container's first word, compares it against an end
 * iterator, reads its node and advances it.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// Delegates all teardown of the handle list to TidyHandleList; the list pointer must not be
	/// used as a live list afterwards.
	/// </summary>
	internal static unsafe void DestroyContainer(HandleList* list)
	{
		TidyHandleList(list);
	}

	/// <summary>
	/// Iterators of this layout hold one raw node pointer in their first 8 bytes, so two iterators
	/// are unequal exactly when those pointers differ. The U1 marshalling returns the result as a
	/// one-byte bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorNotEqual(Block8Slot20* iterator, Block8Slot20* other)
	{
		return *(long*)iterator != *(long*)other;
	}

	/// <summary>
	/// Moves the stored pointer forward by 80 bytes, one node pair, and returns the same iterator
	/// so calls can be chained. No bound is checked: stepping past the end iterator walks into
	/// whatever memory follows.
	/// </summary>
	internal static unsafe Block8Slot20* AdvanceIterator(Block8Slot20* iterator)
	{
		*(long*)iterator = *(long*)iterator + 80L;
		return iterator;
	}

	/// <summary>
	/// Reads the iterator's stored pointer back as the current node pair; valid only while the
	/// iterator lies before the end iterator.
	/// </summary>
	internal static unsafe cncsim.mwNodePair* GetIteratorNode(Block8Slot20* iterator)
	{
		return *(cncsim.mwNodePair**)iterator;
	}

	/// <summary>
	/// Recovers the managed operation list whose GCHandle the native root keeps in its first 8
	/// bytes. A zero stored value makes GCHandle.FromIntPtr throw, and a target of another type
	/// makes the cast throw InvalidCastException. The handle is only read here, so the root still
	/// owns it and must free it.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe MeldeRix.IOperationList<MeldeRix.IOperation<MeldeRix.IMove>, MeldeRix.IMove> ResolveOperationList(msclr.OperationListRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)root));
		return (MeldeRix.IOperationList<MeldeRix.IOperation<MeldeRix.IMove>, MeldeRix.IMove>)handle.Target;
	}

	/// <summary>
	/// Same lookup as ResolveOperationList: the root's first word is turned back into a GCHandle
	/// and its target is cast to the operation-list interface.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe MeldeRix.IOperationList<MeldeRix.IOperation<MeldeRix.IMove>, MeldeRix.IMove> ResolveOperationListHandle(msclr.OperationListRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)root));
		return (MeldeRix.IOperationList<MeldeRix.IOperation<MeldeRix.IMove>, MeldeRix.IMove>)handle.Target;
	}

	/// <summary>
	/// Returns the simulation stream parameter adapter whose GCHandle sits in the root's first
	/// word. A null target is returned as null, because casting null to an interface succeeds.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe MeldeRix.ISimStreamParameterAdapter ResolveSimStreamAdapter(msclr.ParameterAdapterRoot* root)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)root));
		return (MeldeRix.ISimStreamParameterAdapter)handle.Target;
	}

	/// <summary>
	/// The container keeps its begin pointer in its first word, and this returns that word as the
	/// first node pair.
	/// </summary>
	internal static unsafe cncsim.mwNodePair* GetContainerHead(NodePairContainer* container)
	{
		return *(cncsim.mwNodePair**)container;
	}

	/// <summary>
	/// Returns the same first word as GetContainerHead; callers that reach the container through
	/// either name get the same pointer.
	/// </summary>
	internal static unsafe cncsim.mwNodePair* GetContainerRoot(NodePairContainer* container)
	{
		return *(cncsim.mwNodePair**)container;
	}

	/// <summary>
	/// Starts an iterator at the container's begin pointer by copying its first word, then returns
	/// the iterator for use in the usual compare, read and advance loop.
	/// </summary>
	internal static unsafe Block8Slot51* CopyContainerIterator(NodePairContainer* container, Block8Slot51* iterator)
	{
		*(long*)iterator = *(long*)container;
		return iterator;
	}

	/// <summary>
	/// Hands the whole node-pair container to TidyNodePairContainer for teardown.
	/// </summary>
	internal static unsafe void ClearContainer(NodePairContainer* container)
	{
		TidyNodePairContainer(container);
	}

	/// <summary>
	/// Releases the stock iterable's storage through TidyStockIterable.
	/// </summary>
	internal static unsafe void FreeNodeStorage(StockIterable* storage)
	{
		TidyStockIterable(storage);
	}

	/// <summary>
	/// Indexes the element array whose data pointer is the first word of items, 8 bytes per
	/// element. For example, position 3 with data at 0x1000 gives 0x1018. The position is not
	/// checked against any size.
	/// </summary>
	internal static unsafe MachineGeometryNodeRef* ElementAt(ItemNode* items, ulong position)
	{
		return (MachineGeometryNodeRef*)(*(byte**)items + position * 8ul);
	}

	/// <summary>
	/// Forwards to EmplaceElement to place the value into the item vector.
	/// </summary>
	internal static unsafe void AssignElement(ItemNode* items, MachineGeometryNodeRef* value)
	{
		EmplaceElement(items, value);
	}

	/// <summary>
	/// Teardown of the element vector is delegated to TidyElements.
	/// </summary>
	internal static unsafe void ReleaseElementStorage(ItemNode* items)
	{
		TidyElements(items);
	}

	/// <summary>
	/// Forwards to EmplaceRecord to add the record reference to the vector.
	/// </summary>
	internal static unsafe void AssignRecord(RecordVector* records, RecordRef* value)
	{
		EmplaceRecord(records, value);
	}

	/// <summary>
	/// Teardown of the record vector is delegated to TidyRecords.
	/// </summary>
	internal static unsafe void ResetRecordHandle(RecordVector* records)
	{
		TidyRecords(records);
	}

	/// <summary>
	/// Record iterators also hold one raw pointer, so inequality means that the two stored pointers
	/// differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDifferentRecordIterator(Block8Slot19* iterator, Block8Slot19* other)
	{
		return *(long*)iterator != *(long*)other;
	}

	/// <summary>
	/// Advances by 32 bytes, the same stride RecordAt uses, and returns the iterator for chaining.
	/// Nothing stops it from moving past the end.
	/// </summary>
	internal static unsafe Block8Slot19* AdvanceRecordIterator(Block8Slot19* iterator)
	{
		*(long*)iterator = *(long*)iterator + 32L;
		return iterator;
	}

	/// <summary>
	/// Reads the current machine-item node straight from the iterator's stored pointer.
	/// </summary>
	internal static unsafe cncsim.mwMachineItemNode* GetRecordNode(Block8Slot19* iterator)
	{
		return *(cncsim.mwMachineItemNode**)iterator;
	}

	/// <summary>
	/// Builds a record iterator at the start of the container by copying the container's first
	/// word, its data pointer.
	/// </summary>
	internal static unsafe Block8Slot19* CopyRecordIteratorFrom(MachineItemContainer* container, Block8Slot19* iterator)
	{
		*(long*)iterator = *(long*)container;
		return iterator;
	}

	/// <summary>
	/// Same copy as CopyRecordIteratorFrom, but into the other iterator layout that walks the same
	/// machine-item container.
	/// </summary>
	internal static unsafe Block8Slot50* CopyNodeIteratorFrom(MachineItemContainer* container, Block8Slot50* iterator)
	{
		*(long*)iterator = *(long*)container;
		return iterator;
	}

	/// <summary>
	/// Teardown of the machine-item container is delegated to TidyMachineItems.
	/// </summary>
	internal static unsafe void ClearRecordList(MachineItemContainer* container)
	{
		TidyMachineItems(container);
	}

	/// <summary>
	/// Destroys the item in place and then frees its 16 bytes only when flag bit 0 is set, so
	/// objects not owned by the heap are destroyed without being freed.
	/// </summary>
	internal static unsafe void* DestroyAndFreeBll(misc.NativeMachineItem* item, uint flags)
	{
		DestroyNativeMachineItem(item);
		if ((flags & 1u) != 0u)
		{
			delete((void*)item, 16ul);
		}
		// The original pointer is returned even after it has been freed, so callers that pass bit
		// 0 must not dereference the result.
		return (void*)item;
	}

	/// <summary>
	/// Same destroy-then-optionally-free pattern for a tree view: bit 0 of flags decides whether
	/// the 16-byte block is released after DestroyNativeMachineTreeView runs.
	/// </summary>
	internal static unsafe void* DestroyAndFreeBlm(misc.NativeMachineTreeView* view, uint flags)
	{
		DestroyNativeMachineTreeView(view);
		if ((flags & 1u) != 0u)
		{
			delete((void*)view, 16ul);
		}
		return (void*)view;
	}

	/// <summary>
	/// Runs DestroyNativeHandleArray and then frees 16 bytes only if flag bit 0 is set; the
	/// returned pointer is stale in that case.
	/// </summary>
	internal static unsafe void* DestroyAndFreeBlk(misc.NativeHandleArray* array, uint flags)
	{
		DestroyNativeHandleArray(array);
		if ((flags & 1u) != 0u)
		{
			delete((void*)array, 16ul);
		}
		return (void*)array;
	}

	/// <summary>
	/// Destroy-and-optionally-free for a generic native object, again keyed on flag bit 0 with a
	/// 16-byte sized delete.
	/// </summary>
	internal static unsafe void* DestroyAndFreeAlr(misc.NativeObject* nativeObject, uint flags)
	{
		DestroyNativeObject(nativeObject);
		if ((flags & 1u) != 0u)
		{
			delete((void*)nativeObject, 16ul);
		}
		return (void*)nativeObject;
	}

	/// <summary>
	/// Destroy-and-optionally-free for an index array, keyed on flag bit 0 with a 16-byte sized
	/// delete.
	/// </summary>
	internal static unsafe void* DestroyAndFreeBlj(misc.NativeIndexArray* array, uint flags)
	{
		DestroyNativeIndexArray(array);
		if ((flags & 1u) != 0u)
		{
			delete((void*)array, 16ul);
		}
		return (void*)array;
	}

	/// <summary>
	/// Destroy-and-optionally-free for a NativeBlock2, keyed on flag bit 0 with a 16-byte sized
	/// delete.
	/// </summary>
	internal static unsafe void* DestroyAndFreeAlq(misc.NativeBlock2* block, uint flags)
	{
		DestroyNativeBlock2(block);
		if ((flags & 1u) != 0u)
		{
			delete((void*)block, 16ul);
		}
		return (void*)block;
	}

	/// <summary>
	/// The vector layout begins with its data pointer, so casting the vector's address gives a
	/// pointer to that stored data pointer, not the data itself.
	/// </summary>
	internal static unsafe cncsim.mwStockNode** GetStockNodeHandles(Block24Slot21* vector)
	{
		return (cncsim.mwStockNode**)vector;
	}

	internal static unsafe cncsim.mwMachineGeometryNode** GetGeometryNodeHandles(Block24Slot15* vector)
	{
		return (cncsim.mwMachineGeometryNode**)vector;
	}

	internal static unsafe MachineGeometryNodeRef** GetElementHandles(Block24Slot42* vector)
	{
		return (MachineGeometryNodeRef**)vector;
	}

	internal static unsafe MachineGeometryNodeRef** GetElementHandlesAlt(Block24Slot42* vector)
	{
		return (MachineGeometryNodeRef**)vector;
	}

	/// <summary>
	/// Reinterprets the element vector's address as its allocator; no memory is read and no state
	/// changes.
	/// </summary>
	internal static unsafe ElementAllocator* AsBnlPointer(Block24Slot42* vector)
	{
		return (ElementAllocator*)vector;
	}

	internal static unsafe void ResetBnkState(Block24Slot42* vector)
	{
	}

	/// <summary>
	/// The cursor stores a node pointer, and the payload starts 28 bytes into that node. A node at
	/// 0x2000 gives a payload at 0x201C.
	/// </summary>
	internal static unsafe NodePayload* GetBnnAt28(NodeCursor* cursor)
	{
		return (NodePayload*)(*(byte**)cursor + 28);
	}

	/// <summary>
	/// Frees the 48-byte node whose address is the list's first word. That word is not cleared, so
	/// it dangles until ResetBnoHead or another write replaces it.
	/// </summary>
	internal static unsafe void DeallocateBnoNode(NodeList* list)
	{
		DeallocateNode((NodeAllocator*)list, *(NativeBlob48Part01**)list);
	}

	internal static unsafe RecordAllocator* AsBnqPointer(Block24Slot41* vector)
	{
		return (RecordAllocator*)vector;
	}

	internal static unsafe misc.TreeNode** GetAyhHandles(Block24Slot28* vector)
	{
		return (misc.TreeNode**)vector;
	}

	/// <summary>
	/// True when both iterators store the same node pointer; this is the complement of
	/// IteratorNotEqual.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(Block8Slot20* iterator, Block8Slot20* other)
	{
		return *(long*)iterator == *(long*)other;
	}

	/// <summary>
	/// The iterator keeps only the raw node pointer and ignores owner, so it is not tied to the
	/// container and becomes invalid if that container's storage moves or is freed.
	/// </summary>
	internal static unsafe Block8Slot51* ConstructFromNodePair(Block8Slot51* iterator, cncsim.mwNodePair* node, _Container_base0* owner)
	{
		*(cncsim.mwNodePair**)iterator = node;
		return iterator;
	}

	internal static unsafe cncsim.mwNodePair** GetNodePairHandles(Block24Slot17* vector)
	{
		return (cncsim.mwNodePair**)vector;
	}

	internal static unsafe cncsim.mwNodePair** GetNodePairHandlesAlt(Block24Slot17* vector)
	{
		return (cncsim.mwNodePair**)vector;
	}

	internal static unsafe NodePairStorage* AsBnuPointer(Block24Slot17* vector)
	{
		return (NodePairStorage*)vector;
	}

	internal static unsafe NodePairAllocator* AsBnvPointer(Block24Slot17* vector)
	{
		return (NodePairAllocator*)vector;
	}

	internal static unsafe void ReserveElements(ItemNode* items, MachineGeometryNodeRef* first, MachineGeometryNodeRef* last)
	{
	}

	internal static unsafe void ValidateElementRange(ItemNode* items, MachineGeometryNodeRef* first, MachineGeometryNodeRef* last)
	{
	}

	/// <summary>
	/// The largest count whose byte size, count × 8, still fits in a ulong: 2305843009213693951 × 8
	/// = 18446744073709551608, and one more element would overflow. AllocateElements uses the same
	/// bound.
	/// </summary>
	internal static unsafe ulong MaxElementCount(ItemNode* items)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe void ReserveRecords(RecordVector* records, RecordRef* first, RecordRef* last)
	{
	}

	/// <summary>
	/// Bound for 16-byte records: 1152921504606846975 × 16 = 18446744073709551600 fits in a ulong,
	/// and one more element overflows. AllocateRecords uses the same bound.
	/// </summary>
	internal static unsafe ulong MaxRecordCount(RecordVector* records)
	{
		return 1152921504606846975ul;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RecordIteratorsEqual(Block8Slot19* iterator, Block8Slot19* other)
	{
		return *(long*)iterator == *(long*)other;
	}

	internal static unsafe Block8Slot19* ConstructRecordIterator(Block8Slot19* iterator, cncsim.mwMachineItemNode* node, _Container_base0* owner)
	{
		*(cncsim.mwMachineItemNode**)iterator = node;
		return iterator;
	}

	internal static unsafe Block8Slot50* ConstructNodeIterator(Block8Slot50* iterator, cncsim.mwMachineItemNode* node, _Container_base0* owner)
	{
		*(cncsim.mwMachineItemNode**)iterator = node;
		return iterator;
	}

	internal static unsafe cncsim.mwMachineItemNode** GetMachineItemHandles(Block24Slot16* vector)
	{
		return (cncsim.mwMachineItemNode**)vector;
	}

	internal static unsafe cncsim.mwMachineItemNode** GetMachineItemHandlesAlt(Block24Slot16* vector)
	{
		return (cncsim.mwMachineItemNode**)vector;
	}

	internal static unsafe MachineItemVectorStorage* AsTdPointer(Block24Slot16* vector)
	{
		return (MachineItemVectorStorage*)vector;
	}

	internal static unsafe MachineItemVectorStorage* AsTdPointerAlt(Block24Slot16* vector)
	{
		return (MachineItemVectorStorage*)vector;
	}

	internal static unsafe NodeHeader* AsQkPointer(Block24Slot16* vector)
	{
		return (NodeHeader*)vector;
	}

	internal static unsafe void InitAllocator(ByteAllocator* allocator, CharAllocator* source)
	{
	}

	internal static unsafe NodePayload* PassThroughBnn(NodePayload* value)
	{
		return value;
	}

	internal static unsafe cncsim.mwStockNode** GetStockNodeHandlesAlt(Block24Slot21* vector)
	{
		return (cncsim.mwStockNode**)vector;
	}

	internal static unsafe StockNodeStorage* AsBnxPointer(Block24Slot21* vector)
	{
		return (StockNodeStorage*)vector;
	}

	internal static unsafe StockNodeAllocator* AsBnyPointer(Block24Slot21* vector)
	{
		return (StockNodeAllocator*)vector;
	}

	internal static unsafe void ResetStockState(Block24Slot21* vector)
	{
	}

	internal static unsafe GeometryNodeStorage* AsBnzPointer(Block24Slot15* vector)
	{
		return (GeometryNodeStorage*)vector;
	}

	internal static unsafe GeometryNodeAllocator* AsBoaPointer(Block24Slot15* vector)
	{
		return (GeometryNodeAllocator*)vector;
	}

	internal static unsafe void ResetGeometryState(Block24Slot15* vector)
	{
	}

	internal static unsafe ElementAllocator* AsBnlFromBob(NativeBlock115* block)
	{
		return (ElementAllocator*)block;
	}

	/// <summary>
	/// Returns the same overflow bound as MaxElementCount, because this allocator hands out the
	/// same 8-byte elements.
	/// </summary>
	internal static unsafe ulong MaxBnlCount(ElementAllocator* allocator)
	{
		return 2305843009213693951ul;
	}

	internal static unsafe ElementStorage* AsBodPointer(Block24Slot42* vector)
	{
		return (ElementStorage*)vector;
	}

	internal static unsafe ElementStorage* AsBodPointerAlt(Block24Slot42* vector)
	{
		return (ElementStorage*)vector;
	}

	internal static unsafe ElementAllocator* AsBnlPointerAlt(Block24Slot42* vector)
	{
		return (ElementAllocator*)vector;
	}

	internal static unsafe void SwapBnkState(Block24Slot42* vector, Block24Slot42* other)
	{
	}

	internal static unsafe NodePayload* GetBnnAt28Alt(NodeCursor* cursor)
	{
		return (NodePayload*)(*(byte**)cursor + 28);
	}

	internal static unsafe NativeBlob16Part15* AsBoePointer(NodeList* list)
	{
		return (NativeBlob16Part15*)list;
	}

	internal static unsafe void DeallocateBofNode(NodeList* list, NativeBlob48Part01* node)
	{
		DeallocateNode((NodeAllocator*)list, node);
	}

	/// <summary>
	/// Copies the source's first word, a node pointer, into the cursor, so both now refer to the
	/// same node.
	/// </summary>
	internal static unsafe NodeCursor* CopyBmwToBnm(NodeIteratorSource* source, NodeCursor* cursor)
	{
		*(long*)cursor = *(long*)source;
		return cursor;
	}

	internal static unsafe RecordAllocator* AsBnqFromBog(NativeBlock114* block)
	{
		return (RecordAllocator*)block;
	}

	/// <summary>
	/// Same 16-byte overflow bound as MaxRecordCount, reached through the record allocator.
	/// </summary>
	internal static unsafe ulong MaxBnqCount(RecordAllocator* allocator)
	{
		return 1152921504606846975ul;
	}

	internal static unsafe RecordRef** GetBnfHandles(Block24Slot41* vector)
	{
		return (RecordRef**)vector;
	}

	internal static unsafe RecordRef** GetBnfHandlesAlt(Block24Slot41* vector)
	{
		return (RecordRef**)vector;
	}

	internal static unsafe RecordStorage* AsBoiPointer(Block24Slot41* vector)
	{
		return (RecordStorage*)vector;
	}

	internal static unsafe RecordAllocator* AsBnqFromBnp(Block24Slot41* vector)
	{
		return (RecordAllocator*)vector;
	}

	internal static unsafe void ResetBnpState(Block24Slot41* vector)
	{
	}

	internal static unsafe NodePairListEnd* AsBojPointer(Block24Slot28* vector)
	{
		return (NodePairListEnd*)vector;
	}

	internal static unsafe HandleSlot** GetBokHandles(Block24Slot39* vector)
	{
		return (HandleSlot**)vector;
	}

	internal static unsafe HandleSlotAllocator* AsBolPointer(Block24Slot39* vector)
	{
		return (HandleSlotAllocator*)vector;
	}

	internal static unsafe void ResetBnsState(Block24Slot39* vector)
	{
	}

	internal static unsafe NodePairStorage* AsBnuFromBom(NativeBlock56* block)
	{
		return (NodePairStorage*)block;
	}

	internal static unsafe NodePairAllocator* AsBnvFromBom(NativeBlock56* block)
	{
		return (NodePairAllocator*)block;
	}

	internal static unsafe void NoOpIteratorAssign(Block8Slot20* iterator, Block8Slot20* other)
	{
	}

	internal static unsafe Block8Slot20* ConstructIteratorFromNode(Block8Slot20* iterator, cncsim.mwNodePair* node, _Container_base0* owner)
	{
		*(cncsim.mwNodePair**)iterator = node;
		return iterator;
	}

	internal static unsafe NodePairStorage* AsBnuFromBnt(Block24Slot17* vector)
	{
		return (NodePairStorage*)vector;
	}

	internal static unsafe void NoOpBntAssign(Block24Slot17* vector, Block24Slot17* other)
	{
	}

	internal static unsafe void ResetBntState(Block24Slot17* vector)
	{
	}

	internal static unsafe void DestroyNodeRange(NodePairContainer* container, cncsim.mwNodePair* first, cncsim.mwNodePair* last)
	{
		DestroyNodePairRange(first, last, (NodePairAllocator*)container);
	}

	internal static unsafe void MoveElementRange(ItemNode* items, MachineGeometryNodeRef* first, MachineGeometryNodeRef* last, MachineGeometryNodeRef* destination)
	{
		UncheckedMoveElements(first, last, destination, (ElementAllocator*)items);
	}

	internal static unsafe MachineGeometryNodeRef* AllocateElements(ElementAllocator* allocator, ulong count)
	{
		// The product can wrap for huge counts, so it is only trusted after the check on the next
		// branch.
		ulong byteCount = count * 8ul;
		void* memory;
		// Past the bound, count × 8 has wrapped, so the size is forced to ulong.MaxValue. The
		// request then cannot be mistaken for a small one and passes an impossible size to
		// AllocateLarge.
		if (2305843009213693951ul < count)
		{
			byteCount = ulong.MaxValue;
			memory = AllocateLarge(byteCount);
		}
		else if (byteCount >= 4096ul)
		{
			// Example: 600 elements give 4800 bytes, which is at least 4096, so the large path is
			// taken.
			memory = AllocateLarge(byteCount);
		}
		else if (byteCount != 0ul)
		{
			// Example: 10 elements give 80 bytes, which goes through @new.
			memory = @new(byteCount);
		}
		else
		{
			// A count of zero allocates nothing and returns null, so callers must accept a null
			// data pointer for empty storage.
			memory = null;
		}
		return (MachineGeometryNodeRef*)memory;
	}

	internal static unsafe void ValidateRecordRange(RecordVector* records, RecordRef* first, RecordRef* last)
	{
	}

	internal static unsafe void MoveRecordRange(RecordVector* records, RecordRef* first, RecordRef* last, RecordRef* destination)
	{
		UncheckedMoveRecords(first, last, destination, (RecordAllocator*)records);
	}

	/// <summary>
	/// Record counterpart of AllocateElements with 16 bytes per record, the same 4096-byte split
	/// and null for a zero count.
	/// </summary>
	internal static unsafe RecordRef* AllocateRecords(RecordAllocator* allocator, ulong count)
	{
		// Example: 300 records give 4800 bytes, which takes the large path, while 10 records give
		// 160 bytes, which goes through @new.
		ulong byteCount = count * 16ul;
		void* memory;
		// Beyond this count, count × 16 wraps, so the size is forced to ulong.MaxValue before
		// AllocateLarge is called.
		if (1152921504606846975ul < count)
		{
			byteCount = ulong.MaxValue;
			memory = AllocateLarge(byteCount);
		}
		else if (byteCount >= 4096ul)
		{
			memory = AllocateLarge(byteCount);
		}
		else if (byteCount != 0ul)
		{
			memory = @new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (RecordRef*)memory;
	}

	internal static unsafe MachineItemVectorStorage* AsTdFromTb(NativeBlock55* block)
	{
		return (MachineItemVectorStorage*)block;
	}

	internal static unsafe MachineItemVectorStorage* AsTdFromTbAlt(NativeBlock55* block)
	{
		return (MachineItemVectorStorage*)block;
	}

	internal static unsafe NodeHeader* AsQkFromTb(NativeBlock55* block)
	{
		return (NodeHeader*)block;
	}

	internal static unsafe void NoOpRecordAssign(Block8Slot19* iterator, Block8Slot19* other)
	{
	}

	internal static unsafe void NoOpMachineAssign(Block24Slot16* vector, Block24Slot16* other)
	{
	}

	internal static unsafe void ResetMachineState(Block24Slot16* vector)
	{
	}

	internal static unsafe StockNodeStorage* AsBnxFromBon(NativeBlock60* block)
	{
		return (StockNodeStorage*)block;
	}

	internal static unsafe StockNodeAllocator* AsBnyFromBon(NativeBlock60* block)
	{
		return (StockNodeAllocator*)block;
	}

	internal static unsafe StockNodeStorage* AsBnxFromBni(Block24Slot21* vector)
	{
		return (StockNodeStorage*)vector;
	}

	internal static unsafe GeometryNodeStorage* AsBnzFromBoo(NativeBlock54* block)
	{
		return (GeometryNodeStorage*)block;
	}

	internal static unsafe GeometryNodeAllocator* AsBoaFromBoo(NativeBlock54* block)
	{
		return (GeometryNodeAllocator*)block;
	}

	internal static unsafe cncsim.mwMachineGeometryNode** GetGeometryNodeHandlesAlt(Block24Slot15* vector)
	{
		return (cncsim.mwMachineGeometryNode**)vector;
	}

	internal static unsafe ElementStorage* AsBodFromBob(NativeBlock115* block)
	{
		return (ElementStorage*)block;
	}

	internal static unsafe ElementStorage* AsBodFromBobAlt(NativeBlock115* block)
	{
		return (ElementStorage*)block;
	}

	internal static unsafe ElementAllocator* AsBnlFromBobAlt(NativeBlock115* block)
	{
		return (ElementAllocator*)block;
	}

	internal static unsafe NativeBlock102* AsBoqFromBop(NodeListBase* list)
	{
		return (NativeBlock102*)list;
	}

	internal static unsafe NativeBlob16Part15* AsBoeFromBoq(NativeBlock102* block)
	{
		return (NativeBlob16Part15*)block;
	}

	/// <summary>
	/// These iterators also compare by their stored node pointer only.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDifferentBlpIterator(NodeIterator* iterator, NodeIterator* other)
	{
		return *(long*)iterator != *(long*)other;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameBlpIterator(NodeIterator* iterator, NodeIterator* other)
	{
		return *(long*)iterator == *(long*)other;
	}

	/// <summary>
	/// Reads the payload 28 bytes into the node the iterator points at, with the same offset as
	/// GetBnnAt28.
	/// </summary>
	internal static unsafe NodePayload* GetBnnFromBlp(NodeIterator* iterator)
	{
		return (NodePayload*)(*(byte**)iterator + 28);
	}

	/// <summary>
	/// Stores the node pointer in the cursor; the list argument is not used.
	/// </summary>
	internal static unsafe NodeCursor* ConstructBnmFromNode(NodeCursor* cursor, NativeBlob48Part01* node, NativeBlob16Part15* list)
	{
		*(NativeBlob48Part01**)cursor = node;
		return cursor;
	}

	/// <summary>
	/// Dereferences the list's first word and returns it as the address of a node-pointer slot.
	/// </summary>
	internal static unsafe NativeBlob48Part01** GetBofHandles(NativeBlob16Part15* list)
	{
		return *(NativeBlob48Part01***)list;
	}

	internal static unsafe NodeAllocator* AsBorPointer(NodeList* list)
	{
		return (NodeAllocator*)list;
	}

	/// <summary>
	/// Installs the node from BuyHeadNode as the list's first word. Whatever pointer was there is
	/// overwritten without being freed, so any old head must already have been released.
	/// </summary>
	internal static unsafe void ResetBnoHead(NodeList* list)
	{
		*(NativeBlob48Part01**)list = BuyHeadNode(list);
	}

	internal static unsafe RecordStorage* AsBoiFromBog(NativeBlock114* block)
	{
		return (RecordStorage*)block;
	}

	internal static unsafe RecordAllocator* AsBnqFromBogAlt(NativeBlock114* block)
	{
		return (RecordAllocator*)block;
	}

	internal static unsafe RecordStorage* AsBoiFromBnpAlt(Block24Slot41* vector)
	{
		return (RecordStorage*)vector;
	}

	internal static unsafe NodePairListEnd* AsBojFromBos(NativeBlock67* block)
	{
		return (NodePairListEnd*)block;
	}

	internal static unsafe HandleSlotAllocator* AsBolFromBot(NativeBlock112* block)
	{
		return (HandleSlotAllocator*)block;
	}

	internal static unsafe HandleSlot** GetBokHandlesAlt(Block24Slot39* vector)
	{
		return (HandleSlot**)vector;
	}

	internal static unsafe HandleSlotStorage* AsBouFromBns(Block24Slot39* vector)
	{
		return (HandleSlotStorage*)vector;
	}

	internal static unsafe NodePairStorage* AsBnuFromBomAlt(NativeBlock56* block)
	{
		return (NodePairStorage*)block;
	}

	/// <summary>
	/// Same move as MoveElementRange; the tag argument takes no part and the allocator is the items
	/// pointer reinterpreted.
	/// </summary>
	internal static unsafe void MoveElementRangeChecked(ItemNode* items, MachineGeometryNodeRef* first, MachineGeometryNodeRef* last, MachineGeometryNodeRef* destination, AllocatorTag tag)
	{
		UncheckedMoveElements(first, last, destination, (ElementAllocator*)items);
	}

	internal static unsafe void MoveRecordRangeChecked(RecordVector* records, RecordRef* first, RecordRef* last, RecordRef* destination, AllocatorTag tag)
	{
		UncheckedMoveRecords(first, last, destination, (RecordAllocator*)records);
	}

	internal static unsafe StockNodeStorage* AsBnxFromBonAlt(NativeBlock60* block)
	{
		return (StockNodeStorage*)block;
	}

	internal static unsafe GeometryNodeStorage* AsBnzFromBnjAlt(Block24Slot15* vector)
	{
		return (GeometryNodeStorage*)vector;
	}

	internal static unsafe NodeAllocator* AsBorFromBoq(NativeBlock102* block)
	{
		return (NodeAllocator*)block;
	}

	/// <summary>
	/// Resets the iterator by treating its storage as the cursor layout that ResetBovNode expects,
	/// then returns it for chaining.
	/// </summary>
	internal static unsafe NodeIterator* ResetBlpState(NodeIterator* iterator)
	{
		ResetBovNode((NativeBlob8Part15*)iterator);
		return iterator;
	}

	internal static unsafe NodeIterator* ConstructBlpFromNode(NodeIterator* iterator, NativeBlob48Part01* node, NativeBlob16Part15* list)
	{
		*(NativeBlob48Part01**)iterator = node;
		return iterator;
	}

	/// <summary>
	/// Reads the pointer-sized field 16 bytes into the node that the list's first word addresses
	/// and returns that field's address.
	/// </summary>
	internal static unsafe NativeBlob48Part01** GetBofHandleAt16(NativeBlob16Part15* list)
	{
		return (NativeBlob48Part01**)(*(byte**)list + 16);
	}

	/// <summary>
	/// Same as GetBofHandleAt16, but for the field 8 bytes into that node.
	/// </summary>
	internal static unsafe NativeBlob48Part01** GetBofHandleAt8(NativeBlob16Part15* list)
	{
		return (NativeBlob48Part01**)(*(byte**)list + 8);
	}

	internal static unsafe RecordStorage* AsBoiFromBogAlt(NativeBlock114* block)
	{
		return (RecordStorage*)block;
	}

	internal static unsafe HandleSlotStorage* AsBouFromBot(NativeBlock112* block)
	{
		return (HandleSlotStorage*)block;
	}

	internal static unsafe HandleSlotStorage* AsBouFromBnsAlt(Block24Slot39* vector)
	{
		return (HandleSlotStorage*)vector;
	}

	internal static unsafe GeometryNodeStorage* AsBnzFromBooAlt(NativeBlock54* block)
	{
		return (GeometryNodeStorage*)block;
	}

	internal static unsafe NativeBlob8Part15* ConstructBovFromNode(NativeBlob8Part15* cursor, NativeBlob48Part01* node, NativeBlob16Part15* list)
	{
		*(NativeBlob48Part01**)cursor = node;
		return cursor;
	}

	/// <summary>
	/// Allocates count 48-byte nodes, the same size DeallocateNode frees, with the same 4096-byte
	/// split and null result for zero.
	/// </summary>
	internal static unsafe NativeBlob48Part01* AllocateNodes(NodeAllocator* allocator, ulong count)
	{
		ulong byteCount = count * 48ul;
		void* memory;
		// 384307168202282325 × 48 = 18446744073709551600 still fits in a ulong, and one more node
		// would wrap, so larger counts force the size to ulong.MaxValue.
		if (384307168202282325ul < count)
		{
			byteCount = ulong.MaxValue;
			memory = AllocateLarge(byteCount);
		}
		else if (byteCount >= 4096ul)
		{
			memory = AllocateLarge(byteCount);
		}
		else if (byteCount != 0ul)
		{
			memory = @new(byteCount);
		}
		else
		{
			memory = null;
		}
		return (NativeBlob48Part01*)memory;
	}

	internal static unsafe HandleSlotStorage* AsBouFromBotAlt(NativeBlock112* block)
	{
		return (HandleSlotStorage*)block;
	}

	/// <summary>
	/// The tuple's storage starts with the simulation options, so a pointer cast is enough to reach
	/// them.
	/// </summary>
	internal static unsafe cncsim.mwSimulationOptions* AsSimulationOptions(SimulationOptionsTuple* tuple)
	{
		return (cncsim.mwSimulationOptions*)tuple;
	}

	internal static unsafe NodePairContainer* AsBmsFromTuple(NodePairContainerTuple* tuple)
	{
		return (NodePairContainer*)tuple;
	}

	internal static unsafe misc.NativeEngineHandle* AsBmtFromTuple(EngineHandleTuple* tuple)
	{
		return (misc.NativeEngineHandle*)tuple;
	}

	/// <summary>
	/// Ignores both the predicate and the node and always returns true, so a collector using it
	/// keeps every transformation node it visits.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysAcceptTransformation(cncsim.TransformationCollector.Lambdas.TransformationPredicate* predicate, cncsim.mwTransformationNode* node)
	{
		return true;
	}

	/// <summary>
	/// Always true, so every geometry node is kept.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysAcceptGeometry(cncsim.GeometryCollector.Lambdas.GeometryPredicate* predicate, cncsim.mwMachineGeometryNode* node)
	{
		return true;
	}

	/// <summary>
	/// Always true, so every stock node is kept.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysAcceptStock(cncsim.StockCollector.Lambdas.StockPredicate* predicate, cncsim.mwStockNode* node)
	{
		return true;
	}

	/// <summary>
	/// Always true, so every rotation-axis node is kept.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AlwaysAcceptRotationAxis(cncsim.RotationAxisCollector.Lambdas.RotationAxisPredicate* predicate, cncsim.mwRotationAxisNode* node)
	{
		return true;
	}

	internal static unsafe NodePairStorage* PassThroughBnu(NodePairStorage* value)
	{
		return value;
	}

	internal static unsafe NodePairAllocator* PassThroughBnv(NodePairAllocator* value)
	{
		return value;
	}

	internal static unsafe NodePairContainer* PassThroughBms(NodePairContainer* value)
	{
		return value;
	}

	internal static unsafe MachineGeometryNodeRef* PassThroughBmu(MachineGeometryNodeRef* value)
	{
		return value;
	}

	internal static unsafe MachineGeometryNodeRef* PassThroughBmuAlt(MachineGeometryNodeRef* value)
	{
		return value;
	}

	internal static unsafe MachineGeometryNodeRef* PassThroughBmuPtr(MachineGeometryNodeRef* value)
	{
		return value;
	}

	internal static unsafe ElementAllocator* PassThroughBnl(ElementAllocator* value)
	{
		return value;
	}

	internal static unsafe ItemNode* PassThroughBmi(ItemNode* value)
	{
		return value;
	}

	/// <summary>
	/// Forwards to TryEmplaceKey and hands back the caller's entry slot, whatever the call stored
	/// there.
	/// </summary>
	internal static unsafe KeyedMapEntry* ConstructBpbFromKeyval(KeyedMap* map, KeyedMapEntry* entry, int* key)
	{
		TryEmplaceKey(map, entry, key);
		return entry;
	}

	/// <summary>
	/// Same as ConstructBpbFromKeyval, but through TryEmplaceKeyAlt.
	/// </summary>
	internal static unsafe KeyedMapEntry* ConstructBpbFromKeyvalAlt(KeyedMap* map, KeyedMapEntry* entry, int* key)
	{
		TryEmplaceKeyAlt(map, entry, key);
		return entry;
	}

	internal static unsafe int* PassThroughInt(int* value)
	{
		return value;
	}

	internal static unsafe RecordRef* PassThroughBnf(RecordRef* value)
	{
		return value;
	}

	internal static unsafe RecordRef* PassThroughBnfAlt(RecordRef* value)
	{
		return value;
	}

	internal static unsafe RecordRef* PassThroughBnfPtr(RecordRef* value)
	{
		return value;
	}

	internal static unsafe MachineItemVectorStorage* PassThroughTd(MachineItemVectorStorage* value)
	{
		return value;
	}

	internal static unsafe MachineItemVectorStorage* PassThroughTdAlt(MachineItemVectorStorage* value)
	{
		return value;
	}

	internal static unsafe NodeHeader* PassThroughQk(NodeHeader* value)
	{
		return value;
	}

	internal static unsafe MachineItemContainer* PassThroughLm(MachineItemContainer* value)
	{
		return value;
	}

	internal static unsafe NativeStringKey* PassThroughJs(NativeStringKey* value)
	{
		return value;
	}

	internal static unsafe void DestroyElementRange(MachineGeometryNodeRef* first, MachineGeometryNodeRef* last, ElementAllocator* allocator)
	{
	}

	internal static unsafe void NoOpOmAssign(CharAllocator* left, CharAllocator* right)
	{
	}

	internal static unsafe NodePayload* PassThroughBnnAlt(NodePayload* value)
	{
		return value;
	}

	/// <summary>
	/// Frees a node with a 48-byte sized delete, matching the node size that AllocateNodes uses;
	/// the allocator argument is not consulted.
	/// </summary>
	internal static unsafe void DeallocateNode(NodeAllocator* allocator, NativeBlob48Part01* node)
	{
		delete((void*)node, 48ul);
	}

	internal static unsafe NativeBlob16Part15* PassThroughBoe(NativeBlob16Part15* value)
	{
		return value;
	}

	internal static unsafe void DestroyRecordRange(RecordRef* first, RecordRef* last, RecordAllocator* allocator)
	{
	}

	internal static unsafe void NoOpBorDeallocate(NodeAllocator* allocator, NodePayload* payload)
	{
	}

	/// <summary>
	/// Reads the two stored pointers and shifts their byte distance right by 3 to count 8-byte
	/// elements. Example: 0x1000 and 0x1040 give 64 bytes, which is 8 elements. C# shift binds
	/// looser than subtraction, so the shift applies to the difference.
	/// </summary>
	internal static unsafe long CountElementsBetween(MachineGeometryNodeRef** first, MachineGeometryNodeRef** last)
	{
		return *(long*)last - *(long*)first >> 3;
	}

	/// <summary>
	/// Same as CountElementsBetween with a shift of 4 for 16-byte records: a 64-byte gap counts as
	/// 4 records.
	/// </summary>
	internal static unsafe long CountRecordsBetween(RecordRef** first, RecordRef** last)
	{
		return *(long*)last - *(long*)first >> 4;
	}

	internal static unsafe NativeBlob48Part01** PassThroughBofPtr(NativeBlob48Part01** value)
	{
		return value;
	}

	/// <summary>
	/// Copies one node link into another slot; the allocator is not used and nothing is freed.
	/// </summary>
	internal static unsafe void CopyNodeLink(NodeAllocator* allocator, NativeBlob48Part01** target, NativeBlob48Part01** source)
	{
		*target = *source;
	}

	/// <summary>
	/// The slot stores a handle-slot pointer in its first word, and this reads it out.
	/// </summary>
	internal static unsafe HandleSlot* GetBokFromBlu(Block8Slot61* slot)
	{
		return *(HandleSlot**)slot;
	}

	internal static unsafe HandleSlot* PassThroughBok(HandleSlot* value)
	{
		return value;
	}

	/// <summary>
	/// Forwards to AssignHandleSlot to store the value in the handle list.
	/// </summary>
	internal static unsafe void AssignBok(HandleList* list, HandleSlot* value)
	{
		AssignHandleSlot(list, value);
	}

	internal static unsafe HandleSlotAllocator* PassThroughBol(HandleSlotAllocator* value)
	{
		return value;
	}

	internal static unsafe EngineHandleHolder* AsBmoFromBml(EngineHandleTuple* tuple)
	{
		return (EngineHandleHolder*)tuple;
	}

	internal static unsafe NodePairContainerHolder* AsBmnFromBmk(NodePairContainerTuple* tuple)
	{
		return (NodePairContainerHolder*)tuple;
	}

	/// <summary>
	/// Zeroes the holder's first byte, which clears its flag, and returns the holder for chaining.
	/// </summary>
	internal static unsafe FlagHolder* ClearBpdFlag(FlagHolder* holder)
	{
		*(sbyte*)holder = 0;
		return holder;
	}

	internal static unsafe SimulationOptionsHolder* AsBmmFromBmj(SimulationOptionsTuple* tuple)
	{
		return (SimulationOptionsHolder*)tuple;
	}

	/// <summary>
	/// Like MoveElementRange, but returns whatever UncheckedMoveElements returns, so callers get
	/// its result pointer back.
	/// </summary>
	internal static unsafe MachineGeometryNodeRef* MoveElementRangeReturn(ItemNode* items, MachineGeometryNodeRef* first, MachineGeometryNodeRef* last, MachineGeometryNodeRef* destination)
	{
		return UncheckedMoveElements(first, last, destination, (ElementAllocator*)items);
	}

	internal static unsafe ElementAllocator* PassThroughBnlAlt(ElementAllocator* value)
	{
		return value;
	}

	/// <summary>
	/// Record version of MoveElementRangeReturn, returning what UncheckedMoveRecords returns.
	/// </summary>
	internal static unsafe RecordRef* MoveRecordRangeReturn(RecordVector* records, RecordRef* first, RecordRef* last, RecordRef* destination)
	{
		return UncheckedMoveRecords(first, last, destination, (RecordAllocator*)records);
	}

	internal static unsafe RecordAllocator* PassThroughBnqAlt(RecordAllocator* value)
	{
		return value;
	}

	/// <summary>
	/// Indexes the container's data, starting at its first word, with a 32-byte stride, the same
	/// stride AdvanceRecordIterator uses. Position 2 with data at 0x3000 gives 0x3040. No bounds
	/// check is made.
	/// </summary>
	internal static unsafe cncsim.mwMachineItemNode* RecordAt(MachineItemContainer* container, ulong position)
	{
		return (cncsim.mwMachineItemNode*)(*(byte**)container + position * 32ul);
	}

	internal static unsafe HandleSlot* GetBokFromBpe(Block8Slot31* slot)
	{
		return *(HandleSlot**)slot;
	}

	internal static unsafe void NoOpBmxRange(HandleList* list, HandleSlot* first, HandleSlot* last)
	{
	}

	internal static unsafe int* PassThroughIntAlt(int* value)
	{
		return value;
	}

	/// <summary>
	/// Short-circuit order matters here: GetNodeType is called only after IsValidNode accepts the
	/// node, so invalid nodes are never asked for their type. The filter argument is ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMatchingBpfNode(cncsim.NotType3Or13Or14Filter* filter, cncsim.mwMachineItemNode* node)
	{
		return IsValidNode(node) && IsNodeTypeNotThreeOr13Or14(GetNodeType(node));
	}

	/// <summary>
	/// Valid node whose type passes IsNodeTypeZeroOrOne; the type is read only for valid nodes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMatchingBpgNode(cncsim.Type0Or1Filter* filter, cncsim.mwMachineItemNode* node)
	{
		return IsValidNode(node) && IsNodeTypeZeroOrOne(GetNodeType(node));
	}

	internal static unsafe bool* PassThroughBool(bool* value)
	{
		return value;
	}

	internal static unsafe SimulationOptionsHolder* PassThroughBmm(SimulationOptionsHolder* value)
	{
		return value;
	}

	/// <summary>
	/// Copies the options by reinterpreting both holders as simulation options, then returns the
	/// target so assignments can chain.
	/// </summary>
	internal static unsafe SimulationOptionsHolder* AssignSimulationOptions(SimulationOptionsHolder* target, SimulationOptionsHolder* source)
	{
		CopySimulationOptions((cncsim.mwSimulationOptions*)target, (cncsim.mwSimulationOptions*)source);
		return target;
	}

	/// <summary>
	/// Matches only valid nodes whose type is mwNodeType.Tool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNodeOfType6(cncsim.Type6Filter* filter, cncsim.mwMachineItemNode* node)
	{
		return IsValidNode(node) && GetNodeType(node) == cncsim.mwNodeType.Tool;
	}

	/// <summary>
	/// Matches only valid nodes whose type is mwNodeType.Stock.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNodeOfType4(cncsim.Type4Filter* filter, cncsim.mwMachineItemNode* node)
	{
		return IsValidNode(node) && GetNodeType(node) == cncsim.mwNodeType.Stock;
	}

	/// <summary>
	/// Valid node whose type passes IsNodeTypeOtherThanKnown.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMatchingBpjNode(cncsim.OtherTypeFilter* filter, cncsim.mwMachineItemNode* node)
	{
		return IsValidNode(node) && IsNodeTypeOtherThanKnown(GetNodeType(node));
	}

	/// <summary>
	/// Valid node whose type passes IsNodeTypeNotFiveOr15Or16.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsMatchingBpkNode(cncsim.NotType5Or15Or16Filter* filter, cncsim.mwMachineItemNode* node)
	{
		return IsValidNode(node) && IsNodeTypeNotFiveOr15Or16(GetNodeType(node));
	}

	internal static unsafe float* PassThroughFloat(float* value)
	{
		return value;
	}

	internal static unsafe misc.mwColor* PassThroughColor(misc.mwColor* value)
	{
		return value;
	}

	/// <summary>
	/// Reinitialises the holder's options in place through InitSimulationOptions and returns the
	/// same holder.
	/// </summary>
	internal static unsafe SimulationOptionsHolder* ResetSimulationOptions(SimulationOptionsHolder* holder)
	{
		InitSimulationOptions((cncsim.mwSimulationOptions*)holder);
		return holder;
	}

	internal static unsafe cncsim.mwSimulationOptions* PassThroughSimulationOptions(cncsim.mwSimulationOptions* value)
	{
		return value;
	}

	internal static unsafe NodePairContainer* PassThroughBmsAlt(NodePairContainer* value)
	{
		return value;
	}

	internal static unsafe NodePairContainerHolder* PassThroughBmn(NodePairContainerHolder* value)
	{
		return value;
	}

	/// <summary>
	/// Assigns one node-pair container to another through AssignNodePairContainer, with both
	/// holders cast to the container layout, and returns the target.
	/// </summary>
	internal static unsafe NodePairContainerHolder* AssignBmn(NodePairContainerHolder* target, NodePairContainerHolder* source)
	{
		AssignNodePairContainer((NodePairContainer*)target, (NodePairContainer*)source);
		return target;
	}

	internal static unsafe misc.NativeEngineHandle* PassThroughBmt(misc.NativeEngineHandle* value)
	{
		return value;
	}

	internal static unsafe EngineHandleHolder* PassThroughBmo(EngineHandleHolder* value)
	{
		return value;
	}

	/// <summary>
	/// Assigns the engine handle through AssignEngineHandle, with both holders cast to the native
	/// handle layout, and returns the target for chaining.
	/// </summary>
	internal static unsafe EngineHandleHolder* AssignBmo(EngineHandleHolder* target, EngineHandleHolder* source)
	{
		AssignEngineHandle((misc.NativeEngineHandle*)target, (misc.NativeEngineHandle*)source);
		return target;
	}

	internal static unsafe int* PassThroughIntPtr(int* value)
	{
		return value;
	}

	internal static unsafe NodePairAllocator* PassThroughBnvAlt(NodePairAllocator* value)
	{
		return value;
	}

	internal static unsafe ElementAllocator* PassThroughBnlAltTwo(ElementAllocator* value)
	{
		return value;
	}
}
