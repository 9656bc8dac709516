using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using boost;
using boost.detail;
using boost.detail.win32;
using boost.exception_detail;
using boost.system;
using boost.thread_detail;
using misc;
using MeldeRix;
using MeldeRix.Util;
using msclr;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// Orders pairs lexicographically: First decides, and Second is compared only when the First
	/// values tie. Both members are boxed and compared as enums.
	/// </summary>
	internal static int ComparePairOfMachineParts(Pair<MachinePart, MachinePart> x, Pair<MachinePart, MachinePart> y)
	{
		int result;
		ValueType valueType = y.First;
		result = ((Enum)x.First).CompareTo(valueType);
		if (result != 0)
		{
			return result;
		}
		Enum second = (Enum)x.Second;
		valueType = y.Second;
		return second.CompareTo(valueType);
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException4 stands in another Module1 piece
	internal static void LogBackupException4(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

	/// <summary>
	/// The low bit of flags selects whether the memory is also freed after teardown. With the bit
	/// clear, only the teardown runs and the storage stays with the caller. The same pattern is
	/// used by the Destroy* methods below.
	/// </summary>
	internal unsafe static void* ReleaseCriticalSection(mwCriticalSection* section, uint flags)
	{
		atmi(section);
		if ((flags & 1u) != 0u)
		{
			delete(section, 8uL);
		}
		return section;
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException22 stands in another Module1 piece
	internal static void LogBackupException22(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException32 stands in another Module1 piece
	internal static void LogBackupException32(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsWithinPrecisionPointers(float* value1, float* value2, float* precision)
	{
		// The difference is taken in double so that subtracting two large floats does not overflow
		// to infinity. The value is then narrowed to float before being compared with precision.
		// The comparison is inclusive, so a difference equal to precision counts as within.
		byte result = (((float)Math.Abs((double)(*value1) - (double)(*value2)) <= *precision) ? ((byte)1) : ((byte)0));
		return result != 0;
	}

	internal static void LogBackupException42(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}

	/// <summary>
	/// Returns true only when the two values lie strictly on opposite sides of threshold. If either
	/// value is within precision of threshold, the result is false. Example: first 0.9, second 1.1,
	/// threshold 1, precision 0.05 returns true; with precision 0.2 it returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCrossingThreshold(float first, float second, float threshold, float precision)
	{
		int result = 0;
		if (!(Math.Abs(first - threshold) <= precision) && !(Math.Abs(second - threshold) <= precision))
		{
			result = (((first < threshold && second > threshold) || (first > threshold && second < threshold)) ? 1 : 0);
		}
		return result != 0;
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException5 stands in another Module1 piece
	internal static void LogBackupException5(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException6 stands in another Module1 piece
	internal static void LogBackupException6(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

	internal unsafe static void* DestroyAuxBuffer(NativeGeometryData* data, uint flags)
	{
		ajgf(data);
		if ((flags & 1u) != 0u)
		{
			delete(data, 16uL);
		}
		return data;
	}

	internal unsafe static void* DestroyCdl(NativeArc* arc, uint flags)
	{
		ajgl(arc);
		if ((flags & 1u) != 0u)
		{
			delete(arc, 16uL);
		}
		return arc;
	}

	internal unsafe static void* DestroyCdm(NativeHelix* helix, uint flags)
	{
		ajgq(helix);
		if ((flags & 1u) != 0u)
		{
			delete(helix, 16uL);
		}
		return helix;
	}

	internal unsafe static void* DestroyCdn(NativeLine* line, uint flags)
	{
		ajgh(line);
		if ((flags & 1u) != 0u)
		{
			delete(line, 16uL);
		}
		return line;
	}

	internal unsafe static void* DestroyCdo(NativeContour* contour, uint flags)
	{
		ajgo(contour);
		if ((flags & 1u) != 0u)
		{
			delete(contour, 16uL);
		}
		return contour;
	}

	internal unsafe static cadcam.Vector3* GetIteratorPointer(Block8Slot40* iterator)
	{
		return *(cadcam.Vector3**)iterator;
	}

	internal unsafe static cadcam.Vector3* WrapElementPointer(cadcam.Vector3* pointer)
	{
		return pointer;
	}

	/// <summary>
	/// Iterators over Vector3 step in 24-byte units, so the byte difference is divided by 24.
	/// Example: a 72-byte gap is 3 elements. Both iterators must point into the same buffer.
	/// </summary>
	internal unsafe static long IteratorDistance(Block8Slot40* iterator, Block8Slot09* other)
	{
		return (*(long*)iterator - *(long*)other) / 24;
	}

	/// <summary>
	/// Moves back exactly one 24-byte element. There is no bounds check, so stepping before the
	/// start is not caught here.
	/// </summary>
	internal unsafe static Block8Slot40* DecrementIterator(Block8Slot40* iterator)
	{
		*(long*)iterator += -24L;
		return iterator;
	}

	internal unsafe static Block8Slot40* IncrementIterator(Block8Slot40* iterator)
	{
		*(long*)iterator += 24L;
		return iterator;
	}

	/// <summary>
	/// The offset is in elements and may be negative. Example: offset 2 moves 48 bytes.
	/// </summary>
	internal unsafe static Block8Slot40* AdvanceIterator(Block8Slot40* iterator, long offset)
	{
		*(long*)iterator += offset * 24;
		return iterator;
	}

	internal unsafe static Block8Slot40* InsertIteratorAt(rq* vector, Block8Slot40* result, Block8Slot09 where, cadcam.Vector3* value)
	{
		ajha(vector, result, where, value);
		return result;
	}

	/// <summary>
	/// Same 24-byte stride as AdvanceIterator, but on the Block8Slot09 iterator form.
	/// </summary>
	internal unsafe static Block8Slot09* OffsetIterator(Block8Slot09* iterator, long offset)
	{
		*(long*)iterator += offset * 24;
		return iterator;
	}

	internal unsafe static void SkipIteratorOffset(Block8Slot09* iterator, long offset)
	{
	}

	internal unsafe static void ReleaseNodeElement(ye* allocator, cadcam.Vector3* pointer)
	{
	}

	internal unsafe static Block8Slot40* AssignElementPointer(Block24Slot05* vector, Block8Slot40* iterator, cadcam.Vector3* pointer)
	{
		*(cadcam.Vector3**)iterator = pointer;
		return iterator;
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException7 stands in another Module1 piece
	internal static void LogBackupException7(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

	internal unsafe static sbyte* CopyCharacters(sbyte* destination, sbyte* source, ulong count)
	{
		return (sbyte*)memmove(destination, source, count);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreCharsEqual(sbyte* left, sbyte* right)
	{
		return *left == *right;
	}

	internal unsafe static sbyte ReadSignedChar(int* meta)
	{
		return (sbyte)(*meta);
	}

	/// <summary>
	/// Casting through byte maps negative chars to 128..255, so char values are never confused with
	/// -1.
	/// </summary>
	internal unsafe static int ReadUnsignedChar(sbyte* ch)
	{
		return (byte)(*ch);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreIntsEqual(int* left, int* right)
	{
		return *left == *right;
	}

	/// <summary>
	/// The value -1 is the EOF value returned by GetEofValue. It maps to 0, and any other value is
	/// returned unchanged.
	/// </summary>
	internal unsafe static int ReadIntOrZero(int* meta)
	{
		return (*meta != -1) ? (*meta) : 0;
	}

	internal static int GetEofValue()
	{
		return -1;
	}

	internal unsafe static NativeLayouts.ios_base* ConfigureStreamState(NativeLayouts.ios_base* stream)
	{
		atrq(stream, 2048, 3584);
		return stream;
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException8 stands in another Module1 piece
	internal static void LogBackupException8(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

	internal unsafe static cin* InitInputStreamBuffer(cin* holder, sbyte* value)
	{
		*(sbyte**)holder = value;
		return holder;
	}

	internal unsafe static cio* InitOutputStreamBuffer(cio* holder, sbyte* value)
	{
		*(sbyte**)holder = value;
		return holder;
	}

	internal unsafe static cip* InitIntHolder(cip* holder, int value)
	{
		*(int*)holder = value;
		return holder;
	}

	internal unsafe static void DoNothingPointerPair(void* first, void* second)
	{
	}

	internal unsafe static void DoNothingException(NativeLayouts.exception* exception)
	{
	}

	internal unsafe static shared_count* ResetSharedCount(shared_count* count)
	{
		*(long*)count = 0L;
		return count;
	}

	/// <summary>
	/// A null counter means the count holds nothing, so release is skipped.
	/// </summary>
	internal unsafe static void ReleaseSharedCount(shared_count* count)
	{
		sp_counted_base* counter = *(sp_counted_base**)count;
		if (counter != null)
		{
			ajjz(counter);
		}
	}

	/// <summary>
	/// Exchanges only the first 8 bytes, which is the counter pointer, so ownership moves without
	/// touching reference counts.
	/// </summary>
	internal unsafe static void SwapSharedCount(shared_count* left, shared_count* right)
	{
		long temp = *(long*)right;
		*(long*)right = *(long*)left;
		*(long*)left = temp;
	}

	internal static void DoNothingAnyPointers(sp_any_pointer first, sp_any_pointer second, sp_any_pointer third)
	{
	}

	internal unsafe static int GetErrorCodeValue(error_code* code)
	{
		return *(int*)code;
	}

	internal unsafe static void* CreateEventHandle(boost.winapi._SECURITY_ATTRIBUTES* eventAttributes, int manualReset, int initialState, sbyte* name)
	{
		return CreateEventA((global::_SECURITY_ATTRIBUTES*)eventAttributes, manualReset, initialState, name);
	}

	internal unsafe static void* CreateNamedEvent(sbyte* name, event_type type, initial_event_state state)
	{
		// Passing null attributes gives the event default security. The type value is passed
		// through as manualReset and the state value as initialState.
		return CreateEventA(null, (int)type, (int)state, name);
	}

	/// <summary>
	/// A stored value of 0 or all bits set means there is no handle to close, so CloseHandle is
	/// skipped for both. The stored value is not cleared afterwards, so calling this twice closes
	/// the same handle twice.
	/// </summary>
	internal unsafe static void CloseHandleManager(handle_manager* manager)
	{
		ulong handle = (ulong)(*(long*)manager);
		if (handle != 0 && handle != ulong.MaxValue)
		{
			CloseHandle((void*)handle);
		}
	}

	internal unsafe static handle_manager* AssignHandle(handle_manager* manager, void* handle)
	{
		*(void**)manager = handle;
		return manager;
	}

	internal unsafe static handle_manager* ResetHandle(handle_manager* manager)
	{
		*(long*)manager = 0L;
		return manager;
	}

	internal unsafe static void CloseManagedHandle(handle_manager* manager)
	{
		ulong handle = (ulong)(*(long*)manager);
		if (handle != 0 && handle != ulong.MaxValue)
		{
			CloseHandle((void*)handle);
		}
	}

	internal unsafe static void FreeHeapMemory(void* memory)
	{
		HeapFree(GetProcessHeap(), 0u, memory);
	}

	[SpecialName]
	internal unsafe static boost.thread.id* CopyThreadId(boost.thread.id* target, boost.thread.id* other)
	{
		*(int*)target = *(int*)other;
		return target;
	}

	/// <summary>
	/// Runs teardown first, then frees the 8-byte thread object only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* DestroyThread(boost.thread* thread, uint flags)
	{
		ajms(thread);
		if ((flags & 1u) != 0u)
		{
			delete(thread, 8uL);
		}
		return thread;
	}

	[SpecialName]
	internal unsafe static default_barrier_reseter* CopyBarrierReseter(default_barrier_reseter* target, default_barrier_reseter* other)
	{
		*(int*)target = *(int*)other;
		return target;
	}

	internal unsafe static boost.none_t* InitNoneT(boost.none_t* value, boost.none_t.init_tag tag)
	{
		return value;
	}

	internal unsafe static boost.optional_ns.in_place_init_t* InitInPlaceInit(boost.optional_ns.in_place_init_t* value, boost.optional_ns.in_place_init_t.init_tag tag)
	{
		return value;
	}

	internal unsafe static boost.optional_ns.in_place_init_if_t* InitInPlaceInitIf(boost.optional_ns.in_place_init_if_t* value, boost.optional_ns.in_place_init_if_t.init_tag tag)
	{
		return value;
	}

	internal unsafe static function_base* ResetFunctionBase(function_base* function)
	{
		*(long*)function = 0L;
		return function;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFunctionEmpty(function_base* function)
	{
		return *(long*)function == 0;
	}

	/// <summary>
	/// Tests only bit 0 of the stored word. The rest of the word is the pointer that GetFunctionCmp
	/// extracts.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasFunctionFlag(function_base* function)
	{
		return ((uint)(*(long*)function) & 1u) != 0;
	}

	internal unsafe static void DoNothingSpaceMouseHandler(mwSpaceMouseEventHandler* handler)
	{
	}

	internal unsafe static void DoNothingSpaceMouseHandlerInt(mwSpaceMouseEventHandler* handler, int value)
	{
	}

	internal unsafe static void DoNothingSpaceMouseHandlerIndexed(mwSpaceMouseEventHandler* handler, int index)
	{
	}

	internal unsafe static void ReleaseSpaceMouseWrapper(MeldeRix.ac.__l2.ckg* wrapper)
	{
		ajov(*(mwSpaceMouseEventHandler**)wrapper);
	}

	internal unsafe static MeldeRix.ac.__l2.ckg* AssignSpaceMouseWrapper(MeldeRix.ac.__l2.ckg* wrapper, mwSpaceMouseEventHandler* handler)
	{
		*(mwSpaceMouseEventHandler**)wrapper = handler;
		return wrapper;
	}

	/// <summary>
	/// The first 8 bytes of the holder must contain a GCHandle created by AllocSpaceMouseHandle. A
	/// zeroed holder makes FromIntPtr throw.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static HijackedSpaceMouse GetHijackedSpaceMouse(cki* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = GCHandle.FromIntPtr(value);
		return (HijackedSpaceMouse)gCHandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSpaceMouseHandle(cki* handle)
	{
		IntPtr value = new IntPtr(*(long*)handle);
		GCHandle gCHandle = GCHandle.FromIntPtr(value);
		gCHandle.Free();
		*(long*)handle = 0L;
	}

	/// <summary>
	/// Allocates a normal GCHandle, which keeps the mouse object alive until FreeSpaceMouseHandle
	/// runs. Each call allocates a new handle and does not free one already stored.
	/// </summary>
	internal unsafe static cki* AllocSpaceMouseHandle(cki* handle, HijackedSpaceMouse mouse)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(mouse);
		*(void**)handle = intPtr.ToPointer();
		return handle;
	}

	/// <summary>
	/// The new pointer is stored before the old thread is torn down and freed, so the holder never
	/// refers to a freed thread. Passing the pointer already held would free the thread still
	/// stored.
	/// </summary>
	internal unsafe static void ResetThreadPointer(ckj* holder, boost.thread* thread)
	{
		boost.thread* previous = *(boost.thread**)holder;
		*(boost.thread**)holder = thread;
		if (previous != null)
		{
			ajms(previous);
			delete(previous, 8uL);
		}
	}

	/// <summary>
	/// Tears down and frees the held thread but leaves the pointer in the holder. The holder must
	/// not be used again without reassignment.
	/// </summary>
	internal unsafe static void ReleaseThreadPointer(ckj* holder)
	{
		boost.thread* current = *(boost.thread**)holder;
		if (current != null)
		{
			ajms(current);
			delete(current, 8uL);
		}
	}

	internal unsafe static void ReleaseCkm(ckm* function)
	{
		ajrg(function);
	}

	/// <summary>
	/// The target is zeroed before ajsr so it starts out empty. Any function the target held before
	/// this call is not released here.
	/// </summary>
	[SpecialName]
	internal unsafe static cjx* AssignCjx(cjx* target, cjx* source)
	{
		*(long*)target = 0L;
		ajsr((ckm*)target, (ckm*)source);
		return target;
	}

	internal unsafe static void ReleaseClj(clj* list)
	{
		ajrp(list);
	}

	internal unsafe static void InsertClk(clk* vector, cll* value)
	{
		ajpu(vector, value);
	}

	internal unsafe static void ReleaseClk(clk* vector)
	{
		ajru(vector);
	}

	internal unsafe static error_info_container* GetErrorInfoContainer(cjn* holder)
	{
		return *(error_info_container**)holder;
	}

	internal unsafe static cjn* AssignCjn(cjn* target, cjn* source)
	{
		ajqe(target, *(error_info_container**)source);
		return target;
	}

	internal unsafe static cjn* ResetCjn(cjn* holder)
	{
		*(long*)holder = 0L;
		return holder;
	}

	internal unsafe static SizeStorage* AssignStdJi(SizeStorage* target, SizeStorage* source)
	{
		return ajqm(target, source);
	}

	internal unsafe static boost.thread** CastToThreadPointerPointer(NativeBlob8Part28* source)
	{
		return (boost.thread**)source;
	}

	internal unsafe static cmm* CastToCmm(NativeBlob8Part28* source)
	{
		return (cmm*)source;
	}

	internal unsafe static boost.thread* ReadThreadPointer(ckj* holder)
	{
		return *(boost.thread**)holder;
	}

	internal unsafe static void ReleaseCmmThread(cmm* deleter, boost.thread* thread)
	{
		if (thread != null)
		{
			ajms(thread);
			delete(thread, 8uL);
		}
	}

	/// <summary>
	/// Same zero-then-assign sequence as AssignCjx.
	/// </summary>
	[SpecialName]
	internal unsafe static ckm* AssignCkm(ckm* target, ckm* source)
	{
		*(long*)target = 0L;
		ajsr(target, source);
		return target;
	}

	internal unsafe static boost.detail.function.cmp* GetFunctionCmp(ckm* function)
	{
		// Bit 0 of the stored word is used as a flag, as HasFunctionFlag shows. It is masked off
		// to recover the pointer.
		return (boost.detail.function.cmp*)(*(long*)function & -2L);
	}

	internal unsafe static sbyte* IdentityCharPointer(sbyte* value)
	{
		return value;
	}

	internal unsafe static cnj* CastToCnj(NativeBlob24Part58* source)
	{
		return (cnj*)source;
	}

	internal unsafe static cnl* CastToCnl(Block24Slot37* source)
	{
		return (cnl*)source;
	}

	internal unsafe static void DoNothingClk(clk* vector, cll* first, cll* last)
	{
	}

	/// <summary>
	/// Frees the node that the first slot of the list points to.
	/// </summary>
	internal unsafe static void ReleaseCnm(cnm* list)
	{
		DeallocateNode((cow*)list, *(NativeBlob64Part02**)list);
	}

	internal unsafe static boost.thread** CastToThreadPointerCnv(NativeBlock123* source)
	{
		return (boost.thread**)source;
	}

	internal unsafe static cmm* CastToCmmCnv(NativeBlock123* source)
	{
		return (cmm*)source;
	}

	internal unsafe static boost.thread** CastToThreadPointerCml(NativeBlob8Part28* source)
	{
		return (boost.thread**)source;
	}

	internal unsafe static cnj* CastToCnjCof(NativeBlock25* source)
	{
		return (cnj*)source;
	}

	internal unsafe static ciy** CastToCiyPointer(NativeBlob24Part58* source)
	{
		return (ciy**)source;
	}

	internal unsafe static Block24Slot63* CastToCogCni(NativeBlob24Part58* source)
	{
		return (Block24Slot63*)source;
	}

	internal unsafe static void DoNothingCni(NativeBlob24Part58* source)
	{
	}

	internal unsafe static void InitRangeInsert(clj* list, ciy* first, ciy* last)
	{
		ajwc(first, last, (cnj*)list);
	}

	internal unsafe static cnl* CastToCnlCoh(NativeBlock110* source)
	{
		return (cnl*)source;
	}

	internal unsafe static cll** CastToCllPointer(Block24Slot37* source)
	{
		return (cll**)source;
	}

	internal unsafe static coi* CastToCoiCnk(Block24Slot37* source)
	{
		return (coi*)source;
	}

	internal unsafe static void DoNothingCnk(Block24Slot37* source)
	{
	}

	internal unsafe static void DoNothingRange(clk* vector, cll* first, cll* last)
	{
	}

	internal unsafe static NativeBlob16Part21* CastToCojCnm(cnm* source)
	{
		return (NativeBlob16Part21*)source;
	}

	internal unsafe static void ReleaseCnmNode(cnm* list, NativeBlob64Part02* node)
	{
		DeallocateNode((cow*)list, node);
	}

	internal unsafe static com* CopyCojPointer(clm* source, com* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Maps a mode bitmask to a second flag set. Bit 1 clear gives 4, bit 2 clear gives 2, bit 8
	/// gives 8, and bit 4 gives 0x10. Example: mode 1 gives 2, mode 3 gives 0, and mode 12 gives
	/// 4|2|8|0x10 = 30.
	/// </summary>
	internal static int ComputeOpenModeFlags(int mode)
	{
		int flags = 0;
		flags = (((mode & 1) != 0) ? flags : 4);
		if ((mode & 2) == 0)
		{
			flags |= 2;
		}
		if ((mode & 8) != 0)
		{
			flags |= 8;
		}
		if ((mode & 4) != 0)
		{
			flags |= 0x10;
		}
		return flags;
	}

	internal unsafe static boost.thread** CastToThreadPointerCnvSecond(NativeBlock123* source)
	{
		return (boost.thread**)source;
	}

	internal unsafe static Block24Slot63* CastToCogCof(NativeBlock25* source)
	{
		return (Block24Slot63*)source;
	}

	internal unsafe static ciy** CastToCiyPointerCni(NativeBlob24Part58* source)
	{
		return (ciy**)source;
	}

	internal unsafe static Block24Slot63* CastToCogCniAlt(NativeBlob24Part58* source)
	{
		return (Block24Slot63*)source;
	}

	internal unsafe static coi* CastToCoiCoh(NativeBlock110* source)
	{
		return (coi*)source;
	}

	internal unsafe static cll** CastToCllPointerCnk(Block24Slot37* source)
	{
		return (cll**)source;
	}

	internal unsafe static coi* CastToCoiCnkAlt(Block24Slot37* source)
	{
		return (coi*)source;
	}

	internal unsafe static NativeBlock108* CastToCovCou(cou* source)
	{
		return (NativeBlock108*)source;
	}

	internal unsafe static NativeBlob16Part21* CastToCojCov(NativeBlock108* source)
	{
		return (NativeBlob16Part21*)source;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIteratorNotEqual(cgr* left, cgr* right)
	{
		return *(long*)left != *(long*)right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsIteratorEqual(cgr* left, cgr* right)
	{
		return *(long*)left == *(long*)right;
	}

	internal unsafe static com* InitListNode(com* iterator, NativeBlob64Part02* node, NativeBlob16Part21* list)
	{
		*(NativeBlob64Part02**)iterator = node;
		return iterator;
	}

	internal unsafe static NativeBlob64Part02** GetNodeHeadPointer(NativeBlob16Part21* list)
	{
		return *(NativeBlob64Part02***)list;
	}

	internal unsafe static cow* CastToCowAllocator(cnm* source)
	{
		return (cow*)source;
	}

	/// <summary>
	/// The head slot is overwritten with the value ajuk returns, without releasing what it held
	/// before.
	/// </summary>
	internal unsafe static void ResetListHead(cnm* list)
	{
		*(long*)list = (long)ajuk(list);
	}

	internal unsafe static Block24Slot63* CastToCogCofAlt(NativeBlock25* source)
	{
		return (Block24Slot63*)source;
	}

	internal unsafe static coi* CastToCoiCohAlt(NativeBlock110* source)
	{
		return (coi*)source;
	}

	internal unsafe static cow* CastToCowCov(NativeBlock108* source)
	{
		return (cow*)source;
	}

	internal unsafe static cgr* ClearListIterator(cgr* iterator)
	{
		ajum((NativeBlob8Part21*)iterator);
		return iterator;
	}

	internal unsafe static cgr* InitListIterator(cgr* iterator, NativeBlob64Part02* node, NativeBlob16Part21* list)
	{
		*(NativeBlob64Part02**)iterator = node;
		return iterator;
	}

	/// <summary>
	/// The slots at offsets 8 and 16 from the list head come from the native node layout, not from
	/// anything checked here.
	/// </summary>
	internal unsafe static NativeBlob64Part02** GetNodeEndPointer(NativeBlob16Part21* list)
	{
		return (NativeBlob64Part02**)(*(long*)list + 16);
	}

	internal unsafe static NativeBlob64Part02** GetNodeHeadPlus8(NativeBlob16Part21* list)
	{
		return (NativeBlob64Part02**)(*(long*)list + 8);
	}

	internal unsafe static NativeBlob8Part21* InitListNodeBase(NativeBlob8Part21* iterator, NativeBlob64Part02* node, NativeBlob16Part21* list)
	{
		*(NativeBlob64Part02**)iterator = node;
		return iterator;
	}

	/// <summary>
	/// Sizes a run of 64-byte nodes. A count above 288230376151711743 would overflow count * 64, so
	/// size becomes ulong.MaxValue. The allocation call then receives a size no allocator can meet,
	/// instead of a small wrapped size.
	/// </summary>
	internal unsafe static NativeBlob64Part02* AllocateNodes(cow* allocator, ulong count)
	{
		ulong size = count * 64;
		if (288230376151711743uL < count)
		{
			size = ulong.MaxValue;
		}
		void* memory;
		// Requests of 4096 bytes or more go through afvp, smaller ones through @new. Example: 64
		// nodes = 4096 bytes takes the afvp path, 63 nodes = 4032 bytes takes @new. A zero count
		// returns null without allocating.
		if (size >= 4096)
		{
			memory = afvp(size);
		}
		else if (size != 0)
		{
			memory = @new(size);
		}
		else
		{
			memory = null;
		}
		return (NativeBlob64Part02*)memory;
	}

	internal unsafe static void SetAftX(cadcam.aft* target, int newX)
	{
		*(int*)target = newX;
	}

	internal unsafe static ckj* ClearPointerField(ckj* holder)
	{
		*(long*)holder = 0L;
		return holder;
	}

	internal unsafe static ciy* IdentityBoostCiy(ciy* value)
	{
		return value;
	}

	internal unsafe static cll* IdentityCllArg(cll* value)
	{
		return value;
	}

	internal unsafe static cll* IdentityCllArgAlt(cll* value)
	{
		return value;
	}

	internal unsafe static cll* IdentityCllPointer(cll* value)
	{
		return value;
	}

	internal unsafe static ByteVectorBase* IdentityPv(ByteVectorBase* value)
	{
		return value;
	}

	internal unsafe static SbyteAllocator* IdentitySe(SbyteAllocator* value)
	{
		return value;
	}

	internal unsafe static SizeStorage* IdentityJi(SizeStorage* value)
	{
		return value;
	}

	/// <summary>
	/// Pointers are compared as unsigned addresses. On a tie the left pointer wins.
	/// </summary>
	internal unsafe static sbyte** MaxSbytePointer(sbyte** left, sbyte** right)
	{
		return (((ulong)(*(long*)left) >= (ulong)(*(long*)right)) ? left : right);
	}

	internal unsafe static sbyte* IdentitySbytePointer(sbyte* value)
	{
		return value;
	}

	internal unsafe static void DoNothingRangeAllocator(cll* first, cll* last, cnl* allocator)
	{
	}

	/// <summary>
	/// The size passed to delete matches the 64-byte node stride used by AllocateNodes.
	/// </summary>
	internal unsafe static void DeallocateNode(cow* allocator, NativeBlob64Part02* node)
	{
		delete(node, 64uL);
	}

	internal unsafe static NativeBlob16Part21* IdentityCoj(NativeBlob16Part21* value)
	{
		return value;
	}

	internal unsafe static cpi* IdentityCpi(cpi* value)
	{
		return value;
	}

	internal unsafe static NativeBlob64Part02** IdentityCokPointer(NativeBlob64Part02** value)
	{
		return value;
	}

	internal unsafe static void AssignCokPointer(cow* allocator, NativeBlob64Part02** target, NativeBlob64Part02** source)
	{
		*(long*)target = *(long*)source;
	}

	/// <summary>
	/// Returns the byte size for count 64-byte nodes, clamped to ulong.MaxValue when count * 64
	/// would overflow. Example: count 3 gives 192.
	/// </summary>
	internal static ulong MaxAllocCount(ulong count)
	{
		ulong size = count * 64;
		size = ((count <= 288230376151711743uL) ? size : ulong.MaxValue);
		return size;
	}

	internal unsafe static cnj* IdentityCnj(cnj* value)
	{
		return value;
	}

	internal unsafe static void CopyRangeForward(clk* vector, cll* first, cll* last, cll* destination)
	{
		akgi(first, last, destination, (cnl*)vector);
	}

	internal unsafe static cll* CopyRangeReturningEnd(clk* vector, cll* first, cll* last, cll* destination)
	{
		return akgi(first, last, destination, (cnl*)vector);
	}

	/// <summary>
	/// This limit equals ulong.MaxValue / 16, matching the 16-byte element size used by
	/// AllocateCllNodes and CountRangeElements.
	/// </summary>
	internal unsafe static ulong GetMaxCllSize(clk* vector)
	{
		return 1152921504606846975uL;
	}

	/// <summary>
	/// Same scheme as AllocateNodes but for 16-byte elements. The overflow guard is
	/// 1152921504606846975, the largest count whose product with 16 fits in a ulong.
	/// </summary>
	internal unsafe static cll* AllocateCllNodes(cnl* allocator, ulong count)
	{
		ulong size = count * 16;
		if (1152921504606846975uL < count)
		{
			size = ulong.MaxValue;
		}
		void* memory;
		if (size >= 4096)
		{
			memory = afvp(size);
		}
		else if (size != 0)
		{
			memory = @new(size);
		}
		else
		{
			memory = null;
		}
		return (cll*)memory;
	}

	internal unsafe static cnl* IdentityCnl(cnl* value)
	{
		return value;
	}

	internal unsafe static ulong GetMaxCnlSize(cnl* allocator)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static cnl* CastToCnlCnk(Block24Slot37* source)
	{
		return (cnl*)source;
	}

	internal unsafe static void MoveRangeForward(clk* vector, cll* first, cll* last, cll* destination, gh tag)
	{
		akgi(first, last, destination, (cnl*)vector);
	}

	internal unsafe static cnl* CastToCnlCohAlt(NativeBlock110* source)
	{
		return (cnl*)source;
	}

	internal unsafe static boost.condition_variable** IdentityConditionVariable(boost.condition_variable** value)
	{
		return value;
	}

	internal unsafe static boost.mutex** IdentityMutex(boost.mutex** value)
	{
		return value;
	}

	internal unsafe static NativeBlob8Part28* AssignThreadCml(NativeBlob8Part28* holder, boost.thread* thread)
	{
		*(boost.thread**)holder = thread;
		return holder;
	}

	internal unsafe static MeldeRix.ac.__l2.ckg* IdentityCkg(MeldeRix.ac.__l2.ckg* value)
	{
		return value;
	}

	internal unsafe static MeldeRix.aj.__l4.ckh* IdentityCkh(MeldeRix.aj.__l4.ckh* value)
	{
		return value;
	}

	internal unsafe static SbyteAllocator* IdentitySeArgument(SbyteAllocator* value)
	{
		return value;
	}

	internal unsafe static void DoNothingCllRange(cll* first, cll* last, cnl* allocator, gh tag)
	{
	}

	internal unsafe static void DoNothingCow(cow* allocator, NativeBlob64Part02** pointer)
	{
	}

	internal unsafe static cnn* IdentityCnn(cnn* value)
	{
		return value;
	}

	internal unsafe static NativeBlob64Part02** IdentityCokArgument(NativeBlob64Part02** value)
	{
		return value;
	}

	/// <summary>
	/// The shift by 4 divides the byte distance by the 16-byte element size. Example: pointers 48
	/// bytes apart give 3. It assumes last is not before first.
	/// </summary>
	internal unsafe static long CountRangeElements(cll** first, cll** last)
	{
		return (*(long*)last - *(long*)first) >> 4;
	}

	internal unsafe static cow* IdentityCowPointer(cow* value)
	{
		return value;
	}

	internal unsafe static sp_any_pointer* IdentitySpAnyPointer(sp_any_pointer* value, cju* unused)
	{
		return value;
	}

	internal unsafe static NativeBlock123* ConstructThreadPointerPair(NativeBlock123* pair, _Zero_then_variadic_args_t tag, boost.thread** thread)
	{
		*(long*)pair = *(long*)thread;
		return pair;
	}

	internal unsafe static cll* IdentityCllPtr(cll* value)
	{
		return value;
	}

	internal unsafe static cll* IdentityCllSource(cll* source, long unused)
	{
		return source;
	}

	internal unsafe static void SetIteratorPosition(cll** iterator, cll* position)
	{
		*iterator = position;
	}

	internal unsafe static void DoNothingCrf(NativeBlob24Part37* value)
	{
	}

	internal unsafe static void ClearThreadData(cqv* data)
	{
		atsv((thread_data_base*)data);
	}

	internal unsafe static void ClearThreadDataCqw(cqw* data)
	{
		atsv((thread_data_base*)data);
	}

	internal unsafe static cin* IdentityCin(cin* value)
	{
		return value;
	}

	internal unsafe static cio* IdentityCio(cio* value)
	{
		return value;
	}

	internal unsafe static cip* IdentityCip(cip* value)
	{
		return value;
	}

	internal unsafe static boost.thread** IdentityThreadPointer(boost.thread** value)
	{
		return value;
	}

	internal unsafe static sp_any_pointer* IdentitySpAnyCil(sp_any_pointer* value, cil* unused)
	{
		return value;
	}

	internal unsafe static sp_any_pointer* IdentitySpAnyCik(sp_any_pointer* value, cik* unused)
	{
		return value;
	}

	internal unsafe static void* GetNullCrw(crw* value)
	{
		return null;
	}

	internal unsafe static void* GetNullCrwTypeInfo(crw* value, type_info* type)
	{
		return null;
	}

	internal unsafe static void* GetNullCrwTypeInfoAlt(crw* value, type_info* type)
	{
		return null;
	}

	internal unsafe static void* GetNullCrx(crx* value)
	{
		return null;
	}

	internal unsafe static void* GetNullCrxTypeInfo(crx* value, type_info* type)
	{
		return null;
	}

	internal unsafe static void* GetNullCrxTypeInfoAlt(crx* value, type_info* type)
	{
		return null;
	}

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException9 stands in another Module1 piece
	internal static void LogBackupException9(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException10 stands in another Module1 piece
	internal static void LogBackupException10(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException11 stands in another Module1 piece
	internal static void LogBackupException11(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException12 stands in another Module1 piece
	internal static void LogBackupException12(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

	internal unsafe static ulong FindStringPosition(mwstring* text, mwstring* pattern, ulong position)
	{
		return akwr((NativeStringKey*)text, (NativeStringKey*)pattern, position);
	}
}
