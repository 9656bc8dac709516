internal partial class Module1
{
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }
    /// <summary>
    /// _N counts 2-byte chars, so memmove is given _N * 2 bytes. For example, _N = 5 moves 10
    /// bytes, and memmove's result is cast back to a char pointer.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N)
    {
        return (char*)memmove((void*)_S1, (void*)_S2, _N * 2);
    }
    internal static System.Int64 MaxLongValue()
    {
        // Returns long.MaxValue, 9223372036854775807.
        return long.MaxValue;
    }
    internal static System.Single NaNFloatValue()
    {
        // The integer's bits are reinterpreted as a float rather than converted numerically. The
        // result is the float whose 32-bit pattern equals that integer.
        return System.BitConverter.Int32BitsToSingle(2143289344);
    }
    /// <summary>
    /// Hands self to __ExceptionPtrDestroy as an untyped pointer and does nothing else.
    /// </summary>
    internal static unsafe void DestroyExceptionPointer(NativeLayouts.exception_ptr* self)
    {
        __ExceptionPtrDestroy((void*)self);
    }
    /// <summary>
    /// The copy itself is done by __ExceptionPtrCopy on untyped pointers. Self is returned so the
    /// call can be chained like an assignment.
    /// </summary>
    internal static unsafe NativeLayouts.exception_ptr* AssignExceptionPointer(NativeLayouts.exception_ptr* self, NativeLayouts.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy((void*)self, (void*)_Rhs);
        return self;
    }
    /// <summary>
    /// Copies one byte from _Right to _Left, so both pointers must be valid for a one-byte read or
    /// write.
    /// </summary>
    internal static unsafe void CopySbyte(System.SByte* _Left, System.SByte* _Right)
    {
        *_Left = *_Right;
    }
    /// <summary>
    /// Has an empty body, so self is left exactly as it was.
    /// </summary>
    internal static unsafe void ResetContainerBase(NativeLayouts._Container_base0* self)
    {
    }
    /// <summary>
    /// Empty, so self is not linked to container and neither pointer is read.
    /// BindIteratorToContainer, by contrast, does copy a slot.
    /// </summary>
    internal static unsafe void InitIteratorBase(NativeLayouts._Iterator_base0* self, void* container)
    {
    }
    /// <summary>
    /// Writes zero into the first 8 bytes of self and never reads other. Only that first
    /// pointer-sized slot is cleared, later bytes keep their values, and self is returned.
    /// </summary>
    internal static unsafe NativeLayouts._Container_base12* AssignContainerBase12(NativeLayouts._Container_base12* self, NativeLayouts._Container_base12* other)
    {
        *(long*)(NativeLayouts._Iterator_base12**)self = 0;
        return self;
    }
    /// <summary>
    /// Copies the first 8 bytes of _Parent into the first 8 bytes of self. When _Parent is null
    /// nothing is written, so self keeps its previous value rather than being cleared.
    /// </summary>
    internal static unsafe void BindIteratorToContainer(NativeLayouts._Iterator_base12* self, NativeLayouts._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(long*)(NativeLayouts._Container_base12**)self = *(long*)(NativeLayouts._Container_base12**)_Parent;
        }
    }
    /// <summary>
    /// Returns the count unchanged, with no scaling or bound applied.
    /// </summary>
    internal static System.UInt64 IdentityCount(System.UInt64 _Count)
    {
        return _Count;
    }
    internal static unsafe void* AllocateBytes(System.UInt64 _Bytes)
    {
        return @new(_Bytes);
    }
    internal static System.UInt64 IdentityLength(System.UInt64 _Len)
    {
        return _Len;
    }
    /// <summary>
    /// Returns self without reading other, so no bytes move from other into self.
    /// </summary>
    internal static unsafe NativeLayouts.ValueBox* AssignValueBox(NativeLayouts.ValueBox* self, NativeLayouts.ValueBox* other)
    {
        return self;
    }
    /// <summary>
    /// Both strings are treated as NativeStringKey layouts and passed to AssignNativeString, which
    /// does the copy. Self is then returned so assignments can be chained.
    /// </summary>
    internal static unsafe misc.mwstring* AssignMwString(misc.mwstring* self, misc.mwstring* str)
    {
        AssignNativeString((NativeLayouts.NativeStringKey*)self, (NativeLayouts.NativeStringKey*)str);
        return self;
    }
    /// <summary>
    /// Ignores value and returns the constant 3E+38F for any input.
    /// </summary>
    internal static System.Single MaxFloatValue(System.Single value)
    {
        return 3E+38F;
    }
    /// <summary>
    /// Returns a null pointer whatever typeInfo is passed, so a lookup through this base yields
    /// nothing.
    /// </summary>
    internal static unsafe void* NullDeleterTarget(misc.detail_.deleterBase* self, type_info* typeInfo)
    {
        return (void*)0;
    }
    /// <summary>
    /// The reference count is the int in the first 4 bytes of autoPtrData, and this adds one with
    /// an ordinary read and write. For example, a stored count of 2 becomes 3.
    /// </summary>
    internal static unsafe void IncrementRefCount(misc.autoPtrData* self)
    {
        *(int*)self = *(int*)self + 1;
    }
    /// <summary>
    /// Subtracts one from the same first int without testing for zero, so a count of 0 becomes -1.
    /// </summary>
    internal static unsafe void DecrementRefCount(misc.autoPtrData* self)
    {
        *(int*)self = *(int*)self + -1;
    }
    /// <summary>
    /// Copies the int that val points to into the count slot, so val must point to a readable int.
    /// </summary>
    internal static unsafe void SetRefCount(misc.autoPtrData* self, System.Int32* val)
    {
        *(int*)self = *(System.Int32*)val;
    }
    /// <summary>
    /// Returns the count from the first 4 bytes as IncrementRefCount, DecrementRefCount and
    /// SetRefCount leave it.
    /// </summary>
    internal static unsafe System.Int32 GetRefCount(misc.autoPtrData* self)
    {
        return *(int*)self;
    }
    /// <summary>
    /// Clears the first 8 bytes, dropping the stored autoPtrData address without changing the count
    /// it pointed to, and returns self.
    /// </summary>
    internal static unsafe misc.mwAutoPointerBase* ResetAutoPointer(misc.mwAutoPointerBase* self)
    {
        *(long*)(misc.autoPtrData**)self = 0;
        return self;
    }
    internal static unsafe misc.mwFinalBase* ReturnFinalBase(misc.mwFinalBase* self)
    {
        return self;
    }
    internal static unsafe System.Single ReadColorComponent(misc.mwColor* self)
    {
        return *(float*)self;
    }
    /// <summary>
    /// Expands exp into an extended stack trace through ExceptionUtils and writes it to DebugWin
    /// after a fixed prefix. The exception is not rethrown, so the caller continues after logging.
    /// </summary>
    internal static void LogBackupException(System.Exception exp)
    {
        System.String str = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + str);
    }
    /// <summary>
    /// Reinterprets the handle as its mwException base and disposes it through the shared
    /// DisposeMwException routine. DisposeParserException and DisposeMwCadcamException take the
    /// same path.
    /// </summary>
    internal static unsafe void DisposeMwExceptionHandle(misc.MwExceptionHandle* self)
    {
        DisposeMwException((misc.mwException*)self);
    }
    /// <summary>
    /// Returns self and never reads other, so nothing from other is copied.
    /// </summary>
    internal static unsafe misc.mwCriticalSection* AssignCriticalSection(misc.mwCriticalSection* self, misc.mwCriticalSection* other)
    {
        return self;
    }
    internal static unsafe void DisposeParserException(misc.mwParserException* self)
    {
        DisposeMwException((misc.mwException*)self);
    }
    /// <summary>
    /// Each Release*Storage method in this group forwards to the matching Tidy* routine for its
    /// layout and adds no work before or after the call.
    /// </summary>
    internal static unsafe void ReleaseListStorage(NativeLayouts.ListStorage* self)
    {
        TidyListStorage(self);
    }
    internal static unsafe void ReleaseListNodeStorage(NativeLayouts.ListNodeStorage* self)
    {
        TidyListNodeStorage(self);
    }
    internal static unsafe void ReleaseThreadDataStorage(NativeLayouts.ThreadDataStorage* self)
    {
        TidyThreadDataStorage(self);
    }
    internal static unsafe void ReleaseVertexStorage(NativeLayouts.VertexStorage* self)
    {
        TidyVertexStorage(self);
    }
    /// <summary>
    /// Reads the element base address from the first 8 bytes of the storage and adds _Pos * 4, the
    /// width of an int. For example, base 0x1000 and _Pos 3 give 0x100C. Nothing here compares _Pos
    /// with the element count, so the caller must keep it in range.
    /// </summary>
    internal static unsafe System.Int32* IndexIntStorage(NativeLayouts.IntStorage* self, System.UInt64 _Pos)
    {
        return (System.Int32*)((long)(_Pos * 4) + *(long*)(NativeLayouts._Container_base0**)self);
    }
    internal static unsafe void ReleaseIntStorage(NativeLayouts.IntStorage* self)
    {
        TidyIntStorage(self);
    }
    internal static unsafe void ReleaseRecordStorage(NativeLayouts.RecordStorage* self)
    {
        TidyRecordStorage(self);
    }
    /// <summary>
    /// Reinterprets the handle address as a Point3 without moving data, so writes through either
    /// pointer change the same bytes.
    /// </summary>
    internal static unsafe cadcam.Point3* CastToPoint3(cadcam.Point3Handle* self)
    {
        return (cadcam.Point3*)self;
    }
    /// <summary>
    /// Uses the same addressing as IndexIntStorage with a 64-byte stride, so _Pos 2 lands 128 bytes
    /// past the base. The result is typed as an mwstring pointer.
    /// </summary>
    internal static unsafe misc.mwstring* RecordBlockElementAt(NativeLayouts.DpContainer* self, System.UInt64 _Pos)
    {
        return (misc.mwstring*)((long)(_Pos * 64) + *(long*)(NativeLayouts._Container_base0**)self);
    }
    internal static unsafe cadcam.Vector3* CastToVector3(cadcam.Vector3Handle* self)
    {
        return (cadcam.Vector3*)self;
    }
    /// <summary>
    /// Like the other View* and CastTo* helpers, this changes only the static type of the address.
    /// Each pair of variants has identical bodies.
    /// </summary>
    internal static unsafe System.Double* ViewAsDoublePointer(cadcam.DoubleBuffer* self)
    {
        return (double*)self;
    }
    internal static unsafe System.Double* ViewAsDoublePointerAlias(cadcam.DoubleBuffer* self)
    {
        return (double*)self;
    }
    internal static unsafe System.Single* ViewAsFloatPointer(cadcam.FloatBuffer* self)
    {
        return (float*)self;
    }
    internal static unsafe System.Single* ViewAsFloatPointerAlias(cadcam.FloatBuffer* self)
    {
        return (float*)self;
    }
    internal static unsafe cadcam.FloatHandle* ReturnFloatHandle(cadcam.FloatHandle* self)
    {
        return self;
    }
    internal static unsafe System.Double* ViewAsDoubleHandle(cadcam.DoubleHandle* self)
    {
        return (double*)self;
    }
    internal static unsafe System.Double* ViewAsDoubleHandleAlias(cadcam.DoubleHandle* self)
    {
        return (double*)self;
    }
    internal static unsafe cadcam.ColorHandle* ReturnColorHandle(cadcam.ColorHandle* self)
    {
        return self;
    }
    internal static unsafe System.Single* ViewFloatRangePointer(cadcam.FloatRange* self)
    {
        return (float*)self;
    }
    internal static unsafe System.Single* ViewFloatRangePointerAlias(cadcam.FloatRange* self)
    {
        return (float*)self;
    }
    /// <summary>
    /// Forwards to AtomicMemoryBarrier with no other work.
    /// </summary>
    internal static void FlushAtomics()
    {
        AtomicMemoryBarrier();
    }
    /// <summary>
    /// Arguments go through in the order pointer, new value, comparand. The return value is
    /// whatever AtomicCompareExchange reports.
    /// </summary>
    internal static unsafe System.Int32 CompareExchangeInt(System.Int32* pn, System.Int32 exchange, System.Int32 comparand)
    {
        return AtomicCompareExchange(pn, exchange, comparand);
    }
    /// <summary>
    /// Forwards to AtomicExchange and returns its result unchanged.
    /// </summary>
    internal static unsafe System.Int32 ExchangeInt(System.Int32* pn, System.Int32 value)
    {
        return AtomicExchange(pn, value);
    }
    /// <summary>
    /// The element address is base plus _Pos * 72, where the base is read from the first 8 bytes of
    /// the storage. For example, _Pos 1 yields base + 72.
    /// </summary>
    internal static unsafe NativeLayouts.NodePointer* NodeAt(NativeLayouts.NodeStorage* self, System.UInt64 _Pos)
    {
        return (NativeLayouts.NodePointer*)((long)(_Pos * 72) + *(long*)(NativeLayouts._Container_base0**)self);
    }
    internal static unsafe void ReleaseNodeStorage(NativeLayouts.NodeStorage* self)
    {
        TidyNodeStorage(self);
    }
    /// <summary>
    /// Returns a fixed limit without reading self. It is one less than the value MaxCharCount
    /// returns.
    /// </summary>
    internal static unsafe System.UInt64 MaxStringSize(NativeLayouts.NativeStringKey* self)
    {
        return 9223372036854775806;
    }
    /// <summary>
    /// Reads each argument's first 8 bytes as an address and compares them as pointers, so the
    /// comparison is unsigned. The pointer to the larger stored value is returned, and on a tie
    /// _Left wins. For example, stored values 5 and 9 return _Right.
    /// </summary>
    internal static unsafe System.UInt64* MaxULongPointer(System.UInt64* _Left, System.UInt64* _Right)
    {
        System.UInt64* result;
        if ((void*)*(long*)(NativeLayouts._Container_base0**)_Left >= (void*)*(long*)(NativeLayouts._Container_base0**)_Right)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }
    internal static unsafe NativeLayouts.CharAllocator* ReturnCharAllocator(NativeLayouts.CharAllocator* self)
    {
        return self;
    }
    /// <summary>
    /// Takes the same path as DisposeMwExceptionHandle: reinterpret as mwException, then dispose
    /// through DisposeMwException.
    /// </summary>
    internal static unsafe void DisposeMwCadcamException(mwcadcamException* self)
    {
        DisposeMwException((misc.mwException*)self);
    }
    /// <summary>
    /// The Reset* methods for byte allocators, storages and vectors all have empty bodies, so
    /// calling them changes no memory.
    /// </summary>
    internal static unsafe void ResetByteAllocator(NativeLayouts.ByteAllocator* self)
    {
    }
    internal static unsafe void ResetByteStorage(NativeLayouts.ByteStorage* self)
    {
    }
    internal static unsafe void ResetByteAllocatorBase(NativeLayouts.NativeBlock122* self)
    {
    }
    internal static unsafe void ResetByteHandle(NativeLayouts.NativeBlock48* self)
    {
    }
    internal static unsafe void ResetByteVector(NativeLayouts.ByteVector* self)
    {
    }
    internal static unsafe void ResetByteVectorBase(NativeLayouts.ByteVectorBase* self)
    {
    }
    /// <summary>
    /// Returns self and ignores _Al, so building one allocator from another copies nothing.
    /// </summary>
    internal static unsafe NativeLayouts.CollisionAllocator* ReturnCollisionAllocator(NativeLayouts.CollisionAllocator* self, NativeLayouts.CollisionAllocator* _Al)
    {
        return self;
    }
    /// <summary>
    /// Reinterprets the block start as the slot holding mwCollisionInfo pointers. Every CastTo*
    /// helper on one block yields the same address, differing only in type.
    /// </summary>
    internal static unsafe cncsim.mwCollisionInfo** CastToCollisionInfoPointers(NativeLayouts.Block24Slot13* self)
    {
        return (cncsim.mwCollisionInfo**)self;
    }
    internal static unsafe cncsim.mwCollisionInfo** CastToCollisionInfoPointersAlias(NativeLayouts.Block24Slot13* self)
    {
        return (cncsim.mwCollisionInfo**)self;
    }
    internal static unsafe NativeLayouts.CollisionAllocator* CastToCollisionAllocator(NativeLayouts.Block24Slot13* self)
    {
        return (NativeLayouts.CollisionAllocator*)self;
    }
    /// <summary>
    /// Views the same block as a slot of ThreadData pointer arrays, with the address unchanged.
    /// </summary>
    internal static unsafe misc.mwMemoryMultiAllocator.ThreadData*** CastToThreadDataPointers(NativeLayouts.Block24Slot33* self)
    {
        return (misc.mwMemoryMultiAllocator.ThreadData***)self;
    }
    internal static unsafe NativeLayouts.ThreadDataAllocator* CastToThreadDataAllocator(NativeLayouts.Block24Slot33* self)
    {
        return (NativeLayouts.ThreadDataAllocator*)self;
    }
    internal static unsafe NativeLayouts.ThreadDataHandle* CastToThreadDataHandle(NativeLayouts.Block24Slot33* self)
    {
        return (NativeLayouts.ThreadDataHandle*)self;
    }
    /// <summary>
    /// Returns self, and _Al is never read.
    /// </summary>
    internal static unsafe NativeLayouts.VertexAllocator* ReturnVertexAllocator(NativeLayouts.VertexAllocator* self, NativeLayouts.VertexAllocator* _Al)
    {
        return self;
    }
    /// <summary>
    /// Reinterprets the blob as the slot holding MathVertex pointers, with the address unchanged.
    /// </summary>
    internal static unsafe MATH.MathVertex** CastToMathVertexPointers(NativeLayouts.NativeBlob24Part44* self)
    {
        return (MATH.MathVertex**)self;
    }
    internal static unsafe MATH.MathVertex** CastToMathVertexPointersAlias(NativeLayouts.NativeBlob24Part44* self)
    {
        return (MATH.MathVertex**)self;
    }
    internal static unsafe NativeLayouts.VertexAllocator* CastToVertexAllocator(NativeLayouts.NativeBlob24Part44* self)
    {
        return (NativeLayouts.VertexAllocator*)self;
    }
    internal static unsafe NativeLayouts.VertexAllocator* CastToVertexAllocatorAlias(NativeLayouts.NativeBlob24Part44* self)
    {
        return (NativeLayouts.VertexAllocator*)self;
    }
    /// <summary>
    /// Empty, so the vertex vector's bytes stay as they are.
    /// </summary>
    internal static unsafe void ResetVertexVector(NativeLayouts.NativeBlob24Part44* self)
    {
    }
    /// <summary>
    /// Two point iterators differ when the 8-byte positions stored at their start differ. No other
    /// field is compared.
    /// </summary>
    internal static unsafe System.Boolean PointIteratorsDiffer(cadcam.PointIterator* self, cadcam.PointIterator* iter)
    {
        return *(long*)self != *(long*)iter;
    }
    /// <summary>
    /// Delegates to ResolvePointHandle and returns its result unchanged.
    /// </summary>
    internal static unsafe cadcam.PointHandle* GetPointHandle(cadcam.PointIterator* self)
    {
        return ResolvePointHandle(self);
    }
    /// <summary>
    /// Views the block as a slot of int pointers, with no bytes moved.
    /// </summary>
    internal static unsafe System.Int32** CastToIntPointers(NativeLayouts.Block24Slot26* self)
    {
        return (System.Int32**)self;
    }
    internal static unsafe System.Int32** CastToIntPointersAlias(NativeLayouts.Block24Slot26* self)
    {
        return (System.Int32**)self;
    }
    internal static unsafe NativeLayouts.IntHandle* CastToIntHandle(NativeLayouts.Block24Slot26* self)
    {
        return (NativeLayouts.IntHandle*)self;
    }
    internal static unsafe NativeLayouts.IntHandle* CastToIntHandleAlias(NativeLayouts.Block24Slot26* self)
    {
        return (NativeLayouts.IntHandle*)self;
    }
    internal static unsafe void ResetIntVector(NativeLayouts.Block24Slot26* self)
    {
    }
    /// <summary>
    /// Empty, so no per-element work is done for the range from _First to _Last and self is not
    /// read.
    /// </summary>
    internal static unsafe void ReleaseVertexRange(NativeLayouts.VertexStorage* self, MATH.MathVertex* _First, MATH.MathVertex* _Last)
    {
    }
    /// <summary>
    /// Returns the same cap that AllocateMathVertices checks. 658812288346769700 * 28 is
    /// 18446744073709551600, which still fits in an unsigned 64-bit value.
    /// </summary>
    internal static unsafe System.UInt64 MaxVertexCount(NativeLayouts.VertexStorage* self)
    {
        return 658812288346769700;
    }
    /// <summary>
    /// Empty, so nothing is done for the int range and self is not read.
    /// </summary>
    internal static unsafe void ReleaseIntRange(NativeLayouts.IntStorage* self, System.Int32* _First, System.Int32* _Last)
    {
    }
    /// <summary>
    /// Compares only the stored 8-byte positions; equal positions mean the iterators stand on the
    /// same element.
    /// </summary>
    internal static unsafe System.Boolean RecordIteratorsDiffer(NativeLayouts.Block8Slot11* self, NativeLayouts.Block8Slot11* _Right)
    {
        return *(long*)self != *(long*)_Right;
    }
    /// <summary>
    /// Moves the stored address forward by 12 bytes, the same per-element stride used by
    /// AllocatePoints and CountRecordIteratorDistance. The caller has to stop at the end by
    /// checking RecordIteratorsDiffer first.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot11* AdvanceRecordIterator(NativeLayouts.Block8Slot11* self)
    {
        *(long*)self = *(long*)self + 12;
        return self;
    }
    /// <summary>
    /// Reads the stored address and returns it as a Point3 pointer, leaving the iterator unchanged.
    /// </summary>
    internal static unsafe cadcam.Point3* DereferenceRecordIterator(NativeLayouts.Block8Slot11* self)
    {
        return (cadcam.Point3*)*(long*)(MATH.MathVertex**)self;
    }
    internal static unsafe NativeLayouts.PointAllocator* ReturnPointAllocator(NativeLayouts.PointAllocator* self, NativeLayouts.PointAllocator* _Al)
    {
        return self;
    }
    internal static unsafe cadcam.Point3** CastToPoint3Pointers(NativeLayouts.Block24Slot07* self)
    {
        return (cadcam.Point3**)self;
    }
    internal static unsafe cadcam.Point3** CastToPoint3PointersAlias(NativeLayouts.Block24Slot07* self)
    {
        return (cadcam.Point3**)self;
    }
    internal static unsafe NativeLayouts.PointAllocator* CastToPointAllocator(NativeLayouts.Block24Slot07* self)
    {
        return (NativeLayouts.PointAllocator*)self;
    }
    /// <summary>
    /// Returns the address held in the first 8 bytes of the storage. That is the same value
    /// CopyRecordStorageToIterator writes into an iterator.
    /// </summary>
    internal static unsafe cadcam.Point3* DereferenceRecordStorage(NativeLayouts.RecordStorage* self)
    {
        return (cadcam.Point3*)*(long*)(MATH.MathVertex**)self;
    }
    /// <summary>
    /// Copies the storage's first 8 bytes into the iterator. From there AdvanceRecordIterator and
    /// RetreatRecordIterator move it in 12-byte steps.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot11* CopyRecordStorageToIterator(NativeLayouts.RecordStorage* self, NativeLayouts.Block8Slot11* iterator)
    {
        *(long*)(MATH.MathVertex**)iterator = *(long*)(MATH.MathVertex**)self;
        return iterator;
    }
    /// <summary>
    /// Does the same as CopyRecordStorageToIterator for the pointer-iterator layout; both write the
    /// same 8 bytes.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot42* CopyRecordStorageToPointerIterator(NativeLayouts.RecordStorage* self, NativeLayouts.Block8Slot42* iterator)
    {
        *(long*)iterator = *(long*)self;
        return iterator;
    }
    /// <summary>
    /// Views the block as a slot of mwstring pointers, with the address unchanged.
    /// </summary>
    internal static unsafe misc.mwstring** CastToStringPointers(NativeLayouts.Block24Slot34* self)
    {
        return (misc.mwstring**)self;
    }
    /// <summary>
    /// Returns true for any handle and value, and reads neither argument. The other ReturnTrueFor*
    /// methods behave the same way for their types.
    /// </summary>
    internal static unsafe System.Boolean ReturnTrueForHandle(cadcam.PointHandle* self, System.Single value)
    {
        return true;
    }
    internal static unsafe cadcam.NormalHandle* ReturnNormalHandle(cadcam.NormalHandle* self)
    {
        return self;
    }
    internal static unsafe System.Boolean ReturnTrueForDoubleBuffer(cadcam.DoubleBuffer* self)
    {
        return true;
    }
    internal static unsafe cadcam.NormalStorage* ReturnNormalStorage(cadcam.NormalStorage* self)
    {
        return self;
    }
    internal static unsafe System.Boolean ReturnTrueForFloatBuffer(cadcam.FloatBuffer* self)
    {
        return true;
    }
    internal static unsafe System.Boolean ReturnTrueForDoubleHandle(cadcam.DoubleHandle* self)
    {
        return true;
    }
    internal static unsafe System.Boolean ReturnTrueForFloatRange(cadcam.FloatRange* self)
    {
        return true;
    }
    /// <summary>
    /// Views the block as a slot of NodePointer pointers without moving data.
    /// </summary>
    internal static unsafe NativeLayouts.NodePointer** CastToNodePointers(NativeLayouts.Block24Slot44* self)
    {
        return (NativeLayouts.NodePointer**)self;
    }
    internal static unsafe void ResetByteVectorBuffer(NativeLayouts.ByteVector.ByteVectorBuffer* buffer)
    {
    }
    internal static unsafe NativeLayouts.CharAllocator* ReturnCharAllocatorAlias(NativeLayouts.CharAllocator* self, NativeLayouts.CharAllocator* _Al)
    {
        return self;
    }
    /// <summary>
    /// Returns the same cap that AllocateChars checks. 9223372036854775807 * 2 is
    /// 18446744073709551614, just under the unsigned 64-bit maximum.
    /// </summary>
    internal static unsafe System.UInt64 MaxCharCount(NativeLayouts.CharAllocator* self)
    {
        return 9223372036854775807;
    }
    /// <summary>
    /// Views the allocator's bytes as a ByteVector, with no data moved.
    /// </summary>
    internal static unsafe NativeLayouts.ByteVector* CastToByteVector(NativeLayouts.ByteAllocator* self)
    {
        return (NativeLayouts.ByteVector*)self;
    }
    internal static unsafe NativeLayouts.ByteVector* CastToByteVectorAlias(NativeLayouts.ByteAllocator* self)
    {
        return (NativeLayouts.ByteVector*)self;
    }
    internal static unsafe NativeLayouts.CharAllocator* CastToCharAllocator(NativeLayouts.ByteAllocator* self)
    {
        return (NativeLayouts.CharAllocator*)self;
    }
    internal static unsafe NativeLayouts.CharAllocator* CastToCharAllocatorAlias(NativeLayouts.ByteAllocator* self)
    {
        return (NativeLayouts.CharAllocator*)self;
    }
    /// <summary>
    /// Empty; _Al is not read and self is not written.
    /// </summary>
    internal static unsafe void ResetByteAllocatorWithCharAllocator(NativeLayouts.ByteAllocator* self, NativeLayouts.CharAllocator* _Al)
    {
    }
    internal static unsafe void ResetByteVectorBufferBase(NativeLayouts.ByteVectorBase.ByteVectorBufferBase* buffer)
    {
    }
    internal static unsafe NativeLayouts.SbyteAllocator* ReturnSbyteAllocator(NativeLayouts.SbyteAllocator* self, NativeLayouts.SbyteAllocator* _Al)
    {
        return self;
    }
    internal static unsafe NativeLayouts.ByteVectorBase* CastToByteVectorBase(NativeLayouts.ByteStorage* self)
    {
        return (NativeLayouts.ByteVectorBase*)self;
    }
    internal static unsafe NativeLayouts.ByteVectorBase* CastToByteVectorBaseAlias(NativeLayouts.ByteStorage* self)
    {
        return (NativeLayouts.ByteVectorBase*)self;
    }
    internal static unsafe NativeLayouts.SbyteAllocator* CastToSbyteAllocator(NativeLayouts.ByteStorage* self)
    {
        return (NativeLayouts.SbyteAllocator*)self;
    }
    internal static unsafe NativeLayouts.SbyteAllocator* CastToSbyteAllocatorAlias(NativeLayouts.ByteStorage* self)
    {
        return (NativeLayouts.SbyteAllocator*)self;
    }
    internal static unsafe void ResetByteStorageHandle(NativeLayouts.ByteStorage* self)
    {
    }
    /// <summary>
    /// Returns the same constant as MaxCharCount without reading self.
    /// </summary>
    internal static unsafe System.UInt64 MaxSizeValue(NativeLayouts.SizeStorage* self)
    {
        return 9223372036854775807;
    }
    internal static unsafe System.SByte* AllocateSbytes(NativeLayouts.SbyteAllocator* self, System.UInt64 _Count)
    {
        void* result;
        if (_Count >= 4096)
        {
            result = AllocateLargeBlock(_Count);
        }
        else if (_Count != 0)
        {
            result = @new(_Count);
        }
        else
        {
            result = (void*)0;
        }
        return (System.SByte*)result;
    }
    /// <summary>
    /// Copies one 2-byte char value from _Right to _Left.
    /// </summary>
    internal static unsafe void CopyCharValue(System.Char* _Left, System.Char* _Right)
    {
        *_Left = *_Right;
    }
    /// <summary>
    /// Uses the same conversion as wmemmove: _Count chars become _Count * 2 bytes for memmove, and
    /// its result is returned as a char pointer.
    /// </summary>
    internal static unsafe System.Char* CopyWideCharRange(System.Char* _First1, System.Char* _First2, System.UInt64 _Count)
    {
        return (System.Char*)memmove((void*)_First1, (void*)_First2, _Count * 2);
    }
    internal static unsafe NativeLayouts.CollisionAllocator* CastToCollisionAllocatorFromChars(NativeLayouts.NativeBlock52* self)
    {
        return (NativeLayouts.CollisionAllocator*)self;
    }
    internal static unsafe NativeLayouts.CharHandle* CastToCharHandle(NativeLayouts.Block24Slot13* self)
    {
        return (NativeLayouts.CharHandle*)self;
    }
    internal static unsafe NativeLayouts.CharHandle* CastToCharHandleAlias(NativeLayouts.Block24Slot13* self)
    {
        return (NativeLayouts.CharHandle*)self;
    }
    internal static unsafe NativeLayouts.CollisionAllocator* CastToCollisionAllocatorAlias(NativeLayouts.Block24Slot13* self)
    {
        return (NativeLayouts.CollisionAllocator*)self;
    }
    internal static unsafe void ResetCollisionStorage(NativeLayouts.Block24Slot13* self)
    {
    }
    /// <summary>
    /// Reinterprets the list storage as a CollisionAllocator and leaves the elements from _First up
    /// to _Last to DestroyCollisionRange.
    /// </summary>
    internal static unsafe void ReleaseCollisionRange(NativeLayouts.ListStorage* self, cncsim.mwCollisionInfo* _First, cncsim.mwCollisionInfo* _Last)
    {
        DestroyCollisionRange(_First, _Last, (NativeLayouts.CollisionAllocator*)self);
    }
    /// <summary>
    /// Returns the cap that AllocateCollisionInfos checks before multiplying by 128.
    /// </summary>
    internal static unsafe System.UInt64 MaxCollisionCount(NativeLayouts.ListStorage* self)
    {
        return 144115188075855871;
    }
    internal static unsafe cncsim.mwCollisionInfo* AllocateCollisionInfos(NativeLayouts.CollisionAllocator* self, System.UInt64 _Count)
    {
        // This product is computed before the range check and may wrap for huge counts, which is
        // why it is thrown away below in that case.
        System.UInt64 size = _Count * 128;
        System.UInt64 cappedSize;
        // The test is on _Count, not on the product, because a wrapped product can look small.
        // 144115188075855871 * 128 is 18446744073709551488, the largest multiple of 128 that fits.
        if (144115188075855871 >= _Count)
        {
            cappedSize = size;
        }
        else
        {
            cappedSize = 18446744073709551615;
        }
        size = cappedSize;
        void* result;
        if (size < 4096)
        {
            if (size != 0)
            {
                result = @new(size);
            }
            else
            {
                result = (void*)0;
            }
        }
        else
        {
            result = AllocateLargeBlock(size);
        }
        return (cncsim.mwCollisionInfo*)result;
    }
    internal static unsafe System.UInt64** CastToULongPointers(NativeLayouts.Block24Slot46* self)
    {
        return (System.UInt64**)self;
    }
    /// <summary>
    /// Returns the block address typed as ULongAllocator, with no data moved.
    /// </summary>
    internal static unsafe NativeLayouts.ULongAllocator* CastToSizeStorage(NativeLayouts.Block24Slot46* self)
    {
        return (NativeLayouts.ULongAllocator*)self;
    }
    internal static unsafe void ResetULongStorage(NativeLayouts.Block24Slot46* self)
    {
    }
    /// <summary>
    /// Empty, so nothing is done for the ulong range.
    /// </summary>
    internal static unsafe void ReleaseULongRange(NativeLayouts.ListNodeStorage* self, System.UInt64* _First, System.UInt64* _Last)
    {
    }
    internal static unsafe cadcam.Vector3** CastToPoint3HandlePointers(NativeLayouts.Block24Slot05* self)
    {
        return (cadcam.Vector3**)self;
    }
    internal static unsafe cadcam.Vector3** CastToPoint3HandlePointersAlias(NativeLayouts.Block24Slot05* self)
    {
        return (cadcam.Vector3**)self;
    }
    internal static unsafe NativeLayouts.PointerHandle* CastToPointerHandle(NativeLayouts.Block24Slot05* self)
    {
        return (NativeLayouts.PointerHandle*)self;
    }
    internal static unsafe NativeLayouts.PointerHandle* CastToPointerHandleAlias(NativeLayouts.Block24Slot05* self)
    {
        return (NativeLayouts.PointerHandle*)self;
    }
    internal static unsafe NativeLayouts.ThreadDataAllocator* CastToThreadDataVectorAlias(NativeLayouts.NativeBlock72* self)
    {
        return (NativeLayouts.ThreadDataAllocator*)self;
    }
    internal static unsafe NativeLayouts.ThreadDataHandle* CastToThreadDataHandleAlias(NativeLayouts.NativeBlock72* self)
    {
        return (NativeLayouts.ThreadDataHandle*)self;
    }
    internal static unsafe void ResetThreadDataVector(NativeLayouts.Block24Slot33* self)
    {
    }
    /// <summary>
    /// Empty, so no ThreadData pointer in the range is read or released.
    /// </summary>
    internal static unsafe void ReleaseThreadDataRange(NativeLayouts.ThreadDataStorage* self, misc.mwMemoryMultiAllocator.ThreadData** _First, misc.mwMemoryMultiAllocator.ThreadData** _Last)
    {
    }
    internal static unsafe NativeLayouts.VertexAllocator* CastToVertexAllocatorFromHandle(NativeLayouts.NativeBlock10* self)
    {
        return (NativeLayouts.VertexAllocator*)self;
    }
    internal static unsafe NativeLayouts.VertexAllocator* CastToVertexAllocatorFromHandleAlias(NativeLayouts.NativeBlock10* self)
    {
        return (NativeLayouts.VertexAllocator*)self;
    }
    /// <summary>
    /// Returns the same cap as MaxVertexCount, so the allocator and the storage report one limit.
    /// </summary>
    internal static unsafe System.UInt64 MaxVertexAllocatorCount(NativeLayouts.VertexAllocator* self)
    {
        return 658812288346769700;
    }
    /// <summary>
    /// Views the blob as the vertex iterator layout, with the same address.
    /// </summary>
    internal static unsafe NativeLayouts.Block24Slot49* CastToVertexIterator(NativeLayouts.NativeBlob24Part44* self)
    {
        return (NativeLayouts.Block24Slot49*)self;
    }
    internal static unsafe NativeLayouts.Block24Slot49* CastToVertexIteratorAlias(NativeLayouts.NativeBlob24Part44* self)
    {
        return (NativeLayouts.Block24Slot49*)self;
    }
    /// <summary>
    /// Counterpart of PointIteratorsDiffer: it is true when both stored 8-byte positions are equal.
    /// </summary>
    internal static unsafe System.Boolean PointIteratorsEqualAlias(cadcam.PointIterator* self, cadcam.PointIterator* iter)
    {
        return *(long*)self == *(long*)iter;
    }
    internal static unsafe NativeLayouts.IntHandle* CastToIntHandleFromIterator(NativeLayouts.NativeBlock65* self)
    {
        return (NativeLayouts.IntHandle*)self;
    }
    internal static unsafe NativeLayouts.IntHandle* CastToIntHandleFromIteratorAlias(NativeLayouts.NativeBlock65* self)
    {
        return (NativeLayouts.IntHandle*)self;
    }
    internal static unsafe NativeLayouts.IntAllocator* CastToIntAllocator(NativeLayouts.Block24Slot26* self)
    {
        return (NativeLayouts.IntAllocator*)self;
    }
    internal static unsafe MATH.MathVertex* AllocateMathVertices(NativeLayouts.VertexAllocator* self, System.UInt64 _Count)
    {
        System.UInt64 size = _Count * 28;
        System.UInt64 cappedSize;
        if (658812288346769700 >= _Count)
        {
            cappedSize = size;
        }
        else
        {
            cappedSize = 18446744073709551615;
        }
        size = cappedSize;
        void* result;
        if (size < 4096)
        {
            if (size != 0)
            {
                result = @new(size);
            }
            else
            {
                result = (void*)0;
            }
        }
        else
        {
            result = AllocateLargeBlock(size);
        }
        return (MATH.MathVertex*)result;
    }
    internal static unsafe NativeLayouts.PointAllocator* CastToPointAllocatorFromBase(NativeLayouts.NativeBlock42* self)
    {
        return (NativeLayouts.PointAllocator*)self;
    }
    /// <summary>
    /// True when the two stored positions match, the opposite of RecordIteratorsDiffer.
    /// </summary>
    internal static unsafe System.Boolean RecordIteratorsEqualAlias(NativeLayouts.Block8Slot11* self, NativeLayouts.Block8Slot11* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    /// <summary>
    /// Stores the address of _Parg as the iterator position. _Pvector is never read, so no
    /// container slot is recorded.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot11* BindRecordIteratorToPoint(NativeLayouts.Block8Slot11* self, cadcam.Point3* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)(MATH.MathVertex**)self = (long)_Parg;
        return self;
    }
    /// <summary>
    /// Pointer-iterator counterpart of BindRecordIteratorToPoint, and _Pvector is likewise unused.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot42* BindPointerIteratorToPoint(NativeLayouts.Block8Slot42* self, cadcam.Point3* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }
    internal static unsafe NativeLayouts.PointHandleBase* CastToPointHandleBase(NativeLayouts.Block24Slot07* self)
    {
        return (NativeLayouts.PointHandleBase*)self;
    }
    internal static unsafe NativeLayouts.PointHandleBase* CastToPointHandleBaseAlias(NativeLayouts.Block24Slot07* self)
    {
        return (NativeLayouts.PointHandleBase*)self;
    }
    internal static unsafe NativeLayouts.PointAllocator* CastToPointAllocatorAlias(NativeLayouts.Block24Slot07* self)
    {
        return (NativeLayouts.PointAllocator*)self;
    }
    internal static unsafe void ResetPointVector(NativeLayouts.Block24Slot07* self)
    {
    }
    internal static unsafe void ReleasePointRange(NativeLayouts.RecordStorage* self, cadcam.Point3* _First, cadcam.Point3* _Last)
    {
    }
    /// <summary>
    /// Returns the same cap that AllocatePoints checks. 1537228672809129301 * 12 is
    /// 18446744073709551612, which still fits in 64 bits.
    /// </summary>
    internal static unsafe System.UInt64 MaxRecordCount(NativeLayouts.RecordStorage* self)
    {
        return 1537228672809129301;
    }
    internal static unsafe cadcam.Point3* AllocatePoints(NativeLayouts.PointAllocator* self, System.UInt64 _Count)
    {
        System.UInt64 size = _Count * 12;
        System.UInt64 cappedSize;
        if (1537228672809129301 >= _Count)
        {
            cappedSize = size;
        }
        else
        {
            cappedSize = 18446744073709551615;
        }
        size = cappedSize;
        void* result;
        if (size < 4096)
        {
            if (size != 0)
            {
                result = @new(size);
            }
            else
            {
                result = (void*)0;
            }
        }
        else
        {
            result = AllocateLargeBlock(size);
        }
        return (cadcam.Point3*)result;
    }
    internal static unsafe NativeLayouts.RecordHandle* CastToStringHandle(NativeLayouts.Block24Slot34* self)
    {
        return (NativeLayouts.RecordHandle*)self;
    }
    internal static unsafe NativeLayouts.NodePointer** CastToNodePointersAlias(NativeLayouts.Block24Slot44* self)
    {
        return (NativeLayouts.NodePointer**)self;
    }
    internal static unsafe NativeLayouts.NodeHandle* CastToNodeHandle(NativeLayouts.Block24Slot44* self)
    {
        return (NativeLayouts.NodeHandle*)self;
    }
    internal static unsafe NativeLayouts.NodeAllocator* CastToNodeAllocator(NativeLayouts.Block24Slot44* self)
    {
        return (NativeLayouts.NodeAllocator*)self;
    }
    internal static unsafe void ResetNodeVector(NativeLayouts.Block24Slot44* self)
    {
    }
    internal static unsafe NativeLayouts.ByteVector* CastToByteVectorFromAllocator(NativeLayouts.NativeBlock122* self)
    {
        return (NativeLayouts.ByteVector*)self;
    }
    internal static unsafe NativeLayouts.ByteVector* CastToByteVectorFromAllocatorAlias(NativeLayouts.NativeBlock122* self)
    {
        return (NativeLayouts.ByteVector*)self;
    }
    internal static unsafe NativeLayouts.CharAllocator* CastToCharAllocatorFromAllocator(NativeLayouts.NativeBlock122* self)
    {
        return (NativeLayouts.CharAllocator*)self;
    }
    internal static unsafe NativeLayouts.CharAllocator* CastToCharAllocatorFromAllocatorAlias(NativeLayouts.NativeBlock122* self)
    {
        return (NativeLayouts.CharAllocator*)self;
    }
    internal static unsafe void ResetByteAllocatorAgain(NativeLayouts.ByteAllocator* self)
    {
    }
    internal static unsafe NativeLayouts.ByteVectorBase* CastToByteVectorFromHandle(NativeLayouts.NativeBlock48* self)
    {
        return (NativeLayouts.ByteVectorBase*)self;
    }
    internal static unsafe NativeLayouts.ByteVectorBase* CastToByteVectorFromHandleAlias(NativeLayouts.NativeBlock48* self)
    {
        return (NativeLayouts.ByteVectorBase*)self;
    }
    internal static unsafe NativeLayouts.SbyteAllocator* CastToSbyteAllocatorFromHandle(NativeLayouts.NativeBlock48* self)
    {
        return (NativeLayouts.SbyteAllocator*)self;
    }
    internal static unsafe NativeLayouts.SbyteAllocator* CastToSbyteAllocatorFromHandleAlias(NativeLayouts.NativeBlock48* self)
    {
        return (NativeLayouts.SbyteAllocator*)self;
    }
    /// <summary>
    /// Returns the largest unsigned 64-bit value without reading self. AllocateSbytes
    /// correspondingly applies no overflow cap.
    /// </summary>
    internal static unsafe System.UInt64 MaxSbyteCount(NativeLayouts.SbyteAllocator* self)
    {
        return 18446744073709551615;
    }
    internal static unsafe System.Char* AllocateChars(NativeLayouts.CharAllocator* self, System.UInt64 _Count)
    {
        System.UInt64 size = _Count * 2;
        System.UInt64 cappedSize;
        if (9223372036854775807 >= _Count)
        {
            cappedSize = size;
        }
        else
        {
            cappedSize = 18446744073709551615;
        }
        size = cappedSize;
        void* result;
        if (size < 4096)
        {
            if (size != 0)
            {
                result = @new(size);
            }
            else
            {
                result = (void*)0;
            }
        }
        else
        {
            result = AllocateLargeBlock(size);
        }
        return (System.Char*)result;
    }
    internal static unsafe NativeLayouts.CharHandle* CastToCharHandleFromStorage(NativeLayouts.NativeBlock52* self)
    {
        return (NativeLayouts.CharHandle*)self;
    }
    internal static unsafe NativeLayouts.CharHandle* CastToCharHandleFromStorageAlias(NativeLayouts.NativeBlock52* self)
    {
        return (NativeLayouts.CharHandle*)self;
    }
    internal static unsafe NativeLayouts.CollisionAllocator* CastToCollisionAllocatorFromStorage(NativeLayouts.NativeBlock52* self)
    {
        return (NativeLayouts.CollisionAllocator*)self;
    }
    /// <summary>
    /// Returns the same cap as MaxCollisionCount without reading self.
    /// </summary>
    internal static unsafe System.UInt64 MaxCollisionAllocatorCount(NativeLayouts.CollisionAllocator* self)
    {
        return 144115188075855871;
    }
    internal static unsafe NativeLayouts.ULongAllocator* CastToSizeStorageFromIndex(NativeLayouts.NativeBlock119* self)
    {
        return (NativeLayouts.ULongAllocator*)self;
    }
    internal static unsafe System.UInt64** CastToULongPointersAlias(NativeLayouts.Block24Slot46* self)
    {
        return (System.UInt64**)self;
    }
    internal static unsafe NativeLayouts.IndexAllocator* CastToIndexVector(NativeLayouts.Block24Slot46* self)
    {
        return (NativeLayouts.IndexAllocator*)self;
    }
    internal static unsafe NativeLayouts.PointerHandle* CastToPointerHandleFromAllocator(NativeLayouts.NativeBlock40* self)
    {
        return (NativeLayouts.PointerHandle*)self;
    }
    internal static unsafe NativeLayouts.PointerHandle* CastToPointerHandleFromAllocatorAlias(NativeLayouts.NativeBlock40* self)
    {
        return (NativeLayouts.PointerHandle*)self;
    }
    internal static unsafe misc.mwMemoryMultiAllocator.ThreadData*** CastToThreadDataPointersAlias(NativeLayouts.Block24Slot33* self)
    {
        return (misc.mwMemoryMultiAllocator.ThreadData***)self;
    }
    internal static unsafe NativeLayouts.ThreadDataAllocator* CastToThreadDataAllocatorAlias(NativeLayouts.Block24Slot33* self)
    {
        return (NativeLayouts.ThreadDataAllocator*)self;
    }
    internal static unsafe NativeLayouts.Block24Slot49* CastToVertexIteratorFromHandle(NativeLayouts.NativeBlock10* self)
    {
        return (NativeLayouts.Block24Slot49*)self;
    }
    internal static unsafe NativeLayouts.Block24Slot49* CastToVertexIteratorFromHandleAlias(NativeLayouts.NativeBlock10* self)
    {
        return (NativeLayouts.Block24Slot49*)self;
    }
    internal static unsafe NativeLayouts.IntAllocator* CastToIntIteratorHandle(NativeLayouts.NativeBlock65* self)
    {
        return (NativeLayouts.IntAllocator*)self;
    }
    internal static unsafe NativeLayouts.PointHandleBase* CastToPointHandleBaseFromVector(NativeLayouts.NativeBlock42* self)
    {
        return (NativeLayouts.PointHandleBase*)self;
    }
    internal static unsafe NativeLayouts.PointHandleBase* CastToPointHandleBaseFromVectorAlias(NativeLayouts.NativeBlock42* self)
    {
        return (NativeLayouts.PointHandleBase*)self;
    }
    internal static unsafe NativeLayouts.PointAllocator* CastToPointAllocatorFromVector(NativeLayouts.NativeBlock42* self)
    {
        return (NativeLayouts.PointAllocator*)self;
    }
    /// <summary>
    /// Empty, so the iterator keeps its stored position and _Right is not read.
    /// </summary>
    internal static unsafe void ResetRecordIterator(NativeLayouts.Block8Slot11* self, NativeLayouts.Block8Slot11* _Right)
    {
    }
    /// <summary>
    /// Divides the byte difference between the stored addresses by 12 to give a signed count,
    /// negative when self is before _Right. For example, addresses 48 bytes apart give 4, or -4 in
    /// the other order. A gap that is not a multiple of 12 truncates toward zero.
    /// </summary>
    internal static unsafe System.Int64 CountRecordIteratorDistance(NativeLayouts.Block8Slot11* self, NativeLayouts.Block8Slot11* _Right)
    {
        return (*(long*)(MATH.MathVertex**)self - *(long*)(MATH.MathVertex**)_Right) / 12;
    }
    /// <summary>
    /// Moves the stored address back by one 12-byte element, mirroring AdvanceRecordIterator.
    /// </summary>
    internal static unsafe NativeLayouts.Block8Slot11* RetreatRecordIterator(NativeLayouts.Block8Slot11* self)
    {
        *(long*)self = *(long*)self + -12;
        return self;
    }
    /// <summary>
    /// Returns the same cap as MaxRecordCount.
    /// </summary>
    internal static unsafe System.UInt64 MaxPointAllocatorCount(NativeLayouts.PointAllocator* self)
    {
        return 1537228672809129301;
    }
    internal static unsafe NativeLayouts.RecordHandle* CastToRecordHandle(NativeLayouts.NativeBlock73* self)
    {
        return (NativeLayouts.RecordHandle*)self;
    }
    internal static unsafe NativeLayouts.NodeHandle* CastToNodeHandleFromBase(NativeLayouts.NativeBlock117* self)
    {
        return (NativeLayouts.NodeHandle*)self;
    }
    internal static unsafe NativeLayouts.NodeAllocator* CastToNodeAllocatorFromBase(NativeLayouts.NativeBlock117* self)
    {
        return (NativeLayouts.NodeAllocator*)self;
    }
    internal static unsafe NativeLayouts.NodeHandle* CastToNodeHandleAlias(NativeLayouts.Block24Slot44* self)
    {
        return (NativeLayouts.NodeHandle*)self;
    }
    internal static unsafe NativeLayouts.IndexAllocator* CastToIndexAllocator(NativeLayouts.NativeBlock119* self)
    {
        return (NativeLayouts.IndexAllocator*)self;
    }
    internal static unsafe NativeLayouts.IndexAllocator* CastToIndexAllocatorAlias(NativeLayouts.Block24Slot46* self)
    {
        return (NativeLayouts.IndexAllocator*)self;
    }
    internal static unsafe NativeLayouts.ThreadDataAllocator* CastToThreadDataHandleFromAllocatorBase(NativeLayouts.NativeBlock72* self)
    {
        return (NativeLayouts.ThreadDataAllocator*)self;
    }
    internal static unsafe NativeLayouts.NodeHandle* CastToNodeHandleFromBaseAlias(NativeLayouts.NativeBlock117* self)
    {
        return (NativeLayouts.NodeHandle*)self;
    }
    internal static unsafe NativeLayouts.IndexAllocator* CastToIndexAllocatorFromVector(NativeLayouts.NativeBlock119* self)
    {
        return (NativeLayouts.IndexAllocator*)self;
    }
    /// <summary>
    /// Compares in the opposite direction from MaxULongPointer. It returns _Left when the value
    /// stored at _Right is greater than or equal to the value at _Left, otherwise _Right. So the
    /// pointer to the smaller stored value comes back, with ties going to _Left; for example,
    /// stored values 5 and 9 return _Left.
    /// </summary>
    internal static unsafe System.UInt64* MaxULongPointerAlias(System.UInt64* _Left, System.UInt64* _Right)
    {
        System.UInt64* result;
        if ((void*)*(long*)(NativeLayouts._Container_base0**)_Right >= (void*)*(long*)(NativeLayouts._Container_base0**)_Left)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }
    internal static unsafe NativeLayouts.NativeStringKey* ReturnStringBuffer(NativeLayouts.NativeStringKey* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Each Read* helper returns the value at offset zero of its struct. Point3, FloatValue and
    /// colour are read as float, Vector3 and DoubleValue as double, and IntValue as int.
    /// </summary>
    internal static unsafe System.Double ReadDoubleValue(cadcam.DoubleValue* self)
    {
        return *(double*)self;
    }
    internal static unsafe System.Single ReadFloatValue(cadcam.FloatValue* self)
    {
        return *(float*)self;
    }
    internal static unsafe System.Single ReadPoint3Component(cadcam.Point3* self)
    {
        return *(float*)self;
    }
    internal static unsafe System.Double ReadVector3Component(cadcam.Vector3* self)
    {
        return *(double*)self;
    }
    internal static unsafe System.Int32 ReadIntValue(cadcam.IntValue* self)
    {
        return *(int*)self;
    }
    /// <summary>
    /// Reinterprets the storage as the collision allocator, forwards to MoveCollisionRange and
    /// returns whatever that routine returns.
    /// </summary>
    internal static unsafe cncsim.mwCollisionInfo* CopyCollisionRange(NativeLayouts.ListStorage* self, cncsim.mwCollisionInfo* _First, cncsim.mwCollisionInfo* _Last, cncsim.mwCollisionInfo* _Dest)
    {
        return MoveCollisionRange(_First, _Last, _Dest, (NativeLayouts.CollisionAllocator*)self);
    }
    /// <summary>
    /// Does the same forwarding for vertices: the storage becomes a VertexAllocator for
    /// MoveVertexRange.
    /// </summary>
    internal static unsafe MATH.MathVertex* CopyVertexRange(NativeLayouts.VertexStorage* self, MATH.MathVertex* _First, MATH.MathVertex* _Last, MATH.MathVertex* _Dest)
    {
        return MoveVertexRange(_First, _Last, _Dest, (NativeLayouts.VertexAllocator*)self);
    }
    /// <summary>
    /// Does the same forwarding for points through MovePointRange, with the storage viewed as a
    /// PointAllocator.
    /// </summary>
    internal static unsafe cadcam.Point3* CopyPointRange(NativeLayouts.RecordStorage* self, cadcam.Point3* _First, cadcam.Point3* _Last, cadcam.Point3* _Dest)
    {
        return MovePointRange(_First, _Last, _Dest, (NativeLayouts.PointAllocator*)self);
    }
    /// <summary>
    /// Reads the iterator's stored address and returns it typed as Point3*, without moving the
    /// iterator.
    /// </summary>
    internal static unsafe cadcam.Point3* DereferencePointerIterator(NativeLayouts.Block8Slot42* _It)
    {
        return (cadcam.Point3*)*(long*)_It;
    }
    internal static unsafe NativeLayouts.NativeStringKey* ReturnStringBufferValue(NativeLayouts.NativeStringKey* _Val)
    {
        return _Val;
    }
    internal static unsafe NativeLayouts.ByteVector* ReturnByteVectorValue(NativeLayouts.ByteVector* _Val)
    {
        return _Val;
    }
    internal static unsafe NativeLayouts.CharAllocator* ReturnCharAllocatorValue(NativeLayouts.CharAllocator* _Arg)
    {
        return _Arg;
    }
    internal static unsafe System.SByte* ReturnSbytePointer(System.SByte* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Empty, so nothing is done for the elements between _First and _Last and the allocator is not
    /// used.
    /// </summary>
    internal static unsafe void ReleaseVertexRangeWithAllocator(MATH.MathVertex* _First, MATH.MathVertex* _Last, NativeLayouts.VertexAllocator* _Al)
    {
    }
    internal static unsafe void ReleaseIntRangeWithAllocator(System.Int32* _First, System.Int32* _Last, NativeLayouts.IntAllocator* _Al)
    {
    }
    internal static unsafe NativeLayouts.PointHandleBase* ReturnPointHandleBase(NativeLayouts.PointHandleBase* _Val)
    {
        return _Val;
    }
    internal static unsafe NativeLayouts.PointHandleBase* ReturnPointHandleBaseValue(NativeLayouts.PointHandleBase* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Both operands are compared as double, and *v2 is returned only when *v1 is strictly greater.
    /// Equal values, or a NaN in either operand, return *v1 because any comparison with NaN is
    /// false. For example, 3 and 2 give 2, and NaN and 2 give NaN.
    /// </summary>
    internal static unsafe System.Single MinFloatValue(System.Single* v1, System.Single* v2)
    {
        System.Single result;
        if (*v1 > (double)*v2)
        {
            result = *v2;
        }
        else
        {
            result = *v1;
        }
        return result;
    }
    /// <summary>
    /// Returns *v1 only when it is strictly greater than *v2, so ties and NaN operands return *v2.
    /// For example, 2 and 3 give 3, while NaN and 2 give 2.
    /// </summary>
    internal static unsafe System.Single MaxFloatValueOfPair(System.Single* v1, System.Single* v2)
    {
        System.Single result;
        if (*v1 > (double)*v2)
        {
            result = *v1;
        }
        else
        {
            result = *v2;
        }
        return result;
    }
    internal static unsafe System.Char* ReturnCharPointer(System.Char* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Empty, so neither allocator is read or written.
    /// </summary>
    internal static unsafe void ResetCharAllocatorPair(NativeLayouts.CharAllocator* _Left, NativeLayouts.CharAllocator* _Right)
    {
    }
    internal static unsafe System.Char** ReturnCharPointers(System.Char** _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Empty, so the slot _Ptr refers to keeps its value.
    /// </summary>
    internal static unsafe void ReleaseCharPointer(NativeLayouts.CharAllocator* allocator, System.Char** _Ptr)
    {
    }
    /// <summary>
    /// Copies the 8-byte pointer held in value into _Ptr. The allocator is ignored, and nothing is
    /// freed or allocated.
    /// </summary>
    internal static unsafe void AssignCharPointer(NativeLayouts.CharAllocator* allocator, System.Char** _Ptr, System.Char** value)
    {
        *(long*)_Ptr = *(long*)value;
    }
    internal static unsafe System.SByte** ReturnSbytePointers(System.SByte** _Val)
    {
        return _Val;
    }
    internal static unsafe void ReleaseSbytePointer(NativeLayouts.SbyteAllocator* allocator, System.SByte** _Ptr)
    {
    }
    /// <summary>
    /// Does the same as AssignCharPointer for sbyte pointers, with the allocator likewise ignored.
    /// </summary>
    internal static unsafe void AssignSbytePointer(NativeLayouts.SbyteAllocator* allocator, System.SByte** _Ptr, System.SByte** value)
    {
        *(long*)_Ptr = *(long*)value;
    }
    internal static unsafe void* AllocateBytesOrNull(System.UInt64 _Bytes)
    {
        void* result;
        if (_Bytes >= 4096)
        {
            result = AllocateLargeBlock(_Bytes);
        }
        else if (_Bytes != 0)
        {
            result = @new(_Bytes);
        }
        else
        {
            result = (void*)0;
        }
        return result;
    }
    /// <summary>
    /// Computes the byte size of _Count collision records without allocating. It is _Count * 128,
    /// or the all-ones value when _Count is above the cap; for example, 10 gives 1280.
    /// </summary>
    internal static System.UInt64 CollisionInfoByteCount(System.UInt64 _Count)
    {
        System.UInt64 size = _Count * 128;
        System.UInt64 result;
        if (144115188075855871 >= _Count)
        {
            result = size;
        }
        else
        {
            result = 18446744073709551615;
        }
        return result;
    }
    internal static unsafe void ReleaseULongRangeWithAllocator(System.UInt64* _First, System.UInt64* _Last, NativeLayouts.ULongAllocator* _Al)
    {
    }
    internal static unsafe void ReleaseThreadDataRangeWithAllocator(misc.mwMemoryMultiAllocator.ThreadData** _First, misc.mwMemoryMultiAllocator.ThreadData** _Last, NativeLayouts.ThreadDataHandle* _Al)
    {
    }
    /// <summary>
    /// Applies the same calculation at 28 bytes per vertex, so 10 gives 280. Counts above
    /// 658812288346769700 give the all-ones value.
    /// </summary>
    internal static System.UInt64 MathVertexByteCount(System.UInt64 _Count)
    {
        System.UInt64 size = _Count * 28;
        System.UInt64 result;
        if (658812288346769700 >= _Count)
        {
            result = size;
        }
        else
        {
            result = 18446744073709551615;
        }
        return result;
    }
    internal static unsafe void ReleasePointRangeWithAllocator(cadcam.Point3* _First, cadcam.Point3* _Last, NativeLayouts.PointAllocator* _Al)
    {
    }
    /// <summary>
    /// Applies the same calculation at 12 bytes per point, so 10 gives 120. Counts above
    /// 1537228672809129301 give the all-ones value.
    /// </summary>
    internal static System.UInt64 MaxPointByteCount(System.UInt64 _Count)
    {
        System.UInt64 size = _Count * 12;
        System.UInt64 result;
        if (1537228672809129301 >= _Count)
        {
            result = size;
        }
        else
        {
            result = 18446744073709551615;
        }
        return result;
    }
    /// <summary>
    /// Applies the same calculation at 2 bytes per char, so 10 gives 20. Counts above
    /// 9223372036854775807 give the all-ones value.
    /// </summary>
    internal static System.UInt64 CharByteCount(System.UInt64 _Count)
    {
        System.UInt64 size = _Count * 2;
        System.UInt64 result;
        if (9223372036854775807 >= _Count)
        {
            result = size;
        }
        else
        {
            result = 18446744073709551615;
        }
        return result;
    }
    /// <summary>
    /// Reads an 8-byte address from each argument, subtracts first from last and divides by 28, the
    /// vertex size used in AllocateMathVertices. For example, stored addresses 84 bytes apart give
    /// 3.
    /// </summary>
    internal static unsafe System.Int64 CountVertexPointers(MATH.MathVertex** _First, MATH.MathVertex** _Last)
    {
        return (*(long*)(NativeLayouts._Container_base0**)_Last - *(long*)(NativeLayouts._Container_base0**)_First) / 28;
    }
    /// <summary>
    /// Uses 24 bytes per element with a cap of 768614336404564650, whose product with 24 is
    /// 18446744073709551600. For example, 10 gives 240.
    /// </summary>
    internal static System.UInt64 MaxVertexByteCount(System.UInt64 _Count)
    {
        System.UInt64 size = _Count * 24;
        System.UInt64 result;
        if (768614336404564650 >= _Count)
        {
            result = size;
        }
        else
        {
            result = 18446744073709551615;
        }
        return result;
    }
    internal static unsafe NativeLayouts.ThreadDataHandle* ReturnThreadDataHandle(NativeLayouts.ThreadDataHandle* self)
    {
        return self;
    }
    /// <summary>
    /// Reads the stored address as a Point3 pointer, exactly as DereferencePointerIterator does.
    /// </summary>
    internal static unsafe cadcam.Point3* DereferencePointerIteratorAlias(NativeLayouts.Block8Slot42* self)
    {
        return (cadcam.Point3*)*(long*)self;
    }
    internal static unsafe NativeLayouts.IntAllocator* ReturnIntAllocator(NativeLayouts.IntAllocator* self)
    {
        return self;
    }
    internal static unsafe NativeLayouts.SbyteAllocator* ReturnSbyteAllocatorValue(NativeLayouts.SbyteAllocator* self)
    {
        return self;
    }
    /// <summary>
    /// Returns self, and _Al is never read.
    /// </summary>
    internal static unsafe NativeLayouts.SbyteVectorBase* ReturnSbyteVectorBase(NativeLayouts.SbyteVectorBase* self, NativeLayouts.SbyteVectorBase* _Al)
    {
        return self;
    }
    /// <summary>
    /// Reinterprets the block as a slot of XiHandle pointers, with the address unchanged.
    /// </summary>
    internal static unsafe cadcam.XiHandle** CastToXiHandlePointers(NativeLayouts.Block24Slot08* self)
    {
        return (cadcam.XiHandle**)self;
    }
    internal static unsafe cadcam.XiHandle** CastToXiHandlePointersAlias(NativeLayouts.Block24Slot08* self)
    {
        return (cadcam.XiHandle**)self;
    }
    internal static unsafe NativeLayouts.SbyteHandle* CastToSbyteHandle(NativeLayouts.Block24Slot08* self)
    {
        return (NativeLayouts.SbyteHandle*)self;
    }
    internal static unsafe NativeLayouts.SbyteHandle* CastToSbyteHandleAlias(NativeLayouts.Block24Slot08* self)
    {
        return (NativeLayouts.SbyteHandle*)self;
    }
    /// <summary>
    /// Views the same block as the sbyte vector base layout, with no data moved.
    /// </summary>
    internal static unsafe NativeLayouts.SbyteVectorBase* CastToSbyteVectorBase(NativeLayouts.Block24Slot08* self)
    {
        return (NativeLayouts.SbyteVectorBase*)self;
    }
}
