using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    private const cncsim.mwNodeType NodeTypeSeven = (cncsim.mwNodeType)7;
    private const cncsim.mwNodeType NodeTypeEight = (cncsim.mwNodeType)8;
    private const cncsim.mwNodeType NodeTypeNine = (cncsim.mwNodeType)9;
    private const cncsim.mwNodeType NodeTypeTen = (cncsim.mwNodeType)10;

#if MODULE1_DUPLICATE // delete is given a body by the native stand-in
    [DllImport("",
      CallingConvention=CallingConvention.Cdecl,
      SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal static extern void delete(
      void* p0,
      ulong p1);
#endif

    internal static void DestroySimulationOptions(
      cncsim.mwSimulationOptions* p0)
    {
      NativeHeap.ReleasePayload(p0);
    }

    internal static bool SimulationOptionsEqual(
      cncsim.mwSimulationOptions* p0,
      cncsim.mwSimulationOptions* p1)
    {
      // Two option blocks are equal when they hold the same engine options.
      return ReferenceEquals(NativeHeap.GetPayload<object>(p0), NativeHeap.GetPayload<object>(p1));
    }

    /// <summary>
    /// The allocator sits at offset 0 of the vector block, so a plain cast reaches it. The other
    /// RefineBox getters below rely on the same layout.
    /// </summary>
    internal static unsafe NativeLayouts.RefineBoxAllocator* GetRefineBoxAllocator(NativeLayouts.Block24Slot18* a)
    {
        return (NativeLayouts.RefineBoxAllocator*)a;
    }

    /// <summary>
    /// Copies the first pointer of the vertex vector into the iterator.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot45* AssignIteratorFromContainer(NativeLayouts.XlVertexVector* a, NativeLayouts.Block8Slot45* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    /// <summary>
    /// Moves the stored pointer forward by 12 bytes, the stride of one Point3. Changing the Point3
    /// layout requires changing this step.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot42* AdvancePoint3Iterator(NativeLayouts.Block8Slot42* a)
    {
        *(long*)a += 12;
        return a;
    }

    internal static unsafe cadcam.Point3* DereferencePoint3Iterator(NativeLayouts.Block8Slot42* a)
    {
        return (cadcam.Point3*)*(long*)a;
    }

    internal static unsafe cadcam.Point3* UnfancyPoint3(cadcam.Point3* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe NativeLayouts.RefineBoxAllocator* GetRefineBoxAllocatorFromStorage(NativeLayouts.NativeBlock57* a)
    {
        return (NativeLayouts.RefineBoxAllocator*)a;
    }

    internal static unsafe NativeLayouts.RefineBoxVectorData* GetRefineBoxVectorData(NativeLayouts.Block24Slot18* a)
    {
        return (NativeLayouts.RefineBoxVectorData*)a;
    }

    internal static unsafe NativeLayouts.RefineBoxVectorData* GetRefineBoxVectorDataConst(NativeLayouts.Block24Slot18* a)
    {
        return (NativeLayouts.RefineBoxVectorData*)a;
    }

    internal static unsafe NativeLayouts.RefineBoxAllocator* GetRefineBoxAllocatorConst(NativeLayouts.Block24Slot18* a)
    {
        return (NativeLayouts.RefineBoxAllocator*)a;
    }

    internal static unsafe void OrphanRefineBoxIterators(NativeLayouts.Block24Slot18* a)
    {
    }

    internal static unsafe void DestroyRefineBoxRange(NativeLayouts.RefineBoxVectorBase* a, cncsim.mwRefineBox* _First, cncsim.mwRefineBox* _Last)
    {
    }

    /// <summary>
    /// This equals ulong.MaxValue / 32, the element count at which the 32-byte size calculation
    /// would overflow. It must stay equal to the limit in AllocateRefineBoxes.
    /// </summary>
    internal static unsafe ulong RefineBoxMaxSize(NativeLayouts.RefineBoxVectorBase* a)
    {
        return 576460752303423487;
    }

    internal static unsafe cncsim.mwRefineBox* AllocateRefineBoxes(NativeLayouts.RefineBoxAllocator* a, ulong _Count)
    {
        ulong size = _Count * 32;
        void* block;
        if (576460752303423487 < _Count)
            size = 18446744073709551615;

        // Blocks of 4096 bytes or more go to AllocateLargeBlock and smaller ones to new. A count
        // of zero allocates nothing and returns null, so callers must accept null for an empty
        // request.
        if (size >= 4096)
            block = Module1.AllocateLargeBlock(size);
        else if (size != 0)
            block = Module1.@new(size);
        else
            block = null;

        return (cncsim.mwRefineBox*)block;
    }

    /// <summary>
    /// Only the element pointer is stored. The container argument is not kept.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot45* InitXlVertexIterator(NativeLayouts.Block8Slot45* a, cadcam.XlVertex* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)a = (long)_Parg;
        return a;
    }

    internal static unsafe cadcam.Point3* GetPoint3FromSlot(NativeLayouts.Block8Slot11* a)
    {
        return (cadcam.Point3*)*(long*)a;
    }

    internal static unsafe NativeLayouts.RefineBoxVectorData* GetRefineBoxStorageData(NativeLayouts.NativeBlock57* a)
    {
        return (NativeLayouts.RefineBoxVectorData*)a;
    }

    internal static unsafe NativeLayouts.RefineBoxVectorData* GetRefineBoxStorageDataConst(NativeLayouts.NativeBlock57* a)
    {
        return (NativeLayouts.RefineBoxVectorData*)a;
    }

    internal static unsafe NativeLayouts.RefineBoxAllocator* GetRefineBoxAllocatorFromStorageConst(NativeLayouts.NativeBlock57* a)
    {
        return (NativeLayouts.RefineBoxAllocator*)a;
    }

    /// <summary>
    /// This must stay equal to the limit in RefineBoxMaxSize and AllocateRefineBoxes.
    /// </summary>
    internal static unsafe ulong RefineBoxAllocatorMaxSize(NativeLayouts.RefineBoxAllocator* A_0)
    {
        return 576460752303423487;
    }

    /// <summary>
    /// Only the element pointer is stored. The container argument is not kept.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot14* InitXlVertexConstIterator(NativeLayouts.Block8Slot14* a, cadcam.XlVertex* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)a = (long)_Parg;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Point3NotEqual(cadcam.Point3* a, cadcam.Point3* tc)
    {
        // Defined as the negation of Point3Equal, so the two always give opposite results.
        return !Module1.Point3Equal(a, tc);
    }

    internal static unsafe cadcam.XlVertex* DereferenceXlVertexIterator(NativeLayouts.Block8Slot45* _It)
    {
        return (cadcam.XlVertex*)*(long*)_It;
    }

    internal static unsafe misc.Element16* MoveElement16Range(NativeLayouts.Element16VectorBase* a, misc.Element16* _First, misc.Element16* _Last, misc.Element16* _Dest)
    {
        return Module1.UninitializedMoveElement16(_First, _Last, _Dest, (NativeLayouts.Element16Allocator*)a);
    }

    internal static unsafe cncsim.mwRefineBox* MoveRefineBoxRange(NativeLayouts.RefineBoxVectorBase* a, cncsim.mwRefineBox* _First, cncsim.mwRefineBox* _Last, cncsim.mwRefineBox* _Dest)
    {
        return Module1.UninitializedMoveRefineBoxes(_First, _Last, _Dest, (NativeLayouts.RefineBoxAllocator*)a);
    }

    internal static unsafe NativeLayouts.ForwardedValue* ForwardValue(NativeLayouts.ForwardedValue* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyRefineBoxes(cncsim.mwRefineBox* _First, cncsim.mwRefineBox* _Last, NativeLayouts.RefineBoxAllocator* _Al)
    {
    }

    internal static unsafe cadcam.XlVertex* GetXlVertexIteratorPointer(NativeLayouts.Block8Slot45* a)
    {
        return (cadcam.XlVertex*)*(long*)a;
    }

    internal static unsafe void VerifyXlVertexRange(NativeLayouts.Block8Slot45* _First, NativeLayouts.Block8Slot45* _Last)
    {
    }

    internal static unsafe NativeLayouts.Element16Allocator* ForwardElement16Allocator(NativeLayouts.Element16Allocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The byte distance is shifted right by 4 because each Element16 is 16 bytes. For example,
    /// pointers 48 bytes apart give 3 elements.
    /// </summary>
    internal static unsafe long CountElement16Range(misc.Element16** _First, misc.Element16** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 4;
    }

    internal static unsafe cncsim.mwRefineBox* UnfancyRefineBox(cncsim.mwRefineBox* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe NativeLayouts.RefineBoxAllocator* ForwardRefineBoxAllocator(NativeLayouts.RefineBoxAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The byte distance is shifted right by 5 because each mwRefineBox is 32 bytes. For example,
    /// pointers 96 bytes apart give 3 boxes.
    /// </summary>
    internal static unsafe long CountRefineBoxRange(cncsim.mwRefineBox** _First, cncsim.mwRefineBox** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    internal static unsafe void DestroyRefineBoxesTagged(cncsim.mwRefineBox* A_0, cncsim.mwRefineBox* A_1, NativeLayouts.RefineBoxAllocator* A_2, NativeLayouts.IteratorCategoryTag A_3)
    {
    }

    internal static unsafe misc.Element16* UnfancyElement16(misc.Element16* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe cncsim.mwRefineBox* UnwrapRefineBoxIterator(cncsim.mwRefineBox* _Src, long __unnamed001)
    {
        return _Src;
    }

    /// <summary>
    /// Writes the raw pointer back into the iterator slot.
    /// </summary>
    internal static unsafe void SeekRefineBoxIterator(cncsim.mwRefineBox** _It, cncsim.mwRefineBox* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal static unsafe void ReleaseBlob24(NativeLayouts.NativeBlob24Part27* a)
    {
    }

    internal static unsafe misc.Element16* ForwardElement16(misc.Element16* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Construction copies from a through ConstructElement16Copy. The moved variant below does the
    /// same.
    /// </summary>
    internal static unsafe void ConstructElement16(NativeLayouts.Element16Allocator* __unnamed000, misc.Element16* _Ptr, misc.Element16* a)
    {
        Module1.ConstructElement16Copy(_Ptr, a);
    }

    internal static unsafe cncsim.mwRefineBox* UnfancyRefineBoxDest(cncsim.mwRefineBox* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe misc.Element16* ForwardElement16Value(misc.Element16* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Performs a copy through ConstructElement16Copy, so a is left unchanged.
    /// </summary>
    internal static unsafe void ConstructElement16Moved(NativeLayouts.Element16Allocator* __unnamed000, misc.Element16* _Ptr, misc.Element16* a)
    {
        Module1.ConstructElement16Copy(_Ptr, a);
    }

    internal static unsafe cncsim.mwRefineBox* ForwardRefineBox(cncsim.mwRefineBox* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the extended stack trace to the debug window and does not rethrow, so the failure
    /// goes no further than this log.
    /// </summary>
    internal static void LogBackupException1(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException2 stands in another Module1 piece
    internal static void LogBackupException2(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }
#endif

    /// <summary>
    /// Ignores its argument and always returns int.MaxValue.
    /// </summary>
    internal static int MaxIntValue(int A_0)
    {
        return int.MaxValue;
    }

    internal static void LogBackupException3(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the 16-byte block is freed after destruction. With the bit
    /// clear, only DestroyNativeResource16A runs. The pointer is returned in either case, even
    /// after it has been freed.
    /// </summary>
    internal static unsafe void* DeleteNativeResource16A(misc.NativeResource16A* a, uint flags)
    {
        Module1.DestroyNativeResource16A(a);
        if ((1 & flags) != 0)
        {
            Module1.delete(a, 16);
        }
        return a;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the 16-byte block is freed after destruction. With the bit
    /// clear, only DestroyNativeResource16B runs.
    /// </summary>
    internal static unsafe void* DeleteNativeResource16B(misc.NativeResource16B* a, uint flags)
    {
        Module1.DestroyNativeResource16B(a);
        if ((1 & flags) != 0)
        {
            Module1.delete(a, 16);
        }
        return a;
    }

    internal static unsafe cadcam.IntValue* GetIntValue(cadcam.IntValueHolder* a)
    {
        return (cadcam.IntValue*)a;
    }

    internal static void LogBackupException4(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    /// <summary>
    /// When the values are equal, _Left is returned.
    /// </summary>
    internal static unsafe int* MinIntPointer(int* _Left, int* _Right)
    {
        int* smaller;
        if (*_Right < *_Left)
            smaller = _Right;
        else
            smaller = _Left;
        return smaller;
    }

    /// <summary>
    /// When the values are equal, _Left is returned.
    /// </summary>
    internal static unsafe int* MaxIntPointer(int* _Left, int* _Right)
    {
        int* larger;
        if (*_Left >= *_Right)
            larger = _Left;
        else
            larger = _Right;
        return larger;
    }

    internal static void LogBackupException5(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException6(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException7(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    /// <summary>
    /// Removes from bigList every axis whose Name does not appear in smallList. The list is walked
    /// backwards so that RemoveAt does not shift the indices still to be visited. Axes in smallList
    /// that are missing from bigList are left alone.
    /// </summary>
    internal static void RemoveUnmatchedAxes(
      System.Collections.Generic.List<MeldeRix.AxisValue> bigList,
      System.Collections.Generic.List<MeldeRix.AxisValue> smallList)
    {
        for (int index1 = bigList.Count - 1; index1 >= 0; --index1)
        {
            bool found = false;
            for (int index2 = smallList.Count - 1; index2 >= 0; --index2)
            {
                System.String name1 = smallList[index2].Name;
                MeldeRix.AxisValue meldeRixAxisValue = bigList[index1];
                System.String name2 = meldeRixAxisValue.Name;
                if (name2 == name1)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
                bigList.RemoveAt(index1);
        }
    }

    /// <summary>Linear interpolation between the current and the target value</summary>
    internal static System.Collections.Generic.List<MeldeRix.AxisValue> InterpolateAxisValues(
      System.Collections.Generic.List<MeldeRix.AxisValue> from,
      System.Collections.Generic.List<MeldeRix.AxisValue> to,
      float factor)
    {
        System.Collections.Generic.List<MeldeRix.AxisValue> reorderedFrom = new System.Collections.Generic.List<MeldeRix.AxisValue>(from);
        System.Collections.Generic.List<MeldeRix.AxisValue> reorderedTo = new System.Collections.Generic.List<MeldeRix.AxisValue>(to);
        if (from.Count != to.Count)
        {
            if (reorderedFrom.Count > to.Count)
                Module1.RemoveUnmatchedAxes(reorderedFrom, reorderedTo);
            else
                Module1.RemoveUnmatchedAxes(reorderedTo, reorderedFrom);
        }
        // Zip pairs the values by position, not by name, so matching names must already be in the
        // same order in both lists. Extra trailing items in either list are dropped. For example,
        // with factor 0.5 the pair (0, 10) gives 5 if LinearInterpolation is linear.
        return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Zip(reorderedFrom, reorderedTo, new System.Func<MeldeRix.AxisValue, MeldeRix.AxisValue, MeldeRix.AxisValue>(new MeldeRix.ai.LinearInterpolation(factor).Interpolate)));
    }

    internal static void LogBackupException8(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static double GetSegmentMaxLength(MeldeRix.MachineMoveSegment segment)
    {
        return segment.MaxLength;
    }

    internal static double GetSegmentDuration(MeldeRix.MachineMoveSegment segment)
    {
        return segment.Duration;
    }

    internal static void LogBackupException9(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    /// <summary>
    /// The int argument is ignored. A null Point gives None instead of Some(null).
    /// </summary>
    internal static MeldeRix.Util.Optional<MeldeRix.Vectorf> GetResultPoint(int __unnamed000, MeldeRix.MachineOperationToolpathCreator.Result result)
    {
        MeldeRix.Vectorf point = result.Point;
        if ((object)point != null)
            return MeldeRix.Util.Optional.Some<MeldeRix.Vectorf>(point);
        else
            return MeldeRix.Util.Optional.None<MeldeRix.Vectorf>();
    }

    /// <summary>
    /// The int argument is ignored. The list is returned as is, not copied, so later changes to
    /// result.Polyline are visible through the Optional.
    /// </summary>
    internal static MeldeRix.Util.Optional<System.Collections.Generic.IEnumerable<MeldeRix.Vectorf>> GetResultPolyline(int __unnamed000, MeldeRix.MachineOperationToolpathCreator.Result result)
    {
        System.Collections.Generic.List<MeldeRix.Vectorf> polyline = result.Polyline;
        if (polyline != null)
            return MeldeRix.Util.Optional.Some<System.Collections.Generic.IEnumerable<MeldeRix.Vectorf>>((System.Collections.Generic.IEnumerable<MeldeRix.Vectorf>)polyline);
        else
            return MeldeRix.Util.Optional.None<System.Collections.Generic.IEnumerable<MeldeRix.Vectorf>>();
    }

    /// <summary>
    /// The int argument is ignored. A null Orientation gives None.
    /// </summary>
    internal static MeldeRix.Util.Optional<MeldeRix.Vectorf> GetResultOrientation(int __unnamed000, MeldeRix.MachineOperationToolpathCreator.Result result)
    {
        MeldeRix.Vectorf orientation = result.Orientation;
        if ((object)orientation != null)
            return MeldeRix.Util.Optional.Some<MeldeRix.Vectorf>(orientation);
        else
            return MeldeRix.Util.Optional.None<MeldeRix.Vectorf>();
    }

    internal static void LogBackupException10(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    /// <summary>
    /// Tool nodes are read at a stride of 32 bytes from the vector's first pointer. No bounds check
    /// is made, so _Pos must be below the element count.
    /// </summary>
    internal static unsafe cncsim.mwToolNode* GetToolNodeAt(NativeLayouts.ToolNodeVector* a, ulong _Pos)
    {
        return (cncsim.mwToolNode*)(*(long*)a + (long)(32 * _Pos));
    }

    /// <summary>
    /// The entry sits 32 bytes into the node the iterator points at. The other StringMapEntry
    /// accessors use the same offset.
    /// </summary>
    internal static unsafe NativeLayouts.StringMapEntry* DereferenceStringMapIterator(NativeLayouts.StringMapIterator* a)
    {
        return (NativeLayouts.StringMapEntry*)(*(long*)a + 32);
    }

    internal static unsafe NativeLayouts.StringMapEntry* ForwardStringMapEntry(NativeLayouts.StringMapEntry* _Val)
    {
        return _Val;
    }

    internal static unsafe NativeLayouts.StringMapEntry* GetStringMapIteratorEntry(NativeLayouts.StringMapIterator* a)
    {
        return (NativeLayouts.StringMapEntry*)(*(long*)a + 32);
    }

    internal static unsafe NativeLayouts.StringMapEntry* DereferenceStringMapConstIterator(NativeLayouts.StringMapConstIterator* a)
    {
        return (NativeLayouts.StringMapEntry*)(*(long*)a + 32);
    }

    /// <summary>
    /// Fills b through LocateStringKeyInto and returns the same pointer, so the caller owns the
    /// storage.
    /// </summary>
    internal static unsafe NativeLayouts.StringMapLookupResult* LocateStringKey(NativeLayouts.StringMap* a, NativeLayouts.StringMapLookupResult* b, misc.mwstring* _Keyval)
    {
        Module1.LocateStringKeyInto(a, b, _Keyval);
        return b;
    }

    internal static unsafe NativeLayouts.StringMapEntry* ForwardStringMapEntryValue(NativeLayouts.StringMapEntry* _Val)
    {
        return _Val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringMapIteratorsEqual(NativeLayouts.StringMapConstIterator* a, NativeLayouts.StringMapConstIterator* _Right)
    {
        // Two iterators are equal only when they hold the same node pointer.
        return *(long*)a == *(long*)_Right;
    }

    internal static unsafe NativeLayouts.StringKeyComparer* GetStringKeyComparer(NativeLayouts.StringMapTreeHolder* a)
    {
        return (NativeLayouts.StringKeyComparer*)a;
    }

    /// <summary>
    /// Stores the node found by FindStringKeyNode into b and returns b.
    /// </summary>
    internal static unsafe NativeLayouts.StringMapIterator* FindStringMapNode(NativeLayouts.StringMapTree* a, NativeLayouts.StringMapIterator* b, misc.mwstring* _Keyval)
    {
        *(long*)b = (long)Module1.FindStringKeyNode(a, _Keyval);
        return b;
    }

    /// <summary>
    /// The head iterator is the first pointer stored in the tree.
    /// </summary>
    internal static unsafe NativeLayouts.StringMapIterator* GetStringMapHeadIterator(NativeLayouts.StringMapTree* a, NativeLayouts.StringMapIterator* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal static unsafe NativeLayouts.StringKeyComparer* GetStringKeyComparerFromStorage(NativeLayouts.StringMapTreeStorage* a)
    {
        return (NativeLayouts.StringKeyComparer*)a;
    }

    internal static unsafe NativeLayouts.StringMapIterator* InitStringMapIterator(NativeLayouts.StringMapIterator* a, NativeLayouts.NativeBlob104Part02* _Pnode, NativeLayouts.NativeBlob16Part19* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal static unsafe NativeLayouts.NativeBlob16Part19* GetStringMapTreeValue(NativeLayouts.StringMapTreeHolder* a)
    {
        return (NativeLayouts.NativeBlob16Part19*)a;
    }

    internal static unsafe misc.mwstring* GetStringMapKey(NativeLayouts.StringMapTree* a, NativeLayouts.StringMapEntry* _Val)
    {
        return (misc.mwstring*)_Val;
    }

    internal static unsafe NativeLayouts.NativeBlock106* GetStringMapNodeBlock(NativeLayouts.StringMapTreeStorage* a)
    {
        return (NativeLayouts.NativeBlock106*)a;
    }

    internal static unsafe NativeLayouts.NativeBlob16Part19* GetStringMapTreeValueFromBlock(NativeLayouts.NativeBlock106* a)
    {
        return (NativeLayouts.NativeBlob16Part19*)a;
    }

    internal static unsafe NativeLayouts.StringMapConstIterator* InitStringMapConstIterator(NativeLayouts.StringMapConstIterator* a, NativeLayouts.NativeBlob104Part02* _Pnode, NativeLayouts.NativeBlob16Part19* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal static unsafe NativeLayouts.NativeBlob8Part19* InitStringMapUncheckedIterator(NativeLayouts.NativeBlob8Part19* a, NativeLayouts.NativeBlob104Part02* _Pnode, NativeLayouts.NativeBlob16Part19* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal static unsafe NativeLayouts.StringKeyTuple* InitStringKeyTuple(NativeLayouts.StringKeyTuple* a, misc.mwstring* b)
    {
        *(long*)a = (long)b;
        return a;
    }

    internal static unsafe NativeLayouts.NativeBlob16Part19* ForwardStringMapTreeValue(NativeLayouts.NativeBlob16Part19* _Val)
    {
        return _Val;
    }

    internal static unsafe misc.mwstring* GetEntryKey(NativeLayouts.StringMapEntry* _Val)
    {
        return (misc.mwstring*)_Val;
    }

    internal static unsafe NativeLayouts.NativeBlob16Part19* GetStringMapTreeValueConst(NativeLayouts.StringMapTreeHolder* a)
    {
        return (NativeLayouts.NativeBlob16Part19*)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareStringKeysLess(NativeLayouts.StringMapTree* a, misc.mwstring* _Left, misc.mwstring* _Right)
    {
        // Defines the map order as strictly less-than on the native string comparison. Equal keys
        // give false in both directions.
        return Module1.CompareNativeStrings((NativeLayouts.NativeStringKey*)_Left, (NativeLayouts.NativeStringKey*)_Right) < 0;
    }

    internal static unsafe NativeLayouts.NativeBlock106* GetStringMapNodeBlockConst(NativeLayouts.StringMapTreeStorage* a)
    {
        return (NativeLayouts.NativeBlock106*)a;
    }

    internal static unsafe NativeLayouts.NativeBlob16Part19* GetStringMapTreeValueFromBlockConst(NativeLayouts.NativeBlock106* a)
    {
        return (NativeLayouts.NativeBlob16Part19*)a;
    }

    internal static unsafe NativeLayouts.StringKeyComparer* GetStringKeyComparerConst(NativeLayouts.StringMapTreeHolder* a)
    {
        return (NativeLayouts.StringKeyComparer*)a;
    }

    internal static unsafe NativeLayouts.StringKeyComparer* GetStringKeyComparerFromStorageConst(NativeLayouts.StringMapTreeStorage* a)
    {
        return (NativeLayouts.StringKeyComparer*)a;
    }

    internal static unsafe NativeLayouts.StringKeyTuple* InitStringKeyTupleFromArg(NativeLayouts.StringKeyTuple* a, misc.mwstring* _This_arg)
    {
        *(long*)a = (long)_This_arg;
        return a;
    }

    internal static unsafe NativeLayouts.StringKeyTuple* ForwardStringKeyTuple(NativeLayouts.StringKeyTuple* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.StringMapIterator* ForwardStringMapIterator(NativeLayouts.StringMapIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.StringMapIterator* ForwardStringMapIteratorMoved(NativeLayouts.StringMapIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.StringMapConstIterator* ConstructStringMapConstIterator(NativeLayouts.StringMapConstIterator* a)
    {
        Module1.ConstructStringMapUncheckedIterator((NativeLayouts.NativeBlob8Part19*)a);
        return a;
    }

    internal static unsafe NativeLayouts.StringMapConstIterator* ConstructStringMapConstIteratorAlt(NativeLayouts.StringMapConstIterator* a)
    {
        Module1.ConstructStringMapUncheckedIteratorDefault((NativeLayouts.NativeBlob8Part19*)a);
        return a;
    }

    /// <summary>
    /// A zero node pointer marks an iterator with no node.
    /// </summary>
    internal static unsafe NativeLayouts.StringMapConstIterator* InitStringMapConstIterator(NativeLayouts.StringMapConstIterator* a)
    {
        *(long*)a = 0;
        return a;
    }

    /// <summary>
    /// Reads the link stored 16 bytes into the head node.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob104Part02** GetHeadRightLink(NativeLayouts.NativeBlob16Part19* a)
    {
        return (NativeLayouts.NativeBlob104Part02**)(*(long*)a + 16);
    }

    internal static unsafe NativeLayouts.StringMapNodeAllocator* GetStringMapNodeAllocator(NativeLayouts.StringMapTreeHolder* a)
    {
        return (NativeLayouts.StringMapNodeAllocator*)a;
    }

    internal static unsafe void FreeStringMapNode(NativeLayouts.StringMapTreeHolder* a, NativeLayouts.NativeBlob104Part02* _Pnode)
    {
        Module1.DeallocateStringMapNode((NativeLayouts.StringMapNodeAllocator*)a, _Pnode);
    }

    internal static unsafe NativeLayouts.StringMapNodeAllocator* GetStringMapNodeAllocatorFromBlock(NativeLayouts.NativeBlock106* a)
    {
        return (NativeLayouts.StringMapNodeAllocator*)a;
    }

    internal static unsafe NativeLayouts.NativeBlob8Part19* InitStringMapUncheckedIterator(NativeLayouts.NativeBlob8Part19* a)
    {
        *(long*)a = 0;
        return a;
    }

    /// <summary>
    /// Reads the link stored at offset 0 of the head node.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob104Part02** GetHeadLeftLink(NativeLayouts.NativeBlob16Part19* a)
    {
        return (NativeLayouts.NativeBlob104Part02**)*(long*)a;
    }

    /// <summary>
    /// Each node is 104 bytes. A count above the limit gets a size of ulong.MaxValue, so the
    /// allocation fails and the multiplication's wrapped value is never used.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob104Part02* AllocateStringMapNodes(NativeLayouts.StringMapNodeAllocator* a, ulong _Count)
    {
        ulong size = _Count * 104;
        void* block;
        if (177372539170284150 < _Count)
            size = 18446744073709551615;

        // Uses the same size split as AllocateRefineBoxes: 4096 bytes or more goes to
        // AllocateLargeBlock, 1 to 4095 goes to new, and zero returns null.
        if (size >= 4096)
            block = Module1.AllocateLargeBlock(size);
        else if (size != 0)
            block = Module1.@new(size);
        else
            block = null;

        return (NativeLayouts.NativeBlob104Part02*)block;
    }

    internal static unsafe NativeLayouts.StringKeyTuple* InitStringKeyTupleExact(NativeLayouts.StringKeyTuple* a, NativeLayouts._Exact_args_t __unnamed000, misc.mwstring* _This_arg)
    {
        *(long*)a = (long)_This_arg;
        return a;
    }

    internal static unsafe NativeLayouts.StringMapEntry* ForwardStringMapEntryArg(NativeLayouts.StringMapEntry* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The size passed to delete must match the 104-byte node size used in AllocateStringMapNodes.
    /// </summary>
    internal static unsafe void DeallocateStringMapNode(NativeLayouts.StringMapNodeAllocator* _Al, NativeLayouts.NativeBlob104Part02* _Ptr)
    {
        Module1.delete((void*)_Ptr, 104);
    }

    internal static unsafe NativeLayouts.NativeBlob104Part02** ForwardNodeLink(NativeLayouts.NativeBlob104Part02** _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructNodeLink(NativeLayouts.StringMapNodeAllocator* __unnamed000, NativeLayouts.NativeBlob104Part02** _Ptr, NativeLayouts.NativeBlob104Part02** a)
    {
        *(long*)_Ptr = *(long*)a;
    }

    /// <summary>
    /// Returns the byte size for _Count nodes at 104 bytes each, or ulong.MaxValue when the count
    /// is above the limit. For example, 3 nodes give 312 bytes.
    /// </summary>
    internal static ulong GetStringMapNodeByteCount(ulong _Count)
    {
        ulong size = _Count * 104;
        ulong cappedSize;
        if (177372539170284150 >= _Count)
            cappedSize = size;
        else
            cappedSize = 18446744073709551615;
        size = cappedSize;
        return size;
    }

    internal static unsafe NativeLayouts.StringMapIterator* ConstructStringMapIterator(NativeLayouts.StringMapIterator* a)
    {
        Module1.ConstructStringMapUncheckedIterator((NativeLayouts.NativeBlob8Part19*)a);
        return a;
    }

    /// <summary>
    /// Reads the link stored 8 bytes into the head node.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlob104Part02** GetHeadParentLink(NativeLayouts.NativeBlob16Part19* a)
    {
        return (NativeLayouts.NativeBlob104Part02**)(*(long*)a + 8);
    }

    /// <summary>
    /// This must stay equal to the limit in AllocateStringMapNodes and GetStringMapNodeByteCount.
    /// </summary>
    internal static unsafe ulong StringMapMaxSize(NativeLayouts.StringMapTree* a)
    {
        return 177372539170284150;
    }

    /// <summary>
    /// This must stay equal to the limit in StringMapMaxSize.
    /// </summary>
    internal static unsafe ulong StringMapNodeAllocatorMaxSize(NativeLayouts.StringMapNodeAllocator* A_0)
    {
        return 177372539170284150;
    }

    internal static unsafe NativeLayouts.StringMapNodeAllocator* GetStringMapNodeAllocatorConst(NativeLayouts.StringMapTreeHolder* a)
    {
        return (NativeLayouts.StringMapNodeAllocator*)a;
    }

    internal static unsafe NativeLayouts.StringMapNodeAllocator* GetStringMapNodeAllocatorFromBlockConst(NativeLayouts.NativeBlock106* a)
    {
        return (NativeLayouts.StringMapNodeAllocator*)a;
    }

    internal static unsafe NativeLayouts.NativeBlob8Part27* InitStringKeyReference(NativeLayouts.NativeBlob8Part27* a, misc.mwstring* _Arg)
    {
        *(long*)a = (long)_Arg;
        return a;
    }

    internal static unsafe NativeLayouts.NativeBlob104Part02* PassStringMapNode(NativeLayouts.StringMapTree* a, NativeLayouts.NativeBlob104Part02* _Node, NativeLayouts.StringMapEntry* __unnamed001)
    {
        return _Node;
    }

    internal static unsafe void DestroyNodeLink(NativeLayouts.StringMapNodeAllocator* __unnamed000, NativeLayouts.NativeBlob104Part02** _Ptr)
    {
    }

    internal static unsafe NativeLayouts.NativeBlob104Part02** ForwardNodeLinkArg(NativeLayouts.NativeBlob104Part02** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.StringKeyTuple* ForwardStringKeyTupleArg(NativeLayouts.StringKeyTuple* _Arg)
    {
        return _Arg;
    }

    internal static unsafe misc.mwstring* GetTupleStringKey(NativeLayouts.StringKeyTuple* _Tuple)
    {
        return (misc.mwstring*)*(long*)_Tuple;
    }

    internal static void LogBackupException11(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException12(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException13 stands in another Module1 piece
    internal static void LogBackupException13(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }
#endif

    internal static void LogBackupException14(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static unsafe misc.Element16* GetElement16FromIterator(NativeLayouts.Element16Iterator* a)
    {
        return (misc.Element16*)*(long*)a;
    }

    internal static unsafe misc.Element16* CopyElement16Range(NativeLayouts.Element16VectorBase* a, misc.Element16* _First, misc.Element16* _Last, misc.Element16* _Dest)
    {
        return Module1.UninitializedCopyElement16(_First, _Last, _Dest, (NativeLayouts.Element16Allocator*)a);
    }

    /// <summary>
    /// This count uses the same 16-byte element size as CountElement16Range.
    /// </summary>
    internal static unsafe long CountElement16RangeCopy(misc.Element16** _First, misc.Element16** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 4;
    }

    internal static unsafe misc.Element16* UnfancyElement16Dest(misc.Element16* _Ptr)
    {
        return _Ptr;
    }

    internal static void LogBackupException15(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException16(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException17(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException18(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException19(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException20(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException21(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException22(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException23(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException24(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

#if MODULE1_DUPLICATE // a fuller copy of LogBackupException25 stands in another Module1 piece
    internal static void LogBackupException25(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }
#endif

    internal static void LogBackupException26(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException27(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException28(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException29(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException30(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException31(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException32(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    /// <summary>
    /// Assigns n copies of c through AssignRepeatedChar and returns the same string pointer.
    /// </summary>
    internal static unsafe misc.mwstring* AssignMwString(misc.mwstring* a, ulong n, [MarshalAs(UnmanagedType.U2)] char c)
    {
        Module1.AssignRepeatedChar((NativeLayouts.NativeStringKey*)a, n, c);
        return a;
    }

    internal static void LogBackupException33(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    internal static void LogBackupException34(System.Exception exp)
    {
        string extended = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extended);
        return;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeSeven(cncsim.mwNodeType nodeType)
    {
        return nodeType == NodeTypeSeven;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeEight(cncsim.mwNodeType nodeType)
    {
        return nodeType == NodeTypeEight;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeNine(cncsim.mwNodeType nodeType)
    {
        return nodeType == NodeTypeNine;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeTen(cncsim.mwNodeType nodeType)
    {
        return nodeType == NodeTypeTen;
    }

    /// <summary>
    /// Returns true exactly when one of IsNodeTypeSeven to IsNodeTypeTen would return true. The
    /// values 7 to 10 are checked one by one, not as a range.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNodeTypeSevenToTen(cncsim.mwNodeType nodeType)
    {
        return (nodeType == NodeTypeSeven) || (nodeType == NodeTypeEight) || (nodeType == NodeTypeNine)
            || (nodeType == NodeTypeTen);
    }

    /// <summary>
    /// Reads only the first byte of the options as the flag. Any nonzero byte counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetChannelOptionsFlag(cncsim.mwChannelOptions* a)
    {
        return *(byte*)a != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SimulationOptionsNotEqual(cncsim.mwSimulationOptions* a, cncsim.mwSimulationOptions* rhs)
    {
        // Defined as the negation of the native SimulationOptionsEqual.
        return !Module1.SimulationOptionsEqual(a, rhs);
    }

    /// <summary>
    /// Bit 0 of flags decides whether the 24-byte block is freed after DestroyNativeHolder24 runs.
    /// </summary>
    internal static unsafe void* DeleteNativeHolder24(NativeLayouts.NativeHolder24* a, uint flags)
    {
        Module1.DestroyNativeHolder24(a);
        if ((1 & flags) != 0)
        {
            Module1.delete(a, 24);
        }
        return a;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the 128-byte options block is freed after
    /// DestroySimulationOptions runs. The size passed to delete must match the allocated size of
    /// mwSimulationOptions.
    /// </summary>
    internal static unsafe void* DeleteSimulationOptions(cncsim.mwSimulationOptions* a, uint flags)
    {
        Module1.DestroySimulationOptions(a);
        if ((1 & flags) != 0)
        {
            Module1.delete(a, 128);
        }
        return a;
    }

    internal static unsafe MeldeRix.ValidateReflectionTexture* InitValidateReflectionTexture(MeldeRix.ValidateReflectionTexture* a, NativeLayouts.CheckedFileSet* checkedFiles)
    {
        *(long*)a = (long)checkedFiles;
        return a;
    }

    /// <summary>
    /// Pins nothing. It stores a normal GCHandle so that native memory can keep the managed
    /// controller reachable. DestroyAddAxisToController must run to free the handle, or the
    /// controller is never collected.
    /// </summary>
    internal static unsafe MeldeRix.AddAxisToController* InitAddAxisToController(MeldeRix.AddAxisToController* a, MeldeRix.AxisController controller)
    {
        *(long*)a = (long)System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(controller));
        return a;
    }

    internal static unsafe void DestroyAddAxisToController(MeldeRix.AddAxisToController* a)
    {
        Module1.FreeGcRoot((msclr.GcRoot*)a);
    }

    /// <summary>
    /// Copy construction goes through CopyGcRoot, so each copy holds its own root and needs its own
    /// DestroyAddAxisToController call.
    /// </summary>
    internal static unsafe MeldeRix.AddAxisToController* InitAddAxisToController(MeldeRix.AddAxisToController* a, MeldeRix.AddAxisToController* A_0)
    {
        Module1.CopyGcRoot((msclr.GcRoot*)a, (msclr.GcRoot*)A_0);
        return a;
    }
}
