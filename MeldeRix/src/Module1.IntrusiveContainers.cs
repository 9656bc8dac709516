using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
#if MODULE1_DUPLICATE // delete is given a body by the native stand-in
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern unsafe void delete(void* p0, ulong p1);
#endif

	internal static float Sin(float p0) => System.MathF.Sin(p0);

	internal static unsafe VerifierUtil.mwvColor* AssignColor(VerifierUtil.mwvColor* p0, VerifierUtil.mwvColor* p1) { for (int i = 0; i < 4; i++) ((float*)p0)[i] = ((float*)p1)[i]; return p0; }

	internal static double Cos(double p0) => System.Math.Cos(p0);

	internal static double Sin(double p0) => System.Math.Sin(p0);

	internal unsafe static NativeLayouts.IteratorBase* ResetIterator(NativeLayouts.IteratorBase* self)
	{
		Module1.ConstructNativeBlob8Part11((NativeLayouts.NativeBlob8Part11*)self);
		return self;
	}

	internal unsafe static NativeLayouts.NodeValueSlot* GetNodeValueSlot(NativeLayouts.IteratorBase* self)
	{
		// The value slot sits 28 bytes past the start of the node this iterator points to. The
		// offset is tied to the native node layout.
		return (NativeLayouts.NodeValueSlot*)(*(long*)self + 28L);
	}

	internal unsafe static NativeLayouts.IteratorBase* CopyListRoot(NativeLayouts.ListRootRef* self, NativeLayouts.IteratorBase* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static NativeLayouts.NodeValueSlot* IdentityNodeValueSlot(NativeLayouts.NodeValueSlot* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeLayouts.ContainerBase* ResetContainer(NativeLayouts.ContainerBase* self)
	{
		Module1.ConstructNativeBlob8Part11((NativeLayouts.NativeBlob8Part11*)self);
		return self;
	}

	internal unsafe static NativeLayouts.NodeValueSlot* GetIteratorValueSlot(NativeLayouts.IteratorBase* self)
	{
		// Same 28-byte offset as GetNodeValueSlot. Both must change together if the node layout
		// changes.
		return (NativeLayouts.NodeValueSlot*)(*(long*)self + 28L);
	}

	internal unsafe static NativeLayouts.IteratorBase* AssignIteratorNode(NativeLayouts.IteratorBase* self, NativeLayouts.ListNode* _Pnode, NativeLayouts.NativeBlob16Part11* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static NativeLayouts.ListNode** GetListEndSlot(NativeLayouts.NativeBlob16Part11* self)
	{
		// Reads the head pointer stored in the list header and returns the address 16 bytes into
		// that node.
		return (NativeLayouts.ListNode**)(*(long*)self + 16L);
	}

	internal unsafe static NativeLayouts.ListNode** GetListHeadSlot(NativeLayouts.NativeBlob16Part11* self)
	{
		// Returns the head node itself, read as a node-pointer slot.
		return (NativeLayouts.ListNode**)(*(long*)self);
	}

	internal unsafe static NativeLayouts.ListNode** GetListSizeSlot(NativeLayouts.NativeBlob16Part11* self)
	{
		// Returns the address 8 bytes into the head node.
		return (NativeLayouts.ListNode**)(*(long*)self + 8L);
	}

	internal unsafe static NativeLayouts.NativeBlob16Part11* CastToListHead(NativeLayouts.ListAllocatorBase* self)
	{
		return (NativeLayouts.NativeBlob16Part11*)self;
	}

	internal unsafe static void FreeListHead(NativeLayouts.ListAllocatorBase* self)
	{
		// Frees the head node whose pointer is stored in the first word of the header. The header
		// still holds that pointer afterwards.
		Module1.FreeListNodeMemory((NativeLayouts.ListAllocator*)self, (NativeLayouts.ListNode*)(*(long*)self));
	}

	internal unsafe static NativeLayouts.VectorNode** GetVectorEndSlot(NativeLayouts.NativeBlob16Part12* self)
	{
		// The slot 16 bytes into the vector head node.
		return (NativeLayouts.VectorNode**)(*(long*)self + 16L);
	}

	internal unsafe static NativeLayouts.VectorNode** GetVectorBeginSlot(NativeLayouts.NativeBlob16Part12* self)
	{
		// The slot 8 bytes into the vector head node.
		return (NativeLayouts.VectorNode**)(*(long*)self + 8L);
	}

	internal unsafe static void FreeVectorHead(NativeLayouts.VectorAllocatorBase* self)
	{
		Module1.FreeVectorNodeMemory((NativeLayouts.VectorAllocator*)self, (NativeLayouts.VectorNode*)(*(long*)self));
	}

	internal unsafe static NativeLayouts.DequeNode** GetDequeEndSlot(NativeLayouts.NativeBlob16Part13* self)
	{
		// The slot 16 bytes into the deque head node.
		return (NativeLayouts.DequeNode**)(*(long*)self + 16L);
	}

	internal unsafe static NativeLayouts.DequeNode** GetDequeBeginSlot(NativeLayouts.NativeBlob16Part13* self)
	{
		// The slot 8 bytes into the deque head node.
		return (NativeLayouts.DequeNode**)(*(long*)self + 8L);
	}

	internal unsafe static void FreeDequeHead(NativeLayouts.DequeAllocatorBase* self)
	{
		Module1.FreeDequeNodeMemory((NativeLayouts.DequeAllocator*)self, (NativeLayouts.DequeNode*)(*(long*)self));
	}

	internal unsafe static NativeLayouts.NativeBlock98* CastToListBaseCompound(NativeLayouts.ListBaseCompound* self)
	{
		return (NativeLayouts.NativeBlock98*)self;
	}

	internal unsafe static NativeLayouts.NativeBlob16Part11* CastToListHead(NativeLayouts.NativeBlock98* self)
	{
		return (NativeLayouts.NativeBlob16Part11*)self;
	}

	internal unsafe static NativeLayouts.ListAllocator* CastToListAllocator(NativeLayouts.ListAllocatorBase* self)
	{
		return (NativeLayouts.ListAllocator*)self;
	}

	internal unsafe static void FreeListNode(NativeLayouts.ListAllocatorBase* self, NativeLayouts.ListNode* _Pnode)
	{
		Module1.FreeListNodeMemory((NativeLayouts.ListAllocator*)self, _Pnode);
	}

	internal unsafe static NativeLayouts.VectorAllocator* CastToVectorAllocator(NativeLayouts.VectorAllocatorBase* self)
	{
		return (NativeLayouts.VectorAllocator*)self;
	}

	internal unsafe static void FreeVectorNode(NativeLayouts.VectorAllocatorBase* self, NativeLayouts.VectorNode* _Pnode)
	{
		Module1.FreeVectorNodeMemory((NativeLayouts.VectorAllocator*)self, _Pnode);
	}

	internal unsafe static NativeLayouts.DequeAllocator* CastToDequeAllocator(NativeLayouts.DequeAllocatorBase* self)
	{
		return (NativeLayouts.DequeAllocator*)self;
	}

	internal unsafe static void FreeDequeNode(NativeLayouts.DequeAllocatorBase* self, NativeLayouts.DequeNode* _Pnode)
	{
		Module1.FreeDequeNodeMemory((NativeLayouts.DequeAllocator*)self, _Pnode);
	}

	internal unsafe static NativeLayouts.ListAllocator* CastListCompoundToAllocator(NativeLayouts.NativeBlock98* self)
	{
		return (NativeLayouts.ListAllocator*)self;
	}

	internal unsafe static void InitListHead(NativeLayouts.ListAllocatorBase* self)
	{
		*(long*)self = (long)Module1.CreateListHeadNode(self);
	}

	internal unsafe static NativeLayouts.VectorAllocator* CastVectorCompoundToAllocator(NativeLayouts.NativeBlock99* self)
	{
		return (NativeLayouts.VectorAllocator*)self;
	}

	internal unsafe static void InitVectorHead(NativeLayouts.VectorAllocatorBase* self)
	{
		*(long*)self = (long)Module1.CreateVectorHeadNode(self);
	}

	internal unsafe static NativeLayouts.DequeAllocator* CastDequeCompoundToAllocator(NativeLayouts.NativeBlock100* self)
	{
		return (NativeLayouts.DequeAllocator*)self;
	}

	internal unsafe static void InitDequeHead(NativeLayouts.DequeAllocatorBase* self)
	{
		*(long*)self = (long)Module1.CreateDequeHeadNode(self);
	}

	internal unsafe static NativeLayouts.ListNode* AllocateListNodes(NativeLayouts.ListAllocator* allocator, ulong _Count)
	{
		// Each list node takes 40 bytes. FreeListNodeMemory passes the same size to delete, and
		// the two must stay in step.
		ulong byteCount = _Count * 40UL;
		// 461168601842738790 is about ulong.MaxValue / 40. Above it the multiply would wrap, so
		// the size is pinned to ulong.MaxValue and the allocation fails instead of returning a
		// block that is too small.
		if (461168601842738790UL < _Count)
		{
			byteCount = ulong.MaxValue;
		}
		void* result;
		// Requests of 4096 bytes or more go through the aligned allocator, and smaller ones
		// through plain new. A block must be freed by the path that matches how it was allocated.
		if (byteCount >= 4096UL)
		{
			result = Module1.AllocateAligned(byteCount);
		}
		else if (byteCount != 0UL)
		{
			result = Module1.@new(byteCount);
		}
		else
		{
			result = null;
		}
		return (NativeLayouts.ListNode*)result;
	}

	internal unsafe static NativeLayouts.VectorNode* AllocateVectorNodes(NativeLayouts.VectorAllocator* allocator, ulong _Count)
	{
		// Vector nodes take 56 bytes, matching the size FreeVectorNodeMemory passes to delete.
		ulong byteCount = _Count * 56UL;
		// 329406144173384850 is about ulong.MaxValue / 56, the largest count whose byte size does
		// not wrap.
		if (329406144173384850UL < _Count)
		{
			byteCount = ulong.MaxValue;
		}
		void* result;
		if (byteCount >= 4096UL)
		{
			result = Module1.AllocateAligned(byteCount);
		}
		else if (byteCount != 0UL)
		{
			result = Module1.@new(byteCount);
		}
		else
		{
			result = null;
		}
		return (NativeLayouts.VectorNode*)result;
	}

	internal unsafe static NativeLayouts.DequeNode* AllocateDequeNodes(NativeLayouts.DequeAllocator* allocator, ulong _Count)
	{
		// Deque nodes also take 56 bytes, with the same overflow cap as vector nodes.
		ulong byteCount = _Count * 56UL;
		if (329406144173384850UL < _Count)
		{
			byteCount = ulong.MaxValue;
		}
		void* result;
		if (byteCount >= 4096UL)
		{
			result = Module1.AllocateAligned(byteCount);
		}
		else if (byteCount != 0UL)
		{
			result = Module1.@new(byteCount);
		}
		else
		{
			result = null;
		}
		return (NativeLayouts.DequeNode*)result;
	}

	internal unsafe static NativeLayouts.NativeBlob16Part11* IdentityListHead(NativeLayouts.NativeBlob16Part11* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeLayouts.SetLowerBoundResult* FindLowerBoundSet(NativeLayouts.NativeVisibilityMap* self, NativeLayouts.SetLowerBoundResult* result, int* _Keyval)
	{
		Module1.LowerBoundSetCore(self, result, _Keyval);
		return result;
	}

	internal unsafe static NativeLayouts.MapLowerBoundResult* FindLowerBoundMap(NativeLayouts.MapCore* self, NativeLayouts.MapLowerBoundResult* result, int* _Keyval)
	{
		Module1.LowerBoundMapCore(self, result, _Keyval);
		return result;
	}

	internal unsafe static NativeLayouts.MultiMapLowerBoundResult* FindLowerBoundMultiMap(NativeLayouts.MultiMapCore* self, NativeLayouts.MultiMapLowerBoundResult* result, int* _Keyval)
	{
		Module1.LowerBoundMultiMapCore(self, result, _Keyval);
		return result;
	}

	internal unsafe static NativeLayouts.NodeValueSlot* IdentityNodeValueRef(NativeLayouts.NodeValueSlot* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpDestroyValue(NativeLayouts.ListAllocator* allocator, NativeLayouts.NodeValueSlot* _Ptr)
	{
	}

	internal unsafe static void FreeListNodeMemory(NativeLayouts.ListAllocator* _Al, NativeLayouts.ListNode* _Ptr)
	{
		void* value = _Ptr;
		// The size passed here must equal the per-node size used in AllocateListNodes.
		Module1.delete(value, 40UL);
	}

	internal unsafe static void FreeVectorNodeMemory(NativeLayouts.VectorAllocator* _Al, NativeLayouts.VectorNode* _Ptr)
	{
		void* value = _Ptr;
		// The size passed here must equal the per-node size used in AllocateVectorNodes.
		Module1.delete(value, 56UL);
	}

	internal unsafe static void FreeDequeNodeMemory(NativeLayouts.DequeAllocator* _Al, NativeLayouts.DequeNode* _Ptr)
	{
		void* value = _Ptr;
		// The size passed here must equal the per-node size used in AllocateDequeNodes.
		Module1.delete(value, 56UL);
	}

	internal unsafe static NativeLayouts.ListNode** IdentityListNodePtr(NativeLayouts.ListNode** _Val)
	{
		return _Val;
	}

	internal unsafe static void CopyListNodePtr(NativeLayouts.ListAllocator* allocator, NativeLayouts.ListNode** _Ptr, NativeLayouts.ListNode** value)
	{
		*(long*)_Ptr = *(long*)value;
	}

	internal unsafe static NativeLayouts.VectorNode** IdentityVectorNodePtr(NativeLayouts.VectorNode** _Val)
	{
		return _Val;
	}

	internal unsafe static void CopyVectorNodePtr(NativeLayouts.VectorAllocator* allocator, NativeLayouts.VectorNode** _Ptr, NativeLayouts.VectorNode** value)
	{
		*(long*)_Ptr = *(long*)value;
	}

	internal unsafe static NativeLayouts.DequeNode** IdentityDequeNodePtr(NativeLayouts.DequeNode** _Val)
	{
		return _Val;
	}

	internal unsafe static void CopyDequeNodePtr(NativeLayouts.DequeAllocator* allocator, NativeLayouts.DequeNode** _Ptr, NativeLayouts.DequeNode** value)
	{
		*(long*)_Ptr = *(long*)value;
	}

	internal unsafe static void NoOpDestroyListNodePtr(NativeLayouts.ListAllocator* allocator, NativeLayouts.ListNode** _Ptr)
	{
	}

	internal unsafe static void NoOpDestroyVectorNodePtr(NativeLayouts.VectorAllocator* allocator, NativeLayouts.VectorNode** _Ptr)
	{
	}

	internal unsafe static void NoOpDestroyDequeNodePtr(NativeLayouts.DequeAllocator* allocator, NativeLayouts.DequeNode** _Ptr)
	{
	}

	internal unsafe static NativeLayouts.ListNode** IdentityListNodePtrArg(NativeLayouts.ListNode** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.VectorNode** IdentityVectorNodePtrArg(NativeLayouts.VectorNode** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.DequeNode** IdentityDequeNodePtrArg(NativeLayouts.DequeNode** _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.ListAllocator* IdentityListAllocator(NativeLayouts.ListAllocator* self)
	{
		return self;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastToIntrusiveBase(NativeLayouts.ListAllocatorBase* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static NativeLayouts.IteratorBase* LowerBoundListIterator(NativeLayouts.ListRootRef* self, NativeLayouts.IteratorBase* result, int* _Keyval)
	{
		*(long*)result = (long)Module1.FindListLowerBound(self, _Keyval);
		return result;
	}

	internal unsafe static NativeLayouts.VectorAllocator* IdentityVectorAllocator(NativeLayouts.VectorAllocator* self)
	{
		return self;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastVectorToIntrusiveBase(NativeLayouts.VectorAllocatorBase* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static NativeLayouts.VectorIteratorBase* LowerBoundVectorIterator(NativeLayouts.VectorIterator* self, NativeLayouts.VectorIteratorBase* result, int* _Keyval)
	{
		*(long*)result = (long)Module1.FindVectorLowerBound(self, _Keyval);
		return result;
	}

	internal unsafe static NativeLayouts.DequeAllocator* IdentityDequeAllocator(NativeLayouts.DequeAllocator* self)
	{
		return self;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastDequeToIntrusiveBase(NativeLayouts.DequeAllocatorBase* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static NativeLayouts.DequeIteratorBase* LowerBoundDequeIterator(NativeLayouts.DequeIterator* self, NativeLayouts.DequeIteratorBase* result, int* _Keyval)
	{
		*(long*)result = (long)Module1.FindDequeLowerBound(self, _Keyval);
		return result;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastListBaseToIntrusiveBase(NativeLayouts.ListBaseCompound* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastVectorBaseToIntrusiveBase(NativeLayouts.VectorBaseCompound* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static int* GetVectorValueAddress(NativeLayouts.VectorIterator* self, NativeLayouts.VectorValueRef* _Val)
	{
		return (int*)((void*)_Val);
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastDequeBaseToIntrusiveBase(NativeLayouts.DequeBaseCompound* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static int* GetDequeValueAddress(NativeLayouts.DequeIterator* self, NativeLayouts.DequeValueRef* _Val)
	{
		return (int*)((void*)_Val);
	}

	internal unsafe static int* IdentityVectorValueAddress(NativeLayouts.VectorValueRef* _Val)
	{
		return (int*)((void*)_Val);
	}

	internal unsafe static int* IdentityDequeValueAddress(NativeLayouts.DequeValueRef* _Val)
	{
		return (int*)((void*)_Val);
	}

	internal unsafe static NativeLayouts.NativeBlob16Part12* CastVectorAllocatorToHead(NativeLayouts.VectorAllocatorBase* self)
	{
		return (NativeLayouts.NativeBlob16Part12*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessVectorIterator(NativeLayouts.VectorIterator* self, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static NativeLayouts.NativeBlob16Part13* CastDequeAllocatorToHead(NativeLayouts.DequeAllocatorBase* self)
	{
		return (NativeLayouts.NativeBlob16Part13*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessDequeIterator(NativeLayouts.DequeIterator* self, int* _Left, int* _Right)
	{
		return *_Left < *_Right;
	}

	internal unsafe static NativeLayouts.NativeBlock99* CastVectorBaseToCompound(NativeLayouts.VectorBaseCompound* self)
	{
		return (NativeLayouts.NativeBlock99*)self;
	}

	internal unsafe static NativeLayouts.NativeBlob16Part12* CastVectorCompoundToHead(NativeLayouts.NativeBlock99* self)
	{
		return (NativeLayouts.NativeBlob16Part12*)self;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastVectorAllocatorToBase(NativeLayouts.VectorAllocatorBase* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static NativeLayouts.NativeBlock100* CastDequeBaseToCompound(NativeLayouts.DequeBaseCompound* self)
	{
		return (NativeLayouts.NativeBlock100*)self;
	}

	internal unsafe static NativeLayouts.NativeBlob16Part13* CastDequeCompoundToHead(NativeLayouts.NativeBlock100* self)
	{
		return (NativeLayouts.NativeBlob16Part13*)self;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastDequeAllocatorToBase(NativeLayouts.DequeAllocatorBase* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastVectorBaseToBase(NativeLayouts.VectorBaseCompound* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static NativeLayouts.IntrusiveBase* CastDequeBaseToBase(NativeLayouts.DequeBaseCompound* self)
	{
		return (NativeLayouts.IntrusiveBase*)self;
	}

	internal unsafe static NativeLayouts.IteratorBase* IdentityIteratorBase(NativeLayouts.IteratorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.IteratorBase* IdentityIteratorRef(NativeLayouts.IteratorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.VectorIteratorBase* IdentityVectorIteratorBase(NativeLayouts.VectorIteratorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.VectorIteratorBase* IdentityVectorIteratorRef(NativeLayouts.VectorIteratorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.DequeIteratorBase* IdentityDequeIteratorBase(NativeLayouts.DequeIteratorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.DequeIteratorBase* IdentityDequeIteratorRef(NativeLayouts.DequeIteratorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.ContainerBase* ClearContainerBase(NativeLayouts.ContainerBase* self)
	{
		Module1.ClearNativeBlob8Part11((NativeLayouts.NativeBlob8Part11*)self);
		return self;
	}

	internal unsafe static NativeLayouts.ContainerBase* ResetContainerToZero(NativeLayouts.ContainerBase* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static void FreeListNodeFromHead(NativeLayouts.ListAllocatorBase* self, NativeLayouts.ListNode* _Pnode)
	{
		Module1.FreeListNodeMemory((NativeLayouts.ListAllocator*)self, _Pnode);
	}

	internal unsafe static void FreeListNodeFromRoot(NativeLayouts.ListRootRef* self, NativeLayouts.ListNode* _Newnode)
	{
		Module1.FreeListNodeMemory((NativeLayouts.ListAllocator*)self, _Newnode);
	}

	internal unsafe static NativeLayouts.TreeNodeRef* ResetTreeNodeRef(NativeLayouts.TreeNodeRef* self)
	{
		Module1.ClearNativeBlob8Part12((NativeLayouts.NativeBlob8Part12*)self);
		return self;
	}

	internal unsafe static NativeLayouts.TreeNodeRef* ZeroTreeNodeRef(NativeLayouts.TreeNodeRef* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static void FreeVectorNodeFromHead(NativeLayouts.VectorAllocatorBase* self, NativeLayouts.VectorNode* _Pnode)
	{
		Module1.FreeVectorNodeMemory((NativeLayouts.VectorAllocator*)self, _Pnode);
	}

	internal unsafe static NativeLayouts.TreeNodeRefB* ResetTreeNodeRefB(NativeLayouts.TreeNodeRefB* self)
	{
		Module1.ClearNativeBlob8Part13((NativeLayouts.NativeBlob8Part13*)self);
		return self;
	}

	internal unsafe static NativeLayouts.TreeNodeRefB* ZeroTreeNodeRefB(NativeLayouts.TreeNodeRefB* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static void FreeDequeNodeFromHead(NativeLayouts.DequeAllocatorBase* self, NativeLayouts.DequeNode* _Pnode)
	{
		Module1.FreeDequeNodeMemory((NativeLayouts.DequeAllocator*)self, _Pnode);
	}

	internal unsafe static NativeLayouts.NativeBlob8Part11* ZeroTreeHeader(NativeLayouts.NativeBlob8Part11* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static NativeLayouts.NativeBlob8Part12* ZeroTreeSentinelA(NativeLayouts.NativeBlob8Part12* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static NativeLayouts.NativeBlob8Part13* ZeroTreeSentinelB(NativeLayouts.NativeBlob8Part13* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static NativeLayouts.NodeValueSlot* IdentityNodeValueRefAlt(NativeLayouts.NodeValueSlot* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.VectorValueRef* IdentityVectorValueRef(NativeLayouts.VectorValueRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.DequeValueRef* IdentityDequeValueRef(NativeLayouts.DequeValueRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.IteratorBase* ResetIteratorBase(NativeLayouts.IteratorBase* self)
	{
		Module1.ClearNativeBlob8Part11((NativeLayouts.NativeBlob8Part11*)self);
		return self;
	}

	/// <summary>
	/// Equals the overflow cap in AllocateListNodes. Change both together.
	/// </summary>
	internal unsafe static ulong GetMaxListRootCount(NativeLayouts.ListRootRef* self)
	{
		return 461168601842738790UL;
	}

	internal unsafe static NativeLayouts.VectorIteratorBase* ResetVectorIteratorBase(NativeLayouts.VectorIteratorBase* self)
	{
		Module1.ClearNativeBlob8Part12((NativeLayouts.NativeBlob8Part12*)self);
		return self;
	}

	/// <summary>
	/// Equals the overflow cap in AllocateVectorNodes.
	/// </summary>
	internal unsafe static ulong GetMaxVectorIteratorCount(NativeLayouts.VectorIterator* self)
	{
		return 329406144173384850UL;
	}

	internal unsafe static NativeLayouts.DequeIteratorBase* ResetDequeIteratorBase(NativeLayouts.DequeIteratorBase* self)
	{
		Module1.ClearNativeBlob8Part13((NativeLayouts.NativeBlob8Part13*)self);
		return self;
	}

	/// <summary>
	/// Equals the overflow cap in AllocateDequeNodes.
	/// </summary>
	internal unsafe static ulong GetMaxDequeIteratorCount(NativeLayouts.DequeIterator* self)
	{
		return 329406144173384850UL;
	}

	/// <summary>
	/// Must match the cap used when list nodes are allocated.
	/// </summary>
	internal unsafe static ulong GetMaxListAllocatorCount(NativeLayouts.ListAllocator* allocator)
	{
		return 461168601842738790UL;
	}

	internal unsafe static NativeLayouts.ListAllocator* CastListHeadToAllocator(NativeLayouts.ListAllocatorBase* self)
	{
		return (NativeLayouts.ListAllocator*)self;
	}

	/// <summary>
	/// Must match the cap used when vector nodes are allocated.
	/// </summary>
	internal unsafe static ulong GetMaxVectorAllocatorCount(NativeLayouts.VectorAllocator* allocator)
	{
		return 329406144173384850UL;
	}

	internal unsafe static NativeLayouts.VectorAllocator* CastVectorHeadToAllocator(NativeLayouts.VectorAllocatorBase* self)
	{
		return (NativeLayouts.VectorAllocator*)self;
	}

	/// <summary>
	/// Must match the cap used when deque nodes are allocated.
	/// </summary>
	internal unsafe static ulong GetMaxDequeAllocatorCount(NativeLayouts.DequeAllocator* allocator)
	{
		return 329406144173384850UL;
	}

	internal unsafe static NativeLayouts.DequeAllocator* CastDequeHeadToAllocator(NativeLayouts.DequeAllocatorBase* self)
	{
		return (NativeLayouts.DequeAllocator*)self;
	}

	internal unsafe static NativeLayouts.ListAllocator* CastListCompoundToListAllocator(NativeLayouts.NativeBlock98* self)
	{
		return (NativeLayouts.ListAllocator*)self;
	}

	internal unsafe static NativeLayouts.VectorAllocator* CastVectorCompoundToVectorAllocator(NativeLayouts.NativeBlock99* self)
	{
		return (NativeLayouts.VectorAllocator*)self;
	}

	internal unsafe static NativeLayouts.DequeAllocator* CastDequeCompoundToDequeAllocator(NativeLayouts.NativeBlock100* self)
	{
		return (NativeLayouts.DequeAllocator*)self;
	}

	internal unsafe static NativeLayouts.ListNode* ReturnListNodeArg(NativeLayouts.ListRootRef* self, NativeLayouts.ListNode* _Node, NativeLayouts.NodeValueSlot* value)
	{
		return _Node;
	}

	internal unsafe static NativeLayouts.VectorNode* ReturnVectorNodeArg(NativeLayouts.VectorIterator* self, NativeLayouts.VectorNode* _Node, NativeLayouts.VectorValueRef* value)
	{
		return _Node;
	}

	internal unsafe static NativeLayouts.DequeNode* ReturnDequeNodeArg(NativeLayouts.DequeIterator* self, NativeLayouts.DequeNode* _Node, NativeLayouts.DequeValueRef* value)
	{
		return _Node;
	}

	internal static void LogBackupException13(Exception exp)
	{
		// Writes the extended stack trace to the debug window. The exception is not rethrown, so
		// callers carry on after logging.
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException23 stands in another Module1 piece
	internal static void LogBackupException23(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException33 stands in another Module1 piece
	internal static void LogBackupException33(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

	internal unsafe static misc.mwstring* AssignStringIfDifferent(misc.mwstring* self, misc.mwstring* str)
	{
		// Assigning a string to itself is skipped, so the native assign never sees the same object
		// as both source and destination.
		if (self != str)
		{
			Module1.AssignNativeString((NativeLayouts.NativeStringKey*)self, (NativeLayouts.NativeStringKey*)str);
		}
		return self;
	}

	internal static void LogBackupException43(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal unsafe static void ApplyLabelColor(VerifierUtil.LabelAppearance* appearance, VerifierUtil.mwvColor* val)
	{
		// The appearance is treated as starting with its colour field, so the colour is written at
		// the start of the appearance.
		Module1.AssignColor((VerifierUtil.mwvColor*)appearance, val);
	}

	[SecuritySafeCritical]
	internal unsafe static MeldeRix.SimStreamLabelHandler GetSimStreamLabelHandlerTarget(msclr.GcHandleHolder* handle)
	{
		// The holder's first word is the raw GCHandle value written by
		// AllocateSimStreamLabelHandle. It must not be zero here, because that handle is freed or
		// was never set.
		IntPtr p = new IntPtr(*(long*)handle);
		GCHandle gchandle = (GCHandle)p;
		return (MeldeRix.SimStreamLabelHandler)gchandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSimStreamLabelHandle(msclr.GcHandleHolder* handle)
	{
		// Frees the handle and zeroes the holder, so a later lookup on the same holder does not
		// reuse a freed handle. Calling this twice frees a zero handle.
		IntPtr p = new IntPtr(*(long*)handle);
		GCHandle gchandle = (GCHandle)p;
		gchandle.Free();
		*(long*)handle = 0L;
	}

	internal unsafe static msclr.GcHandleHolder* AllocateSimStreamLabelHandle(msclr.GcHandleHolder* handle, MeldeRix.SimStreamLabelHandler t)
	{
		// Allocates a normal, not pinned, GCHandle that keeps the handler alive until
		// FreeSimStreamLabelHandle runs. The holder owns this handle.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(long*)handle = (long)intPtr.ToPointer();
		return handle;
	}

	internal static void LogBackupException52(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal static void LogBackupException62(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal static void LogBackupException72(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal static void LogBackupException82(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal static MeldeRix.DrawingColorWrapper ParseHexColor(string hexString)
	{
		// FromHtml accepts "#RRGGBB" and named colours, and throws on text it cannot parse. An
		// empty string gives Color.Empty.
		System.Drawing.Color color = System.Drawing.ColorTranslator.FromHtml(hexString);
		return new MeldeRix.DrawingColorWrapper(color);
	}

	internal static void LogBackupException92(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal static void LogBackupException102(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal static void LogBackupException112(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal static void LogBackupException122(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal static void LogBackupException132(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AreLineDisplayAttributesEqual(MeldeRix.LineDisplayAttributes left, MeldeRix.LineDisplayAttributes right)
	{
		bool result;
		// Two nulls compare equal, and null against a non-null is unequal. Otherwise the left
		// object's Equals decides.
		if (left == null)
		{
			result = (right == null);
		}
		else
		{
			result = left.Equals(right);
		}
		return result;
	}

	internal static MeldeRix.Util.Optional<MeldeRix.Util.ValueTuple<MeldeRix.Vectorf, MeldeRix.Vectorf>> CombineVectorPair(int unused, MeldeRix.Util.Optional<MeldeRix.Vectorf> p1, MeldeRix.Util.Optional<MeldeRix.Vectorf> p2)
	{
		MeldeRix.Util.Optional<MeldeRix.Util.ValueTuple<MeldeRix.Vectorf, MeldeRix.Vectorf>> result;
		// The pair is produced only when both inputs have values. If either is missing the result
		// is None.
		if (p1.HasValue && p2.HasValue)
		{
			MeldeRix.Vectorf second = p2.Value;
			result = MeldeRix.Util.Optional.Some<MeldeRix.Util.ValueTuple<MeldeRix.Vectorf, MeldeRix.Vectorf>>(MeldeRix.Util.ValueTuple.Create<MeldeRix.Vectorf, MeldeRix.Vectorf>(p1.Value, second));
		}
		else
		{
			result = MeldeRix.Util.Optional.None<MeldeRix.Util.ValueTuple<MeldeRix.Vectorf, MeldeRix.Vectorf>>();
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSliceLinesRenderer(MeldeRix.ToolpathSliceRenderer u)
	{
		return u as MeldeRix.ToolpathSliceLinesRenderer != null;
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException14 stands in another Module1 piece
	internal static void LogBackupException14(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

	internal static void DoNothing()
	{
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException15 stands in another Module1 piece
	internal static void LogBackupException15(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

	/// <summary>
	/// Formats pairs as "[(name, value);(name, value)]" with the final ";" replaced by "]". For
	/// ("X", 1.5) the result is "[(X, 1.5)]". Values use the current culture.
	/// </summary>
	internal static string FormatAxisValues(List<MeldeRix.Pair<string, float>> axisValues)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		stringBuilder.Append("[");
		foreach (MeldeRix.Pair<string, float> pair in axisValues)
		{
			float second = pair.Second;
			string first = pair.First;
			stringBuilder.AppendFormat("({0}, {1});", first, second);
		}
		// Length 1 means only "[" was written, so no pairs were given. The result is then "[]".
		if (stringBuilder.Length == 1)
		{
			stringBuilder.Append("]");
			return stringBuilder.ToString();
		}
		int startIndex = stringBuilder.Length - 1;
		// Turns the trailing separator of the last pair into the closing bracket.
		stringBuilder.Replace(";", "]", startIndex, 1);
		return stringBuilder.ToString();
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException16 stands in another Module1 piece
	internal static void LogBackupException16(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException17 stands in another Module1 piece
	internal static void LogBackupException17(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException18 stands in another Module1 piece
	internal static void LogBackupException18(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

	[SecuritySafeCritical]
	internal unsafe static MeldeRix.ManagedTool GetManagedToolTarget(msclr.GawHandle* handle)
	{
		// Reads a GCHandle stored as a raw word in the same way as the label-handler holder. The
		// cast throws if the target is not a ManagedTool.
		IntPtr p = new IntPtr(*(long*)handle);
		GCHandle gchandle = (GCHandle)p;
		return (MeldeRix.ManagedTool)gchandle.Target;
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException19 stands in another Module1 piece
	internal static void LogBackupException19(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException20 stands in another Module1 piece
	internal static void LogBackupException20(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBeyondTolerance(double* val, double* prec)
	{
		bool isBeyond;
		// Written as a negated "<=" so that a NaN value or tolerance counts as beyond tolerance.
		if (!(Math.Abs(*val) <= *prec))
		{
			isBeyond = true;
		}
		else
		{
			isBeyond = false;
		}
		return isBeyond;
	}

	internal unsafe static double GetAbsoluteValue(double* rValue)
	{
		return Math.Abs(*rValue);
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException21 stands in another Module1 piece
	internal static void LogBackupException21(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

	/// <summary>
	/// Moves the point along the move by the wire height of the chosen holder: the upper holder
	/// uses the UV height and the lower the XY height. A height of zero leaves the point unchanged.
	/// </summary>
	internal static void OffsetPointByWireHeight(MeldeRix.Vectorf point, MeldeRix.VerifyMove move, MeldeRix.OperationInfo operation, [MarshalAs(UnmanagedType.U1)] bool isUpperWireHolder)
	{
		float height;
		if (isUpperWireHolder)
		{
			height = operation.UVWireHeight;
		}
		else
		{
			height = operation.XYWireHeight;
		}
		if (height != 0f)
		{
			MeldeRix.Vectorf start = move.GetPosition(false);
			// The offset is the move's end position minus its start, scaled by the height. It is
			// not normalised, so the shift grows with the length of the move.
			MeldeRix.Vectorf offset = move.GetPosition(true) - start;
			offset *= height;
			// Changes the caller's Vectorf in place. This method returns nothing.
			point.AddThis(offset);
		}
	}

	internal static void OffsetPointByToolCenterComp(MeldeRix.Vectorf point, MeldeRix.VerifyMove move, MeldeRix.OperationInfo operation)
	{
		if (operation.toolCenterCompOffset != 0f)
		{
			// The orientation is normalised first, so the shift has length toolCenterCompOffset
			// along the start orientation.
			MeldeRix.Vectorf offset = move.GetOrientation(false).Normalized();
			offset = operation.toolCenterCompOffset * offset;
			point.AddThis(offset);
		}
	}

	internal static void ApplyRotaryTransform(MeldeRix.Vectorf pointOrVector, MeldeRix.VerifyMove move)
	{
		// Only moves that carry rotary data and no threading data are rotated. All others leave
		// the point unchanged.
		if (move.MoveData.Value.RotaryData.HasValue && !move.MoveData.Value.ThreadingData.HasValue)
		{
			MeldeRix.RotaryData value = move.MoveData.Value.RotaryData.Value;
			// The angle is negated, so the point is turned back by the move's rotary angle, in
			// degrees, about the given axis and base point.
			float angle = -value.Angle;
			MeldeRix.Vectorf basePoint = value.BasePoint;
			MeldeRix.TransformationMatrixManaged transform = MeldeRix.TransformationMatrixManaged.Create3dRotation(value.Axis, basePoint, angle, MeldeRix.AngleUnit.Degree);
			// Transformed as a point, including the base-point shift.
			pointOrVector.TransformPoint(transform);
		}
	}

	internal static void ApplyRotaryTransformToVector(MeldeRix.Vectorf vector, MeldeRix.VerifyMove move)
	{
		if (move.MoveData.Value.RotaryData.HasValue && !move.MoveData.Value.ThreadingData.HasValue)
		{
			MeldeRix.RotaryData value = move.MoveData.Value.RotaryData.Value;
			// A direction is rotated about an axis through the origin, so no base-point shift applies.
			MeldeRix.Vectorf origin = new MeldeRix.Vectorf();
			MeldeRix.TransformationMatrixManaged transform = MeldeRix.TransformationMatrixManaged.Create3dRotation(value.Axis, origin, -value.Angle, MeldeRix.AngleUnit.Degree);
			vector.TransformPoint(transform);
		}
	}

	/// <summary>
	/// Order matters: both offsets are taken in the unrotated frame, then the rotation is applied
	/// to the shifted point.
	/// </summary>
	internal static void ApplyAllOffsets(MeldeRix.Vectorf point, MeldeRix.VerifyMove move, MeldeRix.OperationInfo operation, [MarshalAs(UnmanagedType.U1)] bool isUpperWireHolder)
	{
		Module1.OffsetPointByWireHeight(point, move, operation, isUpperWireHolder);
		Module1.OffsetPointByToolCenterComp(point, move, operation);
		Module1.ApplyRotaryTransform(point, move);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AlwaysTrueAngleRange(cadcam.AngleRange* self, double value)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AlwaysTrueCoordinateSpan(cadcam.CoordinateSpan* self, double value)
	{
		return true;
	}

	/// <summary>
	/// Updates the running min and max along one coordinate for a sweep that starts at angle 0 and
	/// ends at alpha radians. The angle found here is where the coordinate is stationary, and only
	/// angles up to alpha count as reached.
	/// </summary>
	internal unsafe static void UpdateMinMaxCoordinates(cadcam.CoordinateSpan* self, double alpha, double ortoPointCoordinate, double startVectorCoordinate, double* minCoord, double* maxCoord)
	{
		// Atan2 gives the stationary angle in (-pi, pi]. Example: ortoPointCoordinate 1 and
		// startVectorCoordinate 1 give pi/4.
		double angle = Math.Atan2(ortoPointCoordinate, startVectorCoordinate);
		// Folds negative angles into [0, pi], so the second candidate below is always this angle
		// plus or minus pi.
		if (angle < 0.0)
		{
			angle += 3.1415926535897931;
		}
		// The coordinate at the stationary angle. For the pi/4 example this is
		// cos(pi/4)+sin(pi/4), about 1.414, the length of the (1, 1) pair.
		double value = Module1.Cos(angle) * startVectorCoordinate + Module1.Sin(angle) * ortoPointCoordinate;
		if (angle <= alpha)
		{
			if (*minCoord > value)
			{
				*minCoord = value;
			}
			// The max is written whenever it is not already greater, so a value equal to the
			// current max is written again with no change.
			if (!(*maxCoord > value))
			{
				*maxCoord = value;
			}
		}
		// The opposite stationary point lies half a turn away. It is kept inside [0, 2pi) by
		// adding or subtracting pi. In the example this gives 5pi/4.
		angle = ((angle < 3.1415926535897931) ? (angle + 3.1415926535897931) : (angle - 3.1415926535897931));
		if (angle <= alpha)
		{
			// Half a turn away the cosine and sine both change sign, so the coordinate there is
			// the negated value: about -1.414 in the example.
			value = -value;
			if (*minCoord > value)
			{
				*minCoord = value;
			}
			if (!(*maxCoord > value))
			{
				*maxCoord = value;
			}
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsArc3d(MeldeRix.Geometry3d u)
	{
		return u as MeldeRix.Arc3d != null;
	}

	internal static double SqrtClampedToZero(double value)
	{
		// Negative inputs, such as small rounding errors below zero, are clamped so the result is
		// 0 instead of NaN. A NaN input still gives NaN.
		if (value < 0.0)
		{
			value = 0.0;
		}
		return Math.Sqrt(value);
	}

	internal unsafe static void SwapBooleans(bool* _Left, bool* _Right)
	{
		// Copies the raw bytes, so any nonzero byte in the right slot moves across as is, while
		// the left byte is kept as a bool.
		bool left = *(byte*)_Left != 0;
		*(byte*)_Left = *(byte*)_Right;
		*_Right = left;
	}

	internal unsafe static double MaxOfThree(double* v1, double* v2, double* v3)
	{
		double second = *v2;
		double third = *v3;
		double maxOfLast;
		// Ties and NaN comparisons fall to the later argument: v3 over v2, and the pair's max over
		// v1.
		if (second > third)
		{
			maxOfLast = second;
		}
		else
		{
			maxOfLast = third;
		}
		double max;
		if (*v1 > maxOfLast)
		{
			max = *v1;
		}
		else
		{
			max = maxOfLast;
		}
		return max;
	}

	internal unsafe static bool* IdentityBoolPtr(bool* _Arg)
	{
		return _Arg;
	}

	internal static void LogBackupException222(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

	internal unsafe static ushort* IdentityUShortPtr(ushort* _Arg)
	{
		return _Arg;
	}

	internal static void LogBackupException232(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException24 stands in another Module1 piece
	internal static void LogBackupException24(Exception exp)
	{
		string str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
	}
#endif

	internal unsafe static void NoOpCheckRevolvedTool(cadcam.mwToolCaster.mwCasting2RevolvedChecker* checker, cadcam.mwRevolvedTool* tool)
	{
	}
}
