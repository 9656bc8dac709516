/*
 * Low-level pointer helpers that walk and edit native memory laid out as flat arrays, list heads,
 * tree nodes and single-pointer holders. Iteration copies the first 8 bytes of a container into an
 * iterator, steps that address by a fixed element size (8, 12, 32 or 36 bytes) and reads it back
 * as an element pointer. An iterator therefore has to be loaded from its container before it is
 * advanced, compared or dereferenced. Other methods forward to native routines that copy, destroy
 * and allocate elements, look up tree keys and do wide-character file I/O, and several log caught
 * exceptions through DebugWin. The class declares no fields, so all state lives in the memory the
 * caller passes in.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using MeldeRix;
using MeldeRix.Util;

internal partial class Module1
{
	/// <summary>
	/// Overwrites the iterator with _UIt as is, with no check; AdvanceIteratorPointer then steps
	/// from this address in 32-byte units.
	/// </summary>
	internal static unsafe void AssignIteratorPointer(NativeLayouts.SizeStorage** _It, NativeLayouts.SizeStorage* _UIt)
	{
		*_It = _UIt;
	}

	/// <summary>
	/// Only list, reinterpreted as fgt, and _Val reach apcn; copyTag and tag are not read.
	/// </summary>
	internal static unsafe NativeLayouts.NativeBlob72Part01* ConvertAndCopyNode(NativeLayouts.fgc* list, NativeLayouts.fho* _Val, NativeLayouts.fgc._Copy_tag copyTag, NativeLayouts.hh tag)
	{
		return apcn((NativeLayouts.fgt*)list, _Val);
	}

	internal static unsafe VerifierUtil.mwShaderRenderer.Component_LightingDirectional** ReturnLightingPointer(VerifierUtil.mwShaderRenderer.Component_LightingDirectional** _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe VerifierUtil.mwShaderRenderer.Component_LightingDirectional** ReturnLightingPointerAt(VerifierUtil.mwShaderRenderer.Component_LightingDirectional** _Src, long offset)
	{
		return _Src;
	}

	internal static unsafe void AssignLightingPointer(VerifierUtil.mwShaderRenderer.Component_LightingDirectional*** _It, VerifierUtil.mwShaderRenderer.Component_LightingDirectional** _UIt)
	{
		*_It = _UIt;
	}

	internal static unsafe VerifierUtil.mwShaderRenderer.Component** ReturnComponentPointer(VerifierUtil.mwShaderRenderer.Component** _Src, long offset)
	{
		return _Src;
	}

	internal static unsafe void AssignComponentPointer(VerifierUtil.mwShaderRenderer.Component*** _It, VerifierUtil.mwShaderRenderer.Component** _UIt)
	{
		*_It = _UIt;
	}

	/// <summary>
	/// Moves the stored address by _Off elements of 8 bytes, the width read through long*. A
	/// negative _Off moves backward. Example: address 0x1000 with _Off 3 becomes 0x1018.
	/// </summary>
	internal static unsafe void AdvanceComponentPointer(VerifierUtil.mwShaderRenderer.Component*** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 8L;
	}

	internal static unsafe NativeLayouts.fhf* ReturnNodePointer(NativeLayouts.fhf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts._One_then_variadic_args_t* ReturnVariadicTagPointer(NativeLayouts._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Works like AdvanceComponentPointer but with a 32-byte stride: address 0x2000 with _Off 2
	/// becomes 0x2040, and _Off -1 gives 0x1FE0.
	/// </summary>
	internal static unsafe void AdvanceIteratorPointer(NativeLayouts.SizeStorage** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 32L;
	}

	/// <summary>
	/// Passes the node to FreeFhgNode after reinterpreting list as fgs; the list address itself is
	/// unchanged.
	/// </summary>
	internal static unsafe void DetachStreamNode(NativeLayouts.fgt* list, NativeLayouts.NativeBlob72Part01* _Pnode)
	{
		FreeFhgNode((NativeLayouts.fgs*)list, _Pnode);
	}

	/// <summary>
	/// Same arithmetic as AdvanceComponentPointer; the random_access_iterator_tag argument is not
	/// read.
	/// </summary>
	internal static unsafe void AdvanceComponentPointerRandom(VerifierUtil.mwShaderRenderer.Component*** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 8L;
	}

	internal static unsafe void AdvanceIteratorPointerRandom(NativeLayouts.SizeStorage** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 32L;
	}

	internal static unsafe NativeLayouts.SizeStorage* ReturnIteratorPointer(NativeLayouts.SizeStorage* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.fho* ReturnNodeRef(NativeLayouts.fho* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.SizeStorage* ReturnIteratorArg(NativeLayouts.SizeStorage* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructIteratorAt(NativeLayouts.fgv* allocator, NativeLayouts.SizeStorage* _Ptr, NativeLayouts.SizeStorage* source)
	{
		bfdc(_Ptr, source);
	}

	/// <summary>
	/// Writes the extended stack trace to the debug window with a fixed "Backup Exception: "
	/// prefix. Every LogStackTraceOn… method in this class has this same body and differs only in
	/// name.
	/// </summary>
	internal static void LogStackTraceOnFailure(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	internal static unsafe bool IsAnyIterationDone(boost.foreach_detail_.auto_any_base* cursor)
	{
		return false;
	}

	/// <summary>
	/// Clears the caller's flag and returns false, so a call can both reset the flag and serve as a
	/// false expression.
	/// </summary>
	internal static unsafe bool ResetFlagReturnFalse(bool* flag)
	{
		*flag = false;
		return false;
	}

	internal static unsafe bool NodeNameMatches(MeldeRix.NodeHasName* predicate, cncsim.mwMachineItemNode* node)
	{
		// True only when ahyg returns zero when given the key that atoi takes from the node and
		// the key held in the predicate. Any non-zero result, positive or negative, counts as a
		// mismatch.
		return ahyg((NativeLayouts.NativeStringKey*)atoi(node), (NativeLayouts.NativeStringKey*)predicate) == 0;
	}

	/// <summary>
	/// Runs ahzq on the list first, then frees the 24-byte block only when bit 0 of flags is set;
	/// other bits are ignored. The pointer is returned in both cases, so after a freeing call it
	/// refers to released memory and is not to be dereferenced.
	/// </summary>
	internal static unsafe void* ReleaseStockNodes(NativeLayouts.bnd* list, uint flags)
	{
		ahzq(list);
		if ((flags & 1u) != 0u)
		{
			delete(list, 24ul);
		}
		return list;
	}

	internal static unsafe msclr.bmz* CloneGcHandle(msclr.bmz* target, msclr.bmz* source)
	{
		// source holds a GCHandle encoded as a 64-bit IntPtr; FromIntPtr throws
		// InvalidOperationException if that value is zero.
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		// Allocates a new Normal handle to the same object rather than copying the handle value.
		// Target and source therefore own separate handles that each need their own Free, and the
		// source handle stays valid.
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target));
		*(void**)target = copy.ToPointer();
		return target;
	}

	/// <summary>
	/// Duplicates the handle the same way as CloneGcHandle, for the bna layout.
	/// </summary>
	internal static unsafe msclr.bna* CloneGcHandleSecond(msclr.bna* target, msclr.bna* source)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)source));
		IntPtr copy = GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target));
		*(void**)target = copy.ToPointer();
		return target;
	}

	/// <summary>
	/// The list's first 8 bytes hold the address of its first node. GetStockNodeHead reads them
	/// directly, while SetStockNodeHead goes through apea.
	/// </summary>
	internal static unsafe cncsim.mwStockNode* GetStockNodeHead(NativeLayouts.bnd* list)
	{
		return *(cncsim.mwStockNode**)list;
	}

	internal static unsafe void SetStockNodeHead(NativeLayouts.bnd* list, cncsim.mwStockNode* _Val)
	{
		apea(list, _Val);
	}

	internal static unsafe NativeLayouts.bny* ReturnAllocatorRef(NativeLayouts.bny* allocator, NativeLayouts.bny* _Al)
	{
		return allocator;
	}

	internal static unsafe boost.fit* CreateNullForeachState(NativeLayouts.bnd* list, int value)
	{
		return null;
	}

	internal static unsafe boost.@foreach.fiu* CreateNullForeachCursor(NativeLayouts.bnd** list, boost_foreach_argument_dependent_lookup_hack hack)
	{
		return null;
	}

	internal static unsafe boost.mpl.fiv* CreateNullForeachEnd(boost.@foreach.fiu* cursor)
	{
		return null;
	}

	internal static unsafe boost.@foreach.fiw* CreateNullForeachRange(NativeLayouts.bnd** list, boost_foreach_argument_dependent_lookup_hack hack)
	{
		return null;
	}

	internal static unsafe boost.mpl.fix* CreateNullForeachPair(boost.mpl.fiv* first, boost.@foreach.fiw* second)
	{
		return null;
	}

	internal static unsafe boost.mpl.fiy* CreateNullForeachResult(boost.fit* state, boost.mpl.fix* pair)
	{
		return null;
	}

	/// <summary>
	/// Stores the list pointer in the wrapper's first 8 bytes; the tag is not read.
	/// </summary>
	internal static unsafe boost.foreach_detail_.fiz* WrapForeachCursor(boost.foreach_detail_.fiz* wrapper, NativeLayouts.bnd* t, boost.mpl.ews* tag)
	{
		*(NativeLayouts.bnd**)wrapper = t;
		return wrapper;
	}

	internal static unsafe boost.fja* CreateNullForeachSource(NativeLayouts.bnd* list)
	{
		return null;
	}

	internal static unsafe boost.foreach_detail_.fjb* CreateNullForeachIterator(NativeLayouts.bnd* list, boost.fjc* tag)
	{
		return null;
	}

	/// <summary>
	/// Cursors are equal when their first 8 bytes, the current element addresses, match. This
	/// serves as the end test while AdvanceAnyCursor steps 32 bytes at a time.
	/// </summary>
	internal static unsafe bool AnyCursorsEqual(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.auto_any_base* end, boost.foreach_detail_.fjb* tag)
	{
		return *(long*)cur == *(long*)end;
	}

	/// <summary>
	/// Steps the cursor one 32-byte element forward with no end check, so the caller compares
	/// against the end cursor before dereferencing.
	/// </summary>
	internal static unsafe void AdvanceAnyCursor(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.fjb* tag)
	{
		*(long*)cur = *(long*)cur + 32L;
	}

	/// <summary>
	/// Returns the current address itself as the node pointer, so nodes lie back to back in 32-byte
	/// slots.
	/// </summary>
	internal static unsafe cncsim.mwStockNode* GetAnyCursorNode(boost.foreach_detail_.auto_any_base* cur, boost.foreach_detail_.fjb* tag)
	{
		return *(cncsim.mwStockNode**)cur;
	}

	internal static unsafe cncsim.mwStockNode* GetIteratorNode(NativeLayouts.Block8Slot53* _It)
	{
		return *(cncsim.mwStockNode**)_It;
	}

	/// <summary>
	/// Forwards the _First.._Last range and _Dest to apgg, with the list reinterpreted as its
	/// allocator, and returns apgg's result.
	/// </summary>
	internal static unsafe cncsim.mwStockNode* CopyStockNodesTo(NativeLayouts.bnd* list, cncsim.mwStockNode* _First, cncsim.mwStockNode* _Last, cncsim.mwStockNode* _Dest)
	{
		return apgg(_First, _Last, _Dest, (NativeLayouts.bny*)list);
	}

	/// <summary>
	/// Takes the list by double pointer and stores the list pointer it refers to. The wrapper ends
	/// in the same state WrapForeachCursor produces.
	/// </summary>
	internal static unsafe boost.foreach_detail_.fiz* WrapForeachCursorRef(boost.foreach_detail_.fiz* wrapper, NativeLayouts.bnd** t)
	{
		*(long*)wrapper = *(long*)t;
		return wrapper;
	}

	internal static unsafe cncsim.mwStockNode* DereferenceNodeIterator(NativeLayouts.Block8Slot53* iterator)
	{
		return *(cncsim.mwStockNode**)iterator;
	}

	/// <summary>
	/// Advances in place by one 32-byte node and returns the same iterator, so calls can be
	/// chained. It pairs with AssignNodeIterator or InitNodeIteratorFromList, which load the head
	/// address.
	/// </summary>
	internal static unsafe NativeLayouts.Block8Slot53* AdvanceNodeIterator(NativeLayouts.Block8Slot53* iterator)
	{
		*(long*)iterator = *(long*)iterator + 32L;
		return iterator;
	}

	internal static unsafe cncsim.mwStockNode* DereferenceNodeIteratorAlt(NativeLayouts.Block8Slot53* iterator)
	{
		return *(cncsim.mwStockNode**)iterator;
	}

	internal static unsafe NativeLayouts.bnd* ReturnStockList(NativeLayouts.bnd* o)
	{
		return o;
	}

	internal static unsafe NativeLayouts.bnd** CastToStockListPtr(boost.foreach_detail_.auto_any_base* any)
	{
		return (NativeLayouts.bnd**)any;
	}

	/// <summary>
	/// Copies the list's first 8 bytes, the head node address, into the iterator;
	/// InitNodeIteratorFromList does the same.
	/// </summary>
	internal static unsafe NativeLayouts.Block8Slot53* AssignNodeIterator(NativeLayouts.Block8Slot53* iterator, NativeLayouts.bnd* list)
	{
		*(long*)iterator = *(long*)list;
		return iterator;
	}

	internal static unsafe NativeLayouts.Block8Slot53* CastToNodeIterator(boost.foreach_detail_.auto_any_base* any)
	{
		return (NativeLayouts.Block8Slot53*)any;
	}

	internal static unsafe void NoOpNodeRange(NativeLayouts.Block8Slot53* _First, NativeLayouts.Block8Slot53* _Last)
	{
	}

	internal static unsafe void AssignNodeIteratorFromPtr(NativeLayouts.Block8Slot53* _It, cncsim.mwStockNode** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void SetNodeReference(NativeLayouts.Block8Slot22* reference, cncsim.mwStockNode* _It)
	{
		*(cncsim.mwStockNode**)reference = _It;
	}

	internal static unsafe cncsim.mwStockNode* ReturnNodePtr(cncsim.mwStockNode* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe long NodeIteratorDistance(NativeLayouts.Block8Slot53* iterator, NativeLayouts.Block8Slot22* _Right)
	{
		// Subtraction binds tighter than >>, so this is (left - right) >> 5, a byte difference
		// divided by the 32-byte node size. Example: 0x2040 and 0x2000 give 64 >> 5 = 2. For exact
		// multiples of 32 a negative difference gives the matching negative count, because >> on
		// long is arithmetic.
		return *(long*)iterator - *(long*)_Right >> 5;
	}

	internal static unsafe long NodeBidirectionalDistance(NativeLayouts.Block8Slot22* iterator, NativeLayouts.Block8Slot22* _Right)
	{
		// Same 32-byte distance computation as NodeIteratorDistance, for Block8Slot22 iterators.
		return *(long*)iterator - *(long*)_Right >> 5;
	}

	internal static unsafe NativeLayouts.Block8Slot53* InitNodeIteratorFromList(NativeLayouts.Block8Slot53* iterator, NativeLayouts.bnd* list)
	{
		*(long*)iterator = *(long*)list;
		return iterator;
	}

	internal static unsafe bool IsSpecialMachineNode(cncsim.fjg* predicate, cncsim.mwMachineItemNode* node)
	{
		// && short-circuits, so atoo is called only when atot returns true. The result is true
		// only for nodes that pass atot and whose type is Stock.
		return atot(node) && atoo(node) == cncsim.mwNodeType.Stock;
	}

	internal static unsafe cncsim.mwStockNode* ReturnStockNodePtr(cncsim.mwStockNode* _Arg)
	{
		return _Arg;
	}

	internal static void LogStackTraceOnError(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	internal static void LogStackTraceOnAbort(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	internal static void LogStackTraceOnClose(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	internal static void WriteFloatVector(TextWriter writer, Vectorf vector)
	{
		Point3d<float> point = vector;
		// "0.###" prints up to three decimals and drops trailing zeros, so (1.5, 2, 0.12345)
		// writes <1.5,2,0.123>. Formatting uses the writer's FormatProvider, so the decimal
		// separator follows its culture.
		writer.Write("<{0:0.###},{1:0.###},{2:0.###}>", point.X, point.Y, point.Z);
	}

	internal static void WriteDoubleVector(TextWriter writer, Vectord vector)
	{
		// Same output layout as WriteFloatVector, for double components.
		Point3d<double> point = vector;
		writer.Write("<{0:0.###},{1:0.###},{2:0.###}>", point.X, point.Y, point.Z);
	}

	/// <summary>
	/// Reinterprets the first 4 bytes of value as a float; ReadDoubleValue reads the first 8 bytes
	/// as a double.
	/// </summary>
	internal static unsafe float ReadFloatValue(cadcam.ata* value)
	{
		return *(float*)value;
	}

	internal static unsafe double ReadDoubleValue(cadcam.nc* value)
	{
		return *(double*)value;
	}

	internal static unsafe cadcam.FloatValue* CastToDwPointer(cadcam.ata* value)
	{
		return (cadcam.FloatValue*)value;
	}

	internal static unsafe cadcam.DoubleValue* CastToDvPointer(cadcam.nc* value)
	{
		return (cadcam.DoubleValue*)value;
	}

	internal static void LogStackTraceOnWrite(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	internal static void LogStackTraceOnReset(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	/// <summary>
	/// Ignores its argument and returns the same 1e-6 tolerance that FloatsNearlyEqual applies.
	/// </summary>
	internal static float FloatEpsilon(float value)
	{
		return 1e-06f;
	}

	internal static float FloatMinNormal(float value)
	{
		// Ignores its argument and returns the smallest positive normal single-precision value,
		// 2^-126.
		return 1.1754944e-38f;
	}

	internal static void LogStackTraceOnStop(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	internal static unsafe NativeLayouts.azi* GetSentinelPointer(NativeLayouts.aoa* holder)
	{
		// Reads the pointer stored in holder and returns the address 32 bytes past it, not the
		// holder's own address; GetSentinelPointerAlt and both GetSentinelFromNode variants
		// compute the same value. A zeroed holder yields address 32.
		return (NativeLayouts.azi*)(*(long*)holder + 32L);
	}

	internal static unsafe void ClearContainer(NativeLayouts.we* container)
	{
		afta(container);
	}

	internal static unsafe cadcam.Point3* GetElementAt12(NativeLayouts.RecordStorage* storage, ulong _Pos)
	{
		// Returns element _Pos of a 12-byte-per-element array whose base address is the storage's
		// first 8 bytes. _Pos 3 gives base + 36, and there is no bounds check.
		return (cadcam.Point3*)((long)(_Pos * 12ul) + *(long*)storage);
	}

	internal static unsafe NativeLayouts.cc.__l2.ia* InitIteratorFromContainer(NativeLayouts.cc.__l2.ia* iterator, NativeLayouts.RecordStorage* _This)
	{
		*(NativeLayouts.RecordStorage**)iterator = _This;
		return iterator;
	}

	internal static unsafe void SetElementAt12(NativeLayouts.RecordStorage* storage, cadcam.Point3* _Val)
	{
		apjm(storage, _Val);
	}

	internal static unsafe NativeLayouts.azi* ReturnAziRef(NativeLayouts.azi* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeLayouts.azi* GetSentinelPointerAlt(NativeLayouts.aoa* holder)
	{
		return (NativeLayouts.azi*)(*(long*)holder + 32L);
	}

	internal static unsafe NativeLayouts.azi* GetSentinelFromNode(NativeLayouts.avx* node)
	{
		return (NativeLayouts.azi*)(*(long*)node + 32L);
	}

	internal static unsafe NativeLayouts.bap* CastToBapPointer(NativeLayouts.aug* tree)
	{
		return (NativeLayouts.bap*)tree;
	}

	internal static unsafe NativeLayouts.avx* StoreLookupKey(NativeLayouts.arf* tree, NativeLayouts.avx* result, long* _Keyval)
	{
		*(long*)result = (long)apkx(tree, _Keyval);
		return result;
	}

	internal static unsafe bool CompareKeysLess(NativeLayouts.bap* comparer, long* _Left, long* _Right)
	{
		// Strict less-than on the 64-bit keys, so equal keys compare false in both directions; the
		// comparer argument is not read.
		return *_Left < *_Right;
	}

	internal static unsafe void NoOpElementRange(NativeLayouts.we* container, cadcam.XlVertex* first, cadcam.XlVertex* last)
	{
	}

	internal static unsafe NativeLayouts.azi* ReturnAziRefAlt(NativeLayouts.azi* _Val)
	{
		return _Val;
	}

	internal static unsafe NativeLayouts.bap* CastToBapPointerFromAxe(NativeLayouts.NativeBlock127* block)
	{
		return (NativeLayouts.bap*)block;
	}

	internal static unsafe NativeLayouts.azi* GetSentinelFromNodeAlt(NativeLayouts.avx* node)
	{
		return (NativeLayouts.azi*)(*(long*)node + 32L);
	}

	internal static unsafe long* CastToLongPointer(NativeLayouts.arf* tree, NativeLayouts.azi* _Val)
	{
		return (long*)_Val;
	}

	internal static unsafe void MoveElementsTo(NativeLayouts.we* container, cadcam.XlVertex* _First, cadcam.XlVertex* _Last, cadcam.XlVertex* _Dest)
	{
		// Forwards to afws with the container reinterpreted as its allocator;
		// MoveElementsToWithTag does the same and ignores its tag.
		afws(_First, _Last, _Dest, (NativeLayouts.yg*)container);
	}

	internal static unsafe void MoveElementsToWithTag(NativeLayouts.we* container, cadcam.XlVertex* _First, cadcam.XlVertex* _Last, cadcam.XlVertex* _Dest, NativeLayouts.hh tag)
	{
		afws(_First, _Last, _Dest, (NativeLayouts.yg*)container);
	}

	/// <summary>
	/// Writes only the low 32 bits of newPtIndex into the vertex's first 4 bytes; in an unchecked
	/// context 0x1_0000_0002 is stored as 2.
	/// </summary>
	internal static unsafe void SetPointIndex(cadcam.XlVertex* vertex, ulong newPtIndex)
	{
		*(uint*)vertex = (uint)newPtIndex;
	}

	internal static unsafe NativeLayouts.bba* StoreKeyInNode(NativeLayouts.aps* tree, NativeLayouts.bba* result, long* _Keyval)
	{
		aplz(tree, result, _Keyval);
		return result;
	}

	internal static unsafe cadcam.Point3* ReturnDrPointer(cadcam.Point3* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.azi* ReturnAziRefSecond(NativeLayouts.azi* _Val)
	{
		return _Val;
	}

	internal static unsafe long* CastToLongPointerFromAzi(NativeLayouts.azi* _Val)
	{
		return (long*)_Val;
	}

	internal static unsafe NativeLayouts.NativeBlob16Part06* CastToAvvPointer(NativeLayouts.aug* tree)
	{
		return (NativeLayouts.NativeBlob16Part06*)tree;
	}

	internal static unsafe bool CompareKeysLessAlt(NativeLayouts.arf* tree, long* _Left, long* _Right)
	{
		return *_Left < *_Right;
	}

	internal static unsafe cadcam.XlVertex* MoveElementsReturnEnd(NativeLayouts.we* container, cadcam.XlVertex* _First, cadcam.XlVertex* _Last, cadcam.XlVertex* _Dest)
	{
		return apmb(_First, _Last, _Dest, (NativeLayouts.yg*)container);
	}

	internal static unsafe cadcam.XlVertex* GetElementAt36(NativeLayouts.we* container, ulong _Pos)
	{
		// Uses a 36-byte stride from the container's base address, so _Pos 2 gives base + 72. This
		// matches the step of AdvanceIterator36.
		return (cadcam.XlVertex*)((long)(_Pos * 36ul) + *(long*)container);
	}

	internal static unsafe void* DestroyContainerAndFree(NativeLayouts.we* container, uint flags)
	{
		// Performs the same afta step as ClearContainer, then frees the 24-byte container block
		// only when bit 0 of flags is set; the pointer is returned either way.
		afta(container);
		if ((flags & 1u) != 0u)
		{
			delete(container, 24ul);
		}
		return container;
	}

	internal static unsafe void* DestroyMxContainerAndFree(NativeLayouts.RecordStorage* storage, uint flags)
	{
		// Follows the DestroyContainerAndFree pattern, but the first step is afhj.
		afhj(storage);
		if ((flags & 1u) != 0u)
		{
			delete(storage, 24ul);
		}
		return storage;
	}

	internal static unsafe NativeLayouts.NativeBlock93* CastToAxfPointer(NativeLayouts.NativeBlock127* block)
	{
		return (NativeLayouts.NativeBlock93*)block;
	}

	internal static unsafe NativeLayouts.NativeBlob16Part06* CastToAvvPointerFromAxf(NativeLayouts.NativeBlock93* block)
	{
		return (NativeLayouts.NativeBlob16Part06*)block;
	}

	internal static unsafe NativeLayouts.bap* CastToBapPointerFromAug(NativeLayouts.aug* tree)
	{
		return (NativeLayouts.bap*)tree;
	}

	internal static unsafe NativeLayouts.bap* CastToBapPointerFromAxe2(NativeLayouts.NativeBlock127* block)
	{
		return (NativeLayouts.bap*)block;
	}

	internal static unsafe cadcam.XlVertex* CopyElementsFromIterator(NativeLayouts.ce.__l2.aom* wrapper, cadcam.XlVertex* _Dest, ulong _Count)
	{
		// The wrapper's first 8 bytes hold the container pointer stored by InitIteratorWrapper,
		// and that pointer is used as the allocator. The apmz call therefore matches
		// FillElementsAt on the same container.
		NativeLayouts.yg* allocator = *(NativeLayouts.yg**)wrapper;
		return apmz(_Dest, _Count, allocator);
	}

	internal static unsafe NativeLayouts.ce.__l2.aom* InitIteratorWrapper(NativeLayouts.ce.__l2.aom* wrapper, NativeLayouts.we* _This)
	{
		*(NativeLayouts.we**)wrapper = _This;
		return wrapper;
	}

	internal static unsafe void InsertElementValue(NativeLayouts.we* container, cadcam.XlVertex* _Val)
	{
		apmh(container, _Val);
	}

	internal static unsafe NativeLayouts.yg* ReturnYgPointer(NativeLayouts.yg* allocator)
	{
		return allocator;
	}

	internal static unsafe cadcam.XlVertex* FillElementsAt(NativeLayouts.we* container, cadcam.XlVertex* _Dest, ulong _Count)
	{
		// Calls apmz with the container reinterpreted as its allocator and returns its result.
		return apmz(_Dest, _Count, (NativeLayouts.yg*)container);
	}

	internal static unsafe long* ReturnLongPointer(long* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.bcg* AssignLongPointerToBcg(NativeLayouts.bcg* holder, long* value)
	{
		*(long**)holder = value;
		return holder;
	}

	internal static unsafe cadcam.XlVertex* ReturnXlPointer(cadcam.XlVertex* _Arg)
	{
		return _Arg;
	}

	internal static unsafe cadcam.XlVertex* ReturnXlPointerAlt(cadcam.XlVertex* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyElementAt(NativeLayouts.yg* allocator, cadcam.XlVertex* _Ptr, cadcam.XlVertex* source)
	{
		afug(_Ptr, source);
	}

	internal static unsafe NativeLayouts.bcg* InitBcgFromLong(NativeLayouts.bcg* holder, long* _This_arg)
	{
		*(long**)holder = _This_arg;
		return holder;
	}

	internal static unsafe NativeLayouts.bcg* ReturnBcgPointer(NativeLayouts.bcg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.avx* ReturnAvxPointer(NativeLayouts.avx* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.avx* ReturnAvxPointerAlt(NativeLayouts.avx* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.aoa* ResetSentinelNode(NativeLayouts.aoa* holder)
	{
		// Resets through apnr, whereas ZeroSentinelPointer simply writes 0 into the first 8 bytes.
		apnr((NativeLayouts.NativeBlob8Part06*)holder);
		return holder;
	}

	internal static unsafe NativeLayouts.aoa* ZeroSentinelPointer(NativeLayouts.aoa* holder)
	{
		*(long*)holder = 0L;
		return holder;
	}

	internal static unsafe void DetachTreeNode(NativeLayouts.aug* tree, NativeLayouts.avw* _Pnode)
	{
		ahao((NativeLayouts.axg*)tree, _Pnode);
	}

	internal static unsafe NativeLayouts.NativeBlob8Part06* ZeroNodeHead(NativeLayouts.NativeBlob8Part06* head)
	{
		*(long*)head = 0L;
		return head;
	}

	/// <summary>
	/// Reserves raw storage for _Count 56-byte nodes without constructing them.
	/// </summary>
	internal static unsafe NativeLayouts.avw* AllocateNodes(NativeLayouts.axg* allocator, ulong _Count)
	{
		ulong size = _Count * 56ul;
		// The limit is ulong.MaxValue / 56 rounded down; any larger count would wrap the 64-bit
		// product to a small size. Clamping to ulong.MaxValue keeps the request from shrinking,
		// and MaxNodeCount returns the same limit.
		if (329406144173384850ul < _Count)
		{
			size = ulong.MaxValue;
		}
		void* memory;
		// Requests of 4096 bytes or more go to afvp and smaller non-zero ones to @new: 100 nodes
		// need 5600 bytes and take afvp, while 10 nodes need 560 and take @new.
		if (size >= 4096ul)
		{
			memory = afvp(size);
		}
		else if (size != 0ul)
		{
			memory = @new(size);
		}
		else
		{
			// A zero count allocates nothing, so callers receive null for an empty request.
			memory = null;
		}
		return (NativeLayouts.avw*)memory;
	}

	internal static unsafe NativeLayouts.bcg* InitBcgExact(NativeLayouts.bcg* holder, NativeLayouts._Exact_args_t tag, long* _This_arg)
	{
		*(long**)holder = _This_arg;
		return holder;
	}

	internal static unsafe NativeLayouts.azi* ReturnAziPointerAlt(NativeLayouts.azi* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the node pointer from source into _Ptr; the allocator is not read.
	/// </summary>
	internal static unsafe void AssignNodePointer(NativeLayouts.axg* allocator, NativeLayouts.avw** _Ptr, NativeLayouts.avw** source)
	{
		*_Ptr = *source;
	}

	internal static unsafe NativeLayouts.avx* ResetNodeHead(NativeLayouts.avx* node)
	{
		apnr((NativeLayouts.NativeBlob8Part06*)node);
		return node;
	}

	internal static unsafe ulong MaxNodeCount(NativeLayouts.arf* tree)
	{
		// Returns the largest count whose 56-byte total still fits in a ulong, the same bound
		// AllocateNodes clamps at.
		return 329406144173384850ul;
	}

	internal static unsafe ulong MaxNodeCountAlt(NativeLayouts.axg* allocator)
	{
		return 329406144173384850ul;
	}

	internal static unsafe NativeLayouts.axg* CastToAxgPointer(NativeLayouts.aug* tree)
	{
		return (NativeLayouts.axg*)tree;
	}

	internal static unsafe NativeLayouts.axg* CastToAxgPointerFromAxf(NativeLayouts.NativeBlock93* block)
	{
		return (NativeLayouts.axg*)block;
	}

	internal static unsafe NativeLayouts.NativeBlob8Part22* AssignBfzPointer(NativeLayouts.NativeBlob8Part22* holder, long* _Arg)
	{
		*(long**)holder = _Arg;
		return holder;
	}

	internal static unsafe NativeLayouts.avw* ReturnNode(NativeLayouts.arf* tree, NativeLayouts.avw* _Node, NativeLayouts.azi* value)
	{
		return _Node;
	}

	internal static unsafe void DestroyElement(NativeLayouts.yg* allocator, cadcam.XlVertex* _Ptr)
	{
		afug(_Ptr);
	}

	internal static unsafe NativeLayouts.avw** ReturnNodePointerPtr(NativeLayouts.avw** _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeLayouts.bcg* ReturnBcgArg(NativeLayouts.bcg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe long* GetBcgTupleValue(NativeLayouts.bcg* _Tuple)
	{
		// Returns the long pointer held in the first 8 bytes, which InitBcgFromLong, InitBcgExact
		// or AssignLongPointerToBcg store.
		return *(long**)_Tuple;
	}

	internal static void LogStackTraceOnSave(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	internal static unsafe bool ReadWideChar(char* _Wchar, _iobuf* _File)
	{
		ushort read = fgetwc(_File);
		// fgetwc returns 65535 (WEOF) at end of file or on error. *_Wchar is written only on
		// success, so after a failure it keeps its previous value.
		if (read == 65535)
		{
			return false;
		}
		*(ushort*)_Wchar = read;
		return true;
	}

	internal static unsafe bool WriteWideChar(char _Wchar, _iobuf* _File)
	{
		// True unless fputwc reports WEOF.
		return fputwc(_Wchar, _File) != 65535;
	}

	internal static unsafe bool UngetWideChar(char* _Wchar, _iobuf* _File)
	{
		// Pushes the character back with ungetwc so the next read returns it; true unless ungetwc
		// reports WEOF.
		return ungetwc(*(ushort*)_Wchar, _File) != 65535;
	}

	internal static unsafe long ReadWideChars(NativeLayouts.ot* stream, char* _Ptr, long _Count)
	{
		return aubc((NativeLayouts.ou*)stream, _Ptr, _Count);
	}

	internal static unsafe long WriteWideChars(NativeLayouts.ot* stream, char* _Ptr, long _Count)
	{
		return aubd((NativeLayouts.ou*)stream, _Ptr, _Count);
	}

	internal static unsafe char ReadCharValue(ushort* _Meta)
	{
		return (char)(*_Meta);
	}

	/// <summary>
	/// Stores only _Parg in the holder; _Pstring is not read.
	/// </summary>
	internal static unsafe NativeLayouts.dm* SetStringPointer(NativeLayouts.dm* holder, sbyte* _Parg, NativeLayouts._Container_base0* _Pstring)
	{
		*(sbyte**)holder = _Parg;
		return holder;
	}

	internal static unsafe sbyte* GetStringPointer(NativeLayouts.sc* holder)
	{
		return *(sbyte**)holder;
	}

	internal static ushort WideEofValue()
	{
		// 65535 is the WEOF sentinel that ReadWideChar and the other wide-character helpers
		// compare against.
		return 65535;
	}

	internal static unsafe ushort NormalizeWideChar(ushort* _Meta)
	{
		ushort value = *_Meta;
		// Maps the WEOF sentinel to 0 and leaves every other value unchanged, so 'A' (65) stays
		// 65.
		if (value == 65535)
		{
			return 0;
		}
		return value;
	}

	internal static unsafe bool WideCharsEqual(ushort* _Left, ushort* _Right)
	{
		return *_Left == *_Right;
	}

	internal static unsafe ushort ReadUnsignedCharValue(char* _Ch)
	{
		return *(ushort*)_Ch;
	}

	internal static unsafe sbyte* GetStringPointerFromDm(NativeLayouts.dm* holder)
	{
		return *(sbyte**)holder;
	}

	internal static unsafe NativeLayouts.sc* SetStringPointerSc(NativeLayouts.sc* holder, sbyte* _Parg, NativeLayouts._Container_base0* _Pstring)
	{
		*(sbyte**)holder = _Parg;
		return holder;
	}

	internal static unsafe sbyte* ReturnBytePointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe NativeLayouts.jm* ReturnJmPointer(NativeLayouts.jm* _Val)
	{
		return _Val;
	}

	internal static unsafe void CloseOutputStream(misc.mwOFStream* stream)
	{
		apox((mi*)stream);
	}

	internal static unsafe NativeLayouts._Facet_base* ReleaseFacet(NativeLayouts.xg* holder)
	{
		// Takes the facet pointer out of the holder and then zeroes the slot, so a later
		// GetFacetPointer on the same holder returns null.
		NativeLayouts._Facet_base* facet = *(NativeLayouts._Facet_base**)holder;
		*(long*)holder = 0L;
		return facet;
	}

	internal static unsafe cadcam.XlVertex* GetElementAt36Alt(NativeLayouts.we* container, ulong _Pos)
	{
		return (cadcam.XlVertex*)((long)(_Pos * 36ul) + *(long*)container);
	}

	internal static unsafe cadcam.Point3* GetElementAt12Alt(NativeLayouts.RecordStorage* storage, ulong _Pos)
	{
		return (cadcam.Point3*)((long)(_Pos * 12ul) + *(long*)storage);
	}

	internal static unsafe NativeLayouts._Facet_base** CastToFacetPointerPtr(NativeLayouts.NativeBlob8Part29* holder)
	{
		return (NativeLayouts._Facet_base**)holder;
	}

	internal static unsafe NativeLayouts.xy* CastToXyPointer(NativeLayouts.NativeBlob8Part29* holder)
	{
		return (NativeLayouts.xy*)holder;
	}

	internal static unsafe NativeLayouts._Facet_base* GetFacetPointer(NativeLayouts.xg* holder)
	{
		return *(NativeLayouts._Facet_base**)holder;
	}

	internal static unsafe NativeLayouts._Facet_base** CastToFacetPointerPtrYs(NativeLayouts.NativeBlock124* holder)
	{
		return (NativeLayouts._Facet_base**)holder;
	}

	internal static unsafe NativeLayouts.xy* CastToXyPointerYs(NativeLayouts.NativeBlock124* holder)
	{
		return (NativeLayouts.xy*)holder;
	}

	internal static unsafe NativeLayouts._Facet_base** CastToFacetPointerPtrAlt(NativeLayouts.NativeBlob8Part29* holder)
	{
		return (NativeLayouts._Facet_base**)holder;
	}

	internal static unsafe NativeLayouts._Facet_base** CastToFacetPointerPtrAlt2(NativeLayouts.NativeBlock124* holder)
	{
		return (NativeLayouts._Facet_base**)holder;
	}

	internal static unsafe cadcam.Point3* BuildTrianglesMode0(cadcam.hq* mesh, cadcam.Point3* result, ulong szTriangle)
	{
		// Passes mode 0 to aprz; BuildTrianglesMode1 and Mode2 differ only in passing 1 and 2. All
		// three return the caller's result pointer rather than anything aprz produces.
		aprz(mesh, result, szTriangle, 0);
		return result;
	}

	internal static unsafe cadcam.Point3* BuildTrianglesMode1(cadcam.hq* mesh, cadcam.Point3* result, ulong szTriangle)
	{
		aprz(mesh, result, szTriangle, 1);
		return result;
	}

	internal static unsafe cadcam.Point3* BuildTrianglesMode2(cadcam.hq* mesh, cadcam.Point3* result, ulong szTriangle)
	{
		aprz(mesh, result, szTriangle, 2);
		return result;
	}

	internal static unsafe NativeLayouts.xg* SetFacetPointer(NativeLayouts.xg* holder, NativeLayouts._Facet_base* _Ptr)
	{
		*(NativeLayouts._Facet_base**)holder = _Ptr;
		return holder;
	}

	internal static float IdentityFloat(float floatValue)
	{
		return floatValue;
	}

	internal static unsafe NativeLayouts.NativeBlob8Part29* SetFacetPointerXx(NativeLayouts.NativeBlob8Part29* holder, NativeLayouts._Facet_base* _Ptr)
	{
		*(NativeLayouts._Facet_base**)holder = _Ptr;
		return holder;
	}

	internal static unsafe NativeLayouts.NativeBlock124* AssignFacetFromPointer(NativeLayouts.NativeBlock124* holder, NativeLayouts._Zero_then_variadic_args_t tag, NativeLayouts._Facet_base** source)
	{
		*(long*)holder = *(long*)source;
		return holder;
	}

	internal static unsafe NativeLayouts._Facet_base** ReturnFacetPointerPtr(NativeLayouts._Facet_base** _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool FloatsNearlyEqual(float* val1, float* val2)
	{
		// The difference is taken in double, then narrowed to float before the inclusive 1e-6
		// test. For example, 1.0 and 1.0000005f differ by about 4.8e-7 and compare equal. A NaN
		// operand makes the comparison false.
		return Math.Abs((float)((double)(*val1) - (double)(*val2))) <= 1e-06f;
	}

	internal static unsafe bool FloatsNotNearlyEqual(float* val1, float* val2)
	{
		// Exact negation of FloatsNearlyEqual, so a NaN operand makes this return true.
		return !(Math.Abs((float)((double)(*val1) - (double)(*val2))) <= 1e-06f);
	}

	internal static unsafe bool DoubleAtLeastWithTolerance(double* toCompare, double* source)
	{
		// Lets toCompare fall short of source by at most 1e-12: with source 1.0, 0.9999999999995
		// passes and 0.999999999998 fails.
		return *toCompare >= *source - 1e-12;
	}

	internal static void LogStackTraceOnCancel(Exception exp)
	{
		string trace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + trace);
	}

	internal static unsafe long GetCurrentTime64(long* _Time)
	{
		// Forwards to the C runtime _time64, which returns seconds since the Unix epoch and also
		// writes them to *_Time when that pointer is not null.
		return _time64(_Time);
	}

	internal static float ScaleFloatByPoint7(float f)
	{
		// Example: 10 becomes 7.
		return f * 0.7f;
	}

	internal static unsafe float* CastToFloatPointer(NativeLayouts.frm* values)
	{
		return (float*)values;
	}

	internal static unsafe float* CastToFloatPointerAlt(NativeLayouts.frn* values)
	{
		return (float*)values;
	}

	internal static unsafe cadcam.mwMeshBasedEdgedetecion.mwTriangleEdgeInfo* GetTriangleEdgeInfoAt(NativeLayouts.fro* list, ulong _Pos)
	{
		// Uses a 3-byte stride from the list's base address, so _Pos 4 gives base + 12.
		return (cadcam.mwMeshBasedEdgedetecion.mwTriangleEdgeInfo*)((long)(_Pos * 3ul) + *(long*)list);
	}

	internal static unsafe void ClearTriangleEdges(NativeLayouts.fro* list)
	{
		apue(list);
	}

	internal static unsafe void ReleaseEdgeGraph(cadcam.fcy* graph)
	{
		aqbg((cadcam.hq*)graph);
	}

	internal static unsafe bool IteratorsNotEqual(NativeLayouts.Block8Slot14* iterator, NativeLayouts.Block8Slot14* _Right)
	{
		// Compares the two stored addresses. Together with AssignIteratorFromContainer,
		// DereferenceElement36 and AdvanceIterator36, it forms a loop over 36-byte vertices.
		return *(long*)iterator != *(long*)_Right;
	}

	/// <summary>
	/// Steps one 36-byte element, the same stride as GetElementAt36, and returns the iterator for
	/// chaining.
	/// </summary>
	internal static unsafe NativeLayouts.Block8Slot14* AdvanceIterator36(NativeLayouts.Block8Slot14* iterator)
	{
		*(long*)iterator = *(long*)iterator + 36L;
		return iterator;
	}

	internal static unsafe cadcam.XlVertex* DereferenceElement36(NativeLayouts.Block8Slot14* iterator)
	{
		return *(cadcam.XlVertex**)iterator;
	}

	/// <summary>
	/// Loads the container's first 8 bytes, the address of element 0, into result.
	/// </summary>
	internal static unsafe NativeLayouts.Block8Slot14* AssignIteratorFromContainer(NativeLayouts.we* container, NativeLayouts.Block8Slot14* result)
	{
		*(long*)result = *(long*)container;
		return result;
	}

	internal static unsafe void ClearEdgeList(NativeLayouts.na* list)
	{
		apuo(list);
	}

	internal static unsafe void ClearEdgeListFromList(cadcam.fcy.EdgeList* list)
	{
		// Makes the same apuo call as ClearEdgeList, with the EdgeList reinterpreted as na.
		apuo((NativeLayouts.na*)list);
	}

	internal static unsafe cadcam.mwMeshBasedEdgedetecion.mwTriangleEdgeInfo** CastToTriangleEdgeInfoPtrPtr(NativeLayouts.NativeBlob24Part68* holder)
	{
		return (cadcam.mwMeshBasedEdgedetecion.mwTriangleEdgeInfo**)holder;
	}

	internal static unsafe cadcam.fcy.FrgSegment* GetEdgeListEntryAt(NativeLayouts.frq* list, ulong _Pos)
	{
		// Uses a 12-byte stride from the list's base address, so _Pos 5 gives base + 60.
		return (cadcam.fcy.FrgSegment*)((long)(_Pos * 12ul) + *(long*)list);
	}

	internal static unsafe void ClearEdgeListEntries(NativeLayouts.frq* list)
	{
		apuw(list);
	}
}
