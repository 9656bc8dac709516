using System;
using System.Reflection;
using MeldeRix;
using MeldeRix.Util;
using System.IO;
using System.Text;
using cadcam;
using misc;
using msclr;
using NativeLayouts;
using VerifierUtil;

internal partial class Module1
{
	internal unsafe static void ApplyToolLoggerVisitor(mwToolLoggerVisitor* a)
	{
		atrc((mwToolVisitor*)a);
	}
	internal unsafe static void WriteWarningMessage(ManagedStringStream* a, mwWarningMessage* A_0)
	{
	}
	[System.Security.SecuritySafeCritical]
	internal unsafe static StringBuilder GetStringBuilder(GcHandleRef* a)
	{
		// The first 8 bytes of the slot hold a GCHandle value as a 64-bit integer; casting it back
		// to GCHandle recovers the handle made by AllocHandle, so the slot must have been filled
		// by that method and not yet freed.
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (StringBuilder)gCHandle.Target;
	}
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal unsafe static void FreeHandle(GcHandleRef* a)
	{
		// Frees the handle stored in the slot and then zeroes the slot, so a later read sees zero
		// instead of a handle that no longer exists. Calling this twice on the same handle before
		// the slot is written again would free it twice.
		IntPtr intPtr = new IntPtr(*(long*)a);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Free();
		*(long*)a = 0L;
	}
	internal unsafe static GcHandleRef* AllocHandle(GcHandleRef* a, StringBuilder t)
	{
		// The allocated handle keeps the StringBuilder alive and reachable for native code until
		// FreeHandle runs; the handle value is written into the slot's first 8 bytes.
		IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
		*(long*)a = (long)intPtr.ToPointer();
		return a;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotEqual(Block8Slot06* a, Block8Slot06* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}
	internal unsafe static Block8Slot06* AdvanceBy64(Block8Slot06* a)
	{
		*(long*)a += 64L;
		return a;
	}
	internal unsafe static vr* GetNodeValue(Block8Slot06* a)
	{
		return (vr*)*(long*)a;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualIterator(Block8Slot07* a, Block8Slot07* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}
	internal unsafe static Block8Slot07* AdvanceBy16(Block8Slot07* a)
	{
		*(long*)a += 16L;
		return a;
	}
	internal unsafe static DoubleValue* GetElement(Block8Slot07* a)
	{
		return (DoubleValue*)*(long*)a;
	}
	internal unsafe static Block8Slot07* ResetIterator(Block8Slot07* a)
	{
		*(long*)a = 0L;
		return a;
	}
	internal unsafe static void VisitNodeNoOp(nb* a, ahw* A_0)
	{
	}
	internal unsafe static void DestroyVector(ud* a)
	{
		ashv(a);
	}
	internal unsafe static Block8Slot06* GetBeginIterator(auq* a, Block8Slot06* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsEqual(Block8Slot06* a, Block8Slot06* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}
	internal unsafe static Block8Slot06* ConstructIterator(Block8Slot06* a, vr* _Parg, _Container_base0* _Pvector)
	{
		*(long*)a = (long)_Parg;
		return a;
	}
	internal unsafe static vr** GetFirstPointer(NativeBlob24Part59* a)
	{
		return (vr**)a;
	}
	internal unsafe static Block24Slot64* GetSlotFromBlob(NativeBlob24Part59* a)
	{
		return (Block24Slot64*)a;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsEqualIterator(Block8Slot07* a, Block8Slot07* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}
	internal unsafe static Block8Slot07* GetIteratorFromVector(ud* a, Block8Slot07* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static void VisitItemNoOp(sb* a, jbv* A_0)
	{
	}
	internal unsafe static Block24Slot64* GetSlotFromBlock(NativeBlock26* a)
	{
		return (Block24Slot64*)a;
	}
	internal unsafe static void VerifyRange(Block8Slot06* _Left, Block8Slot06* _Right) { }
	internal unsafe static void VerifyRange(Block8Slot07* _Left, Block8Slot07* _Right) { }
	internal unsafe static Block8Slot07* ConstructElement(Block8Slot07* a, DoubleValue* _Parg, _Container_base0* _Pvector)
	{
		*(long*)a = (long)_Parg;
		return a;
	}
	internal unsafe static DoubleValue** GetFirstElement(Block24Slot02* a)
	{
		return (DoubleValue**)a;
	}
	internal unsafe static DoubleValue** GetFirstElementConst(Block24Slot02* a)
	{
		return (DoubleValue**)a;
	}
	internal unsafe static un* GetPair(Block24Slot02* a)
	{
		return (un*)a;
	}
	internal unsafe static un* GetPairConst(Block24Slot02* a)
	{
		return (un*)a;
	}
	internal unsafe static axd* GetAllocator(Block24Slot02* a)
	{
		return (axd*)a;
	}
	internal unsafe static void TidyVector(Block24Slot02* a)
	{
	}
	internal unsafe static void DestroyRange(ud* a, DoubleValue* _First, DoubleValue* _Last) { }
	internal unsafe static un* GetPairFromBlock(NativeBlock38* a)
	{
		return (un*)a;
	}
	internal unsafe static un* GetPairFromBlockConst(NativeBlock38* a)
	{
		return (un*)a;
	}
	internal unsafe static axd* GetAllocatorFromBlock(NativeBlock38* a)
	{
		return (axd*)a;
	}
	internal unsafe static Block24Slot64* PassSlot(Block24Slot64* _Val)
	{
		return _Val;
	}
	internal unsafe static un* PassPair(un* _Val)
	{
		return _Val;
	}
	internal unsafe static void DestroyElements(DoubleValue* _First, DoubleValue* _Last, axd* _Al) { }
	internal unsafe static void DestroyElementsTagged(DoubleValue* A_0, DoubleValue* A_1, axd* A_2, gh A_3)
	{
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool HasZeroDenominator(nc* a)
	{
		// The fraction counts as degenerate only when asky holds and one of the two components is
		// exactly 0.0.
		return asky(a) && (askv(a) == 0.0 || asku(a) == 0.0);
	}
	internal static void LogBackupException25(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		// Logs the exception with its extended stack trace to the debug window and does not
		// rethrow it.
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException26 stands in another Module1 piece
	internal static void LogBackupException26(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

	internal static Vectorf ComputeBisectorDirection(Vectorf prevMoveDir, Vectorf nextMoveDir, Vectorf zAxis)
	{
		Vectorf vectorf;
		// When the two moves are nearly opposite (within 0.001), their sum is close to zero and
		// its cross product gives no usable direction, so the previous direction alone is used.
		if (MathUtil.IsEq(prevMoveDir, -nextMoveDir, 0.001f))
		{
			vectorf = Vectorf.CrossProduct(prevMoveDir, zAxis);
		}
		else
		{
			// Crossing the summed directions with the z axis gives a vector in the plane
			// perpendicular to z that lies along the bisector of the corner.
			vectorf = Vectorf.CrossProduct(nextMoveDir + prevMoveDir, zAxis);
		}
		vectorf.Normalize();
		return vectorf;
	}

	internal static Tuple<Vectorf, Vectorf> ComputeArrowheadPoints(Vectorf basePos, Vectorf headPos, Vectorf zAxis)
	{
		// The two arrowhead wing points sit at 90% of the shaft length from the base, offset
		// sideways by 5% of the length on each side. For example, a shaft of length 10 puts them 9
		// along the shaft and 0.5 to either side. A zero-length arrow has no direction to
		// normalize.
		Vectorf vectorf = headPos - basePos;
		Vectorf vectorf2 = Vectorf.CrossProduct(vectorf, zAxis);
		float length = vectorf.Length;
		vectorf2.Normalize();
		vectorf2.MultiplyThis(length * 0.05f);
		vectorf.Normalize();
		vectorf.MultiplyThis(length * 0.9f);
		Vectorf vectorf3 = basePos + vectorf + vectorf2;
		Vectorf vectorf4 = basePos + vectorf - vectorf2;
		return Tuple.Create<Vectorf, Vectorf>(vectorf3, vectorf4);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool AreDoublesEqual(double* val1, double* val2)
	{
		// Two values count as equal when they differ by at most 1e-12 in absolute terms; there is
		// no scaling by their size.
		return Math.Abs(*val1 - *val2) <= 1E-12;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsFloatGreater(float* toCompare, float* source)
	{
		// This comparison is strict with a margin of about 1e-6, so values that are only slightly
		// greater do not count as greater.
		return *toCompare > *source + 9.999999974752427E-07;
	}
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException27 stands in another Module1 piece
	internal static void LogBackupException27(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif
	internal unsafe static ni* ReturnTarget(ni* a, ni* A_0)
	{
		return a;
	}
	internal unsafe static nk* ReturnTarget(nk* a, nk* A_0)
	{
		return a;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualTreeIterator(sj* a, sj* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}
	internal unsafe static sk* GetTreeNodeValue(sj* a)
	{
		// The node value lives 16 bytes past the start of the node, after the node's link
		// pointers.
		return (sk*)(*(long*)a + 16L);
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool AcceptsValue(ru* a, float A_0)
	{
		return true;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualCursor(sf* a, sf* iter)
	{
		return *(long*)a != *(long*)iter;
	}
	internal unsafe static sg* GetCursorValue(sf* a)
	{
		return asqe(a);
	}
	internal unsafe static DoubleValue* ReadElement(Block8Slot07* a)
	{
		return (DoubleValue*)*(long*)a;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualNode(auw* a, auw* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsEqualNode(auw* a, auw* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}
	internal unsafe static NativeGeometryData* GetListNodeValue(auw* a)
	{
		// The list element value is stored 16 bytes into the node, after the node's links.
		return (NativeGeometryData*)(*(long*)a + 16L);
	}
	internal unsafe static NativeGeometryData* GetConstListNodeValue(aoe* a)
	{
		return (NativeGeometryData*)(*(long*)a + 16L);
	}
	internal unsafe static auw* GetListBegin(auy* a, auw* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static aoe* GetListBegin(auy* a, aoe* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsEqualTreeIterator(sj* a, sj* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}
	internal unsafe static sk* GetTreeIteratorValue(hi* a)
	{
		return (sk*)(*(long*)a + 16L);
	}
	internal unsafe static vo* GetTreeAllocator(ur* a)
	{
		return (vo*)a;
	}
	internal unsafe static void InitTree(ur* a, vo* _Al) { }
	internal unsafe static sj* GetMapBegin(sl* a, sj* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static hi* GetMapBegin(sl* a, hi* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static DoubleValue* GetFirstVectorElement(ud* a)
	{
		return (DoubleValue*)*(long*)a;
	}
	internal unsafe static Block8Slot38* GetIteratorFromVector(ud* a, Block8Slot38* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static void UpdateCoordinateBounds(ru* a, float alpha, float ortoPointCoordinate, float startVectorCoordinate, float* minCoord, float* maxCoord)
	{
		// The angle is folded into [0, π], since a negative atan2 result is shifted up by π. The
		// value projected along that angle is then compared against alpha.
		float angle = atan2f(ortoPointCoordinate, startVectorCoordinate);
		if (angle < 0f)
		{
			angle += 3.1415927f;
		}
		float projection;
		double angleAsDouble = angle;
		// This projects the point onto the direction at that angle: cos·start + sin·orto, given
		// that atuy and aucn are the sine and cosine here. For example, orto = 1 and start = 0
		// give angle = π/2 and a projection of 1.
		double sineTerm = (double)(float)atuy(angleAsDouble) * (double)ortoPointCoordinate;
		projection = (float)((double)(float)aucn(angleAsDouble) * (double)startVectorCoordinate + sineTerm);
		float oldMin;
		float oldMax;
		float oppositeMin;
		float oppositeMax;
		float newMin;
		float newMax;
		// The projection widens the [min, max] range only when its angle lies within alpha.
		if (angle <= alpha)
		{
			oldMin = *minCoord;
			if (oldMin > projection)
			{
				newMin = projection;
			}
			else
			{
				newMin = oldMin;
			}
			*minCoord = newMin;
			oldMax = *maxCoord;
			if (oldMax > projection)
			{
				newMax = oldMax;
			}
			else
			{
				newMax = projection;
			}
			*maxCoord = newMax;
		}
		// The opposite direction (the angle plus or minus π) projects to the negated value, so it
		// is tested against alpha the same way and may extend the range on the other side.
		if (angle >= 3.1415927f)
		{
			angle -= 3.1415927f;
		}
		else
		{
			angle += 3.1415927f;
		}
		if (angle <= alpha)
		{
			projection = -projection;
			oldMin = *minCoord;
			if (oldMin > projection)
			{
				oppositeMin = projection;
			}
			else
			{
				oppositeMin = oldMin;
			}
			*minCoord = oppositeMin;
			oldMax = *maxCoord;
			if (oldMax > projection)
			{
				oppositeMax = oldMax;
			}
			else
			{
				oppositeMax = projection;
			}
			*maxCoord = oppositeMax;
		}
	}
	internal unsafe static void DestroyList(awf* a)
	{
		FreeNodeBuffer((awi*)a);
	}
	internal unsafe static void DestroyDeque(ul* a)
	{
		FreeTreeBuffer((ur*)a);
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsEqualCursor(sf* a, sf* iter)
	{
		return *(long*)a == *(long*)iter;
	}
	internal unsafe static Block8Slot38* ConstructConstElement(Block8Slot38* a, DoubleValue* _Parg, _Container_base0* _Pvector)
	{
		*(long*)a = (long)_Parg;
		return a;
	}
	internal unsafe static auw* ConstructListIterator(auw* a, awg* _Pnode, awh* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}
	internal unsafe static aoe* ConstructListIterator(aoe* a, awg* _Pnode, awh* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}
	internal unsafe static awg** GetListHead(awi* a)
	{
		return (awg**)a;
	}
	internal unsafe static awg** GetListHeadConst(awi* a)
	{
		return (awg**)a;
	}
	internal unsafe static awh* GetListValue(awi* a)
	{
		return (awh*)a;
	}
	internal unsafe static awh* GetListValueConst(awi* a)
	{
		return (awh*)a;
	}
	internal unsafe static void FreeNodeBuffer(awi* a)
	{
		// List and tree buffers, along with their nodes, are freed with a size of 32 bytes,
		// matching the 32-byte size used when allocating them.
		ulong A_ = 32uL;
		delete((void*)*(long*)a, A_);
	}
	internal unsafe static void ReleaseTree(auy* a)
	{
		asrp(a);
	}
	internal unsafe static vo* GetTreeAllocatorFromBlock(NativeBlock80* a)
	{
		return (vo*)a;
	}
	internal unsafe static sj* ConstructTreeIterator(sj* a, uo* _Pnode, uq* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}
	internal unsafe static hi* ConstructTreeIterator(hi* a, uo* _Pnode, uq* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}
	internal unsafe static uo** GetTreeHead(ur* a)
	{
		return (uo**)a;
	}
	internal unsafe static uo** GetTreeHeadConst(ur* a)
	{
		return (uo**)a;
	}
	internal unsafe static uq* GetTreeValue(ur* a)
	{
		return (uq*)a;
	}
	internal unsafe static uq* GetTreeValueConst(ur* a)
	{
		return (uq*)a;
	}
	internal unsafe static vo* GetTreeAllocatorConst(ur* a)
	{
		return (vo*)a;
	}
	internal unsafe static void FreeTreeNode(ur* a, uo* _Pnode)
	{
		delete(_Pnode, 32uL);
	}
	internal unsafe static uo* BuyTreeHead(ur* a)
	{
		return asru(a, 0L, 0L);
	}
	internal unsafe static void TidyTree(ur* a)
	{
	}
	internal unsafe static void OrphanTree(ur* a)
	{
	}
	internal unsafe static void FreeTreeBuffer(ur* a)
	{
		ulong A_ = 32uL;
		delete((void*)*(long*)a, A_);
	}
	internal unsafe static void DestroyMap(sl* a)
	{
		asov(a);
	}
	internal unsafe static hz* GetMapConstBegin(sl* a, hz* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static long CountBetween(Block8Slot07* a, Block8Slot07* _Right)
	{
		// This gives the distance in 16-byte elements between two iterators, with the right
		// iterator subtracted from the left. For example, 48 bytes apart yields 3.
		return (*(long*)a - *(long*)_Right) >> 4;
	}
	internal unsafe static Block8Slot07* StepBack16(Block8Slot07* a)
	{
		*(long*)a += -16L;
		return a;
	}
	internal unsafe static awh* GetListValueFromIterator(NativeBlock79* a)
	{
		return (awh*)a;
	}
	internal unsafe static awh* GetListValueFromIteratorConst(NativeBlock79* a)
	{
		return (awh*)a;
	}
	internal unsafe static axt* ConstructListIterator(axt* a, awg* _Pnode, awh* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}
	internal unsafe static void FreeListNode(awi* a, awg* _Pnode)
	{
		delete(_Pnode, 32uL);
	}
	internal unsafe static uq* GetTreeValueFromBlock(NativeBlock80* a)
	{
		return (uq*)a;
	}
	internal unsafe static uq* GetTreeValueFromBlockConst(NativeBlock80* a)
	{
		return (uq*)a;
	}
	internal unsafe static vo* GetTreeAllocatorFromBlockConst(NativeBlock80* a)
	{
		return (vo*)a;
	}
	internal unsafe static vn* ConstructTreeIterator(vn* a, uo* _Pnode, uq* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}
	internal unsafe static hz* ConstructTreeIterator(hz* a, uo* _Pnode, uq* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}
	internal unsafe static vo* CopyAllocator(vo* a, vo* _Al)
	{
		return a;
	}
	internal unsafe static axz* GetListAllocator(awi* a)
	{
		return (axz*)a;
	}
	internal unsafe static awg* BuyListHead(awi* a)
	{
		return assc(a, 0L, 0L);
	}
	internal unsafe static uo* AllocateNodes(vo* a, ulong _Count)
	{
		ulong A_ = _Count * 32;
		void* ptr;
		// 576460752303423487 is ulong.MaxValue / 32, so a larger count would wrap when multiplied
		// by 32. Setting the size to ulong.MaxValue instead makes the allocation request fail
		// rather than return a block that is too small.
		if (576460752303423487uL < _Count)
		{
			A_ = ulong.MaxValue;
		}
		// Requests of 4096 bytes or more take the separate large-block path, smaller nonzero
		// requests use plain new, and a count of zero yields null with no allocation. For example,
		// 128 nodes × 32 = 4096 bytes takes the large path, while 127 nodes (4064 bytes) do not.
		if (A_ >= 4096)
		{
			ptr = afvp(A_);
		}
		else if (A_ != 0)
		{
			ptr = @new(A_);
		}
		else
		{
			ptr = null;
		}
		return (uo*)ptr;
	}
	internal unsafe static axz* GetListAllocatorFromIterator(NativeBlock79* a)
	{
		return (axz*)a;
	}
	internal unsafe static awg* AllocateElements(axz* a, ulong _Count)
	{
		// Same sizing as AllocateNodes: each element is 32 bytes, counts above ulong.MaxValue / 32
		// are turned into ulong.MaxValue, 4096 bytes or more takes the large-block path, and zero
		// gives null.
		ulong A_ = _Count * 32;
		void* ptr;
		if (576460752303423487uL < _Count)
		{
			A_ = ulong.MaxValue;
		}
		if (A_ >= 4096)
		{
			ptr = afvp(A_);
		}
		else if (A_ != 0)
		{
			ptr = @new(A_);
		}
		else
		{
			ptr = null;
		}
		return (awg*)ptr;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool AcceptsValue(arz* a, float A_0)
	{
		return true;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool AcceptsValue(sg* a, double A_0)
	{
		return true;
	}
	internal unsafe static sl* PassMap(sl* _Val)
	{
		return _Val;
	}
	internal unsafe static DoubleValue* DereferenceConstIterator(Block8Slot38* _It)
	{
		return (DoubleValue*)*(long*)_It;
	}
	internal unsafe static awh* PassListValue(awh* _Val)
	{
		return _Val;
	}
	internal unsafe static awh* PassListValueConst(awh* _Val)
	{
		return _Val;
	}
	internal unsafe static void SwapAllocators(vo* _Left, vo* _Right) { }
	internal unsafe static uq* PassTreeValue(uq* _Val)
	{
		return _Val;
	}
	internal unsafe static uq* PassTreeValueConst(uq* _Val)
	{
		return _Val;
	}
	internal unsafe static un* PassPairConst(un* _Val)
	{
		return _Val;
	}
	internal unsafe static aoh* CopyListIterator(aoh* a, aoe* _It)
	{
		*(long*)a = *(long*)_It;
		return a;
	}
	internal unsafe static hz* CopyTreeIterator(hz* a, hi* _It)
	{
		*(long*)a = *(long*)_It;
		return a;
	}
	internal unsafe static void DeallocateNodes(vo* _Al, uo* _Ptr)
	{
		delete(_Ptr, 32uL);
	}
	internal unsafe static sk* PassNodePointer(sk* _Val)
	{
		return _Val;
	}
	internal unsafe static void DestroyNode(vo* __unnamed000, sk* _Ptr)
	{
		astc(_Ptr);
	}
	internal unsafe static void DeallocateElements(axz* _Al, awg* _Ptr)
	{
		delete(_Ptr, 32uL);
	}
	internal unsafe static uo** PassTreeNodeRef(uo** _Val)
	{
		return _Val;
	}
	internal unsafe static void ConstructTreeNodeRef(vo* __unnamed000, uo** _Ptr, uo** a)
	{
		*(long*)_Ptr = *(long*)a;
	}
	internal unsafe static NativeGeometryData* PassGeometryData(NativeGeometryData* _Val)
	{
		return _Val;
	}
	internal unsafe static void DestroyGeometryData(axz* __unnamed000, NativeGeometryData* _Ptr)
	{
		ajgf(_Ptr);
	}
	internal unsafe static awg** PassListNodeRef(awg** _Val)
	{
		return _Val;
	}
	internal unsafe static void ConstructListNodeRef(axz* __unnamed000, awg** _Ptr, awg** a)
	{
		*(long*)_Ptr = *(long*)a;
	}
	internal unsafe static void* DeleteScalar(sk* a, uint flags)
	{
		astc(a);
		// The value is always destroyed, but the memory (16 bytes) is freed only when bit 0 of the
		// flag is set. Either way, the original pointer is returned.
		if ((flags & 1u) != 0u)
		{
			delete(a, 16uL);
		}
		return a;
	}
	internal unsafe static DoubleValue* ReadConstElement(Block8Slot38* a)
	{
		return (DoubleValue*)*(long*)a;
	}
	internal unsafe static aoh* GetUncheckedListIterator(aoe* a, aoh* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static axz* PassListAllocator(axz* a)
	{
		return a;
	}
	internal unsafe static vn* ToTreeIterator(sj* a, vn* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static hz* ToConstTreeIterator(hi* a, hz* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static vo* PassAllocator(vo* a)
	{
		return a;
	}
	internal unsafe static axd* PassElementAllocator(axd* a)
	{
		return a;
	}
	internal unsafe static aoh* ConstructListIterator(aoh* a, awg* _Pnode, awh* _Plist)
	{
		*(long*)a = (long)_Pnode;
		return a;
	}
	internal unsafe static ulong GetMapMaxSize(sl* a)
	{
		// This equals ulong.MaxValue / 32, the largest count whose 32-byte size can be computed
		// without overflow, matching the limit checked in AllocateNodes.
		return 576460752303423487uL;
	}
	internal unsafe static aoi* ToConstNestedIterator(bak* a, aoi* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static aoj* ToConstNestedIterator(bal* a, aoj* b)
	{
		*(long*)b = *(long*)a;
		return b;
	}
	internal unsafe static ulong GetVectorMaxSize(vo* A_0)
	{
		return 576460752303423487uL;
	}
	internal unsafe static nc* PassFraction(nc* _Arg)
	{
		return _Arg;
	}
	internal unsafe static void VerifyRange(Block8Slot38* _First, Block8Slot38* _Last) { }
	internal unsafe static void SwapAllocators(vo* A_0, vo* A_1, hh A_2)
	{
	}
	internal unsafe static sk* ForwardNodePointer(sk* _Arg)
	{
		return _Arg;
	}
	internal unsafe static void VerifyRange(aoe* _First, aoe* _Last) { }
	internal unsafe static void VerifyRange(hi* _First, hi* _Last) { }
	internal unsafe static vn* CopyTreeIterator(vn* a, sj* _It)
	{
		*(long*)a = *(long*)_It;
		return a;
	}
	internal unsafe static void DestroyTreeNodeRef(vo* __unnamed000, uo** _Ptr) { }
	internal unsafe static vo* ForwardAllocator(vo* _Arg)
	{
		return _Arg;
	}
	internal unsafe static void DestroyListNodeRef(axz* __unnamed000, awg** _Ptr) { }
	internal unsafe static uo** ForwardTreeNodeRef(uo** _Arg)
	{
		return _Arg;
	}
	internal unsafe static awg** ForwardListNodeRef(awg** _Arg)
	{
		return _Arg;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualTreeIterator(vn* a, vn* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}
	internal unsafe static sk* GetTreeNodeValue(vn* a)
	{
		return (sk*)(*(long*)a + 16L);
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsEqualTreeIterator(vn* a, vn* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}
	internal unsafe static ulong GetNestedMapMaxSize(bal* a)
	{
		return 576460752303423487uL;
	}
	internal unsafe static ulong GetStringMapMaxSize(baw* A_0)
	{
		return 576460752303423487uL;
	}
	internal unsafe static baw* GetStringTree(bas* a)
	{
		return (baw*)a;
	}
	internal unsafe static baw* GetStringTree(NativeBlock78* a)
	{
		return (baw*)a;
	}
	internal unsafe static DoubleValue* ForwardElement(DoubleValue* _Arg)
	{
		return _Arg;
	}
	internal unsafe static void ConstructNode(vo* __unnamed000, sk* _Ptr, sk* a)
	{
		agbb(_Ptr, a);
	}
	internal unsafe static void VerifyRange(sj* _First, sj* _Last) { }
	internal unsafe static asc* ForwardNestedNode(asc* _Arg)
	{
		return _Arg;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsNotEqualListIterator(axt* a, axt* _Right)
	{
		return *(long*)a != *(long*)_Right;
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool IsEqualListIterator(axt* a, axt* _Right)
	{
		return *(long*)a == *(long*)_Right;
	}
	internal unsafe static void SwapElements(DoubleValue* _Left, DoubleValue* _Right)
	{
		aswv(_Left, _Right);
	}
	internal unsafe static void ConstructNestedNode(baw* __unnamed000, asc* _Ptr, asc* a)
	{
		ahmm(_Ptr, a);
	}
	internal unsafe static NativeGeometryData* GetListNodeValue(aoh* a)
	{
		return (NativeGeometryData*)(*(long*)a + 16L);
	}
	internal unsafe static sk* GetTreeNodeValue(hz* a)
	{
		return (sk*)(*(long*)a + 16L);
	}
	internal unsafe static NativeGeometryData* GetListNodeValue(axt* a)
	{
		return (NativeGeometryData*)(*(long*)a + 16L);
	}
	internal unsafe static NativeGeometryData* ForwardGeometryData(NativeGeometryData* _Arg)
	{
		return _Arg;
	}
	internal unsafe static sk* PassNodePointerConst(sk* _Arg)
	{
		return _Arg;
	}
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException28 stands in another Module1 piece
	internal static void LogBackupException28(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException29 stands in another Module1 piece
	internal static void LogBackupException29(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif

	internal static string GetPropertyName(PropertyInfo iniFlag)
	{
		return iniFlag.Name;
	}
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException30 stands in another Module1 piece
	internal static void LogBackupException30(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException31 stands in another Module1 piece
	internal static void LogBackupException31(Exception exp)
	{
		string extendedStackTrace = ExceptionUtils.GetExtendedStackTrace(exp);
		MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
	}
#endif
	internal unsafe static void ApplyToolParameters(mwSetToolParameters* a)
	{
		ajad((vw*)a);
	}
	/// <summary>
	/// Progress callbacks for the verifier do nothing, so progress reports are ignored.
	/// </summary>
	internal unsafe static void OnProgressMessage(mwMachSimVerifierProgressHandler* _Left, mwstring* _Right) { }
	internal unsafe static void OnProgressValue(mwMachSimVerifierProgressHandler* _Left, uint _Right) { }
	internal unsafe static void OnProgressStep(mwMachSimVerifierProgressHandler* _Left, uint _Right) { }
	internal unsafe static void OnProgressTitle(mwMachSimVerifierProgressHandler* a, mwstring* A_0)
	{
	}
	internal unsafe static void OnProgressStarted(mwMachSimVerifierProgressHandler* a)
	{
	}
	internal unsafe static void OnProgressFinished(mwMachSimVerifierProgressHandler* a)
	{
	}
	internal unsafe static void OnProgressCancelable(mwMachSimVerifierProgressHandler* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
	}
	internal unsafe static void OnProgressReset(mwMachSimVerifierProgressHandler* a)
	{
	}
	/// <summary>
	/// This always returns 0 no matter what argument is passed.
	/// </summary>
	internal unsafe static uint GetProgressCode(mwMachSimVerifierProgressHandler* a, uint A_0)
	{
		return 0u;
	}
	internal unsafe static void DeleteWrapperA(inh* a)
	{
		atcc((ino*)a);
	}
	internal unsafe static void DeleteWrapperB(ini* a)
	{
		atby((inn*)a);
	}
	internal unsafe static void DeleteWrapperC(inj* a)
	{
		atbu((inm*)a);
	}
	internal unsafe static void DeleteWrapperD(ink* a)
	{
		atbq((inl*)a);
	}
	internal unsafe static void* DeleteCriticalSection(dju* a, uint flags)
	{
		atmi((mwCriticalSection*)a);
		// The critical section is torn down first; its 24-byte block is released only when bit 0
		// of the flag is set.
		if ((flags & 1u) != 0u)
		{
			delete(a, 24uL);
		}
		return a;
	}
	internal unsafe static void* DeleteCpuTickTimer(winCpuTickTimer* a, uint flags)
	{
		auld(a);
		if ((flags & 1u) != 0u)
		{
			// The timer's 8-byte block is freed only when bit 0 of the flag is set.
			delete(a, 8uL);
		}
		return a;
	}
}
