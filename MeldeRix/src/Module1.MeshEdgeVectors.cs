#pragma warning disable CRE001
#pragma warning disable CS0660 // Type defines operator == or operator != but does not override Object.Equals(object o)
#pragma warning disable CS0661 // Type defines operator == or operator != but does not override Object.GetHashCode()
#pragma warning disable CS1591 // missing XML comment for publicly visible type or member

using MeldeRix;
using cadcam;
using NativeLayouts;
using NativeLayouts.cg.__l2;
using mwTPoint3dTInd = cadcam.cotangent_cost.mwTPoint3dTInd;
using FrgSegment = cadcam.cotangent_cost.FrgSegment;
using mwTriangleEdgeInfo = cadcam.mwMeshBasedEdgedetecion.mwTriangleEdgeInfo;

internal partial class Module1
{
#if MODULE1_DUPLICATE // delete is given a body by the native stand-in
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void @delete(void* p0, ulong p1);
#endif
    internal static float sqrtf(float p0) => System.MathF.Sqrt(p0);
    internal static unsafe void PushBackPoint(PointVector* self, mwTPoint3dTInd* _Val)
    {
        apty(self, _Val);
    }
    
    internal static unsafe void DestroyPointVector(PointVector* self)
    {
        apve(self);
    }
    
    internal static unsafe void DisposePoint(mwTPoint3dTInd* point)
    {
    }
    
    internal static unsafe uint** CastToUintPointerPointer(Block24Slot47* self)
    {
        return (uint**)self;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreIteratorsEqual(Block8Slot14* self, Block8Slot14* _Right)
    {
        // Iterators are equal exactly when their stored 8-byte addresses are equal.
        return *(long*)self == *(long*)_Right;
    }
    
    internal static unsafe EdgeInfoVectorVal* AsFrsIterator(NativeBlob24Part68* self)
    {
        return (EdgeInfoVectorVal*)self;
    }
    
    internal static unsafe EdgeInfoAllocator* AsFrtIterator(NativeBlob24Part68* self)
    {
        return (EdgeInfoAllocator*)self;
    }
    
    internal static unsafe void ReleaseFrpBuffer(NativeBlob24Part68* self)
    {
    }
    
    internal static unsafe FrgSegment** AsFrgPointerPointer(Block24Slot01* self)
    {
        return (FrgSegment**)self;
    }
    
    internal static unsafe mwTPoint3dTInd** AsPoint3dPointerPointer(NativeBlob24Part69* self)
    {
        return (mwTPoint3dTInd**)self;
    }
    
    internal static unsafe Point3dTIndAllocator* AsFrwIterator(NativeBlob24Part69* self)
    {
        return (Point3dTIndAllocator*)self;
    }
    
    internal static unsafe void ReleasePoint3dVector(NativeBlob24Part69* self)
    {
    }
    
    internal static unsafe void FillPoints(PointVector* self, mwTPoint3dTInd* _First, mwTPoint3dTInd* _Last)
    {
    }
    
    internal static unsafe void EraseRangePoints(PointVector* self, mwTPoint3dTInd* _First, mwTPoint3dTInd* _Last)
    {
    }
    
    internal static unsafe ulong GetPointMaxSize(PointVector* self)
    {
        // This returns the largest point count whose 20-byte size still fits in a ulong. It must
        // stay in step with the guard in AllocatePoints.
        return 922337203685477580uL;
    }
    
    internal static unsafe void EraseEdgeRange(EdgeInfoVector* self, mwTriangleEdgeInfo* _First, mwTriangleEdgeInfo* _Last)
    {
    }
    
    internal static unsafe uint** ViewAsUintPointers(Block24Slot47* self)
    {
        return (uint**)self;
    }
    
    internal static unsafe UintVectorVal* AsTgIterator(Block24Slot47* self)
    {
        return (UintVectorVal*)self;
    }
    
    internal static unsafe UintAllocator* AsThIterator(Block24Slot47* self)
    {
        return (UintAllocator*)self;
    }
    
    internal static unsafe void ReleaseUintVector(Block24Slot47* self)
    {
    }
    
    internal static unsafe void AssignIterator(Block8Slot14* self, Block8Slot14* _Right)
    {
    }
    
    internal static unsafe void EraseUintRange(UintVector* self, uint* _First, uint* _Last)
    {
    }
    
    internal static unsafe EdgeInfoVectorVal* AsFrsIteratorFromFrx(NativeBlock35* self)
    {
        return (EdgeInfoVectorVal*)self;
    }
    
    internal static unsafe EdgeInfoAllocator* AsFrtIteratorFromFrx(NativeBlock35* self)
    {
        return (EdgeInfoAllocator*)self;
    }
    
    internal static unsafe mwTriangleEdgeInfo** AsEdgeInfoPointerPointer(NativeBlob24Part68* self)
    {
        return (mwTriangleEdgeInfo**)self;
    }
    
    internal static unsafe FrgSegment** AsFrgPointerPointerAlt(Block24Slot01* self)
    {
        return (FrgSegment**)self;
    }
    
    internal static unsafe FrgVectorVal* AsFryIterator(Block24Slot01* self)
    {
        return (FrgVectorVal*)self;
    }
    
    internal static unsafe FrzContainer* AsFrzIterator(Block24Slot01* self)
    {
        return (FrzContainer*)self;
    }
    
    internal static unsafe void ReleaseFrgVector(Block24Slot01* self)
    {
    }
    
    internal static unsafe void EraseFrgRange(FrgVector* self, FrgSegment* _First, FrgSegment* _Last)
    {
    }
    
    internal static unsafe void PushBackFrg(FrgVector* self, FrgSegment* _Val)
    {
        apws(self, _Val);
    }
    
    internal static unsafe void DisposeFrg(FrgSegment* segment)
    {
    }
    
    internal static unsafe void SetFrgIndex(FrgSegment* segment, ulong szNewTriIndex)
    {
        (*(uint*)segment) = (uint)szNewTriIndex;
    }
    
    internal static unsafe Point3dTIndAllocator* AsFrwIteratorFromFsa(NativeBlock36* self)
    {
        return (Point3dTIndAllocator*)self;
    }
    
    internal static unsafe ulong GetFrwMaxSize(Point3dTIndAllocator* allocator)
    {
        // This is the same limit as GetPointMaxSize, for 20-byte elements.
        return 922337203685477580uL;
    }
    
    internal static unsafe mwTPoint3dTInd** AsPoint3dPointerPointerAlt(NativeBlob24Part69* self)
    {
        return (mwTPoint3dTInd**)self;
    }
    
    internal static unsafe PointVectorVal* AsFscIterator(NativeBlob24Part69* self)
    {
        return (PointVectorVal*)self;
    }
    
    internal static unsafe Point3dTIndAllocator* AsFrwIteratorFromFrv(NativeBlob24Part69* self)
    {
        return (Point3dTIndAllocator*)self;
    }
    
    internal static unsafe void AssignPoint3dVector(NativeBlob24Part69* self, NativeBlob24Part69* _Right)
    {
    }
    
    internal static unsafe void CopyPointRange(PointVector* self, mwTPoint3dTInd* _First, mwTPoint3dTInd* _Last, mwTPoint3dTInd* _Dest)
    {
        aqdt(_First, _Last, _Dest, (Point3dTIndAllocator*)self);
    }
    
    internal static unsafe mwTPoint3dTInd* GetPointAt(PointVector* self, ulong _Pos)
    {
        // The buffer pointer sits in the first 8 bytes of the vector, and each element is 20
        // bytes, so _Pos 3 lands at byte offset 60. There is no bounds check.
        return (mwTPoint3dTInd*)(((byte*)(*(long*)self)) + ((long)(_Pos * 20uL)));
    }
    
    internal static unsafe mwTPoint3dTInd* UninitializedCopyPoints(PointCopyGuard* guard, mwTPoint3dTInd* _Dest, ulong _Count)
    {
        // The guard's first 8 bytes hold the owning vector, set by SetPointIteratorOwner, and that
        // vector is used as the allocator.
        Point3dTIndAllocator* allocator = (Point3dTIndAllocator*)(*(long*)guard);
        return aqdv(_Dest, _Count, allocator);
    }
    
    internal static unsafe PointCopyGuard* SetPointIteratorOwner(PointCopyGuard* guard, PointVector* _This)
    {
        (*(long*)guard) = (long)_This;
        return guard;
    }
    
    internal static unsafe mwTPoint3dTInd* AllocatePoints(Point3dTIndAllocator* allocator, ulong _Count)
    {
        // The byte size is 20 per element; for 3 points this is 60 bytes.
        ulong size = (ulong)(_Count * 20uL);
        // 922337203685477580 is ulong.MaxValue / 20 rounded down. A larger count would wrap the
        // multiplication to a small size, so the size is saturated to ulong.MaxValue instead and
        // the request cannot come back undersized.
        if (922337203685477580uL < _Count) size = ulong.MaxValue;

        void* buffer;
        // Requests of 4096 bytes or more go through afvp, smaller ones through @new. A count of
        // zero allocates nothing and returns null.
        if (size >= 4096uL) buffer = afvp(size);
        else if (size != 0) buffer = @new(size);
        else buffer = null;

        return (mwTPoint3dTInd*)buffer;
    }
    
    internal static unsafe Point3* AsDrPoint(mwTPoint3dTInd* point)
    {
        return (Point3*)point;
    }
    
    /// <summary>
    /// This returns the cosine as dot / sqrt(|pt1|² · |pt2|²), with ahkj(p, p) taken as a squared
    /// length. If either vector has zero length, the denominator is 0 and the double division
    /// yields NaN or infinity rather than throwing.
    /// </summary>
    internal static unsafe double ComputeCosineAngle(cotangent_cost* self, Point3* pt1, Point3* pt2)
    {
        float lengthProduct;
        double squaredLength1 = ahkj(pt1, pt1);
        // The product of the squared lengths is taken under a single sqrtf, so one root replaces
        // two. It is computed in float, so precision is float precision even though the result is
        // returned as a double.
        lengthProduct = sqrtf((float)(ahkj(pt2, pt2) * squaredLength1));
        return ((double)(ahkj(pt1, pt2)) / (double)lengthProduct);
    }
    
    internal static unsafe ulong* GetUlongAt(ListNodeStorage* self, ulong _Pos)
    {
        // Elements here are 8 bytes; _Pos 2 is offset 16. There is no bounds check.
        return (ulong*)(((byte*)(*(long*)self)) + ((long)(_Pos * 8uL)));
    }
    
    internal static unsafe UintVectorVal* AsTgIteratorFromVc(NativeBlock120* self)
    {
        return (UintVectorVal*)self;
    }
    
    internal static unsafe UintAllocator* AsThIteratorFromVc(NativeBlock120* self)
    {
        return (UintAllocator*)self;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualIterator(Block8Slot33* self, Block8Slot33* _Right)
    {
        // This is the negation of the address comparison, which is true when the two iterators
        // point at different elements.
        return *(long*)self != *(long*)_Right;
    }
    
    internal static unsafe Block8Slot63* AdvanceIteratorBy4(Block8Slot63* self)
    {
        (*(long*)self) = (*(long*)self) + 4;
        return self;
    }
    
    internal static unsafe uint* DereferenceIterator(Block8Slot63* self)
    {
        return (uint*)(*(long*)self);
    }
    
    internal static unsafe UintVectorVal* AsTgIteratorAlt(Block24Slot47* self)
    {
        return (UintVectorVal*)self;
    }
    
    internal static unsafe void PushBackXl(XlVertexVector* self, XlVertex* _Val)
    {
        apyg(self, _Val);
    }
    
    internal static unsafe uint* GetUintAt(UintVector* self, ulong _Pos)
    {
        // Elements here are 4 bytes; _Pos 5 is offset 20. There is no bounds check.
        return (uint*)(((byte*)(*(long*)self)) + ((long)(_Pos * 4uL)));
    }
    
    internal static unsafe Block8Slot63* CopyIteratorTo(UintVector* self, Block8Slot63* iterator)
    {
        (*(long*)iterator) = *(long*)self;
        return iterator;
    }
    
    internal static unsafe void PushBackUint(UintVector* self, uint* _Val)
    {
        apyu(self, _Val);
    }
    
    internal static unsafe EdgeInfoVectorVal* AsFrsIteratorAlt(NativeBlob24Part68* self)
    {
        return (EdgeInfoVectorVal*)self;
    }
    
    internal static unsafe FrgVectorVal* AsFryIteratorFromFsf(NativeBlock37* self)
    {
        return (FrgVectorVal*)self;
    }
    
    internal static unsafe FrzContainer* AsFrzIteratorFromFsf(NativeBlock37* self)
    {
        return (FrzContainer*)self;
    }
    
    internal static unsafe FrgVectorVal* AsFryIteratorFromFru(Block24Slot01* self)
    {
        return (FrgVectorVal*)self;
    }
    
    internal static unsafe FrzContainer* AsFrzIteratorFromFru(Block24Slot01* self)
    {
        return (FrzContainer*)self;
    }
    
    internal static unsafe void ReleaseFrgBuffer(Block24Slot01* self, FrzContainer* _Al)
    {
    }
    
    internal static unsafe void ClearFrgRange(FrgVector* self, FrgSegment* _First, FrgSegment* _Last)
    {
    }
    
    internal static unsafe ulong GetFrgMaxSize(FrgVector* self)
    {
        // This is the largest count of 12-byte segments whose byte size fits in a ulong. It
        // matches AllocateFrgs.
        return 1537228672809129301uL;
    }
    
    internal static unsafe ulong ReadFrgIndex(FrgSegment* segment)
    {
        // This reads the first 4 bytes back as an unsigned value, so the result is always at most
        // uint.MaxValue.
        return (uint)(*(int*)segment);
    }
    
    internal static unsafe PointVectorVal* AsFscIteratorFromFsa(NativeBlock36* self)
    {
        return (PointVectorVal*)self;
    }
    
    internal static unsafe Point3dTIndAllocator* AsFrwIteratorFromFsaAlt(NativeBlock36* self)
    {
        return (Point3dTIndAllocator*)self;
    }
    
    internal static unsafe PointVectorVal* AsFscIteratorFromFrv(NativeBlob24Part69* self)
    {
        return (PointVectorVal*)self;
    }
    
    internal static unsafe void CopyPointRangeTagged(PointVector* self, mwTPoint3dTInd* _First, mwTPoint3dTInd* _Last, mwTPoint3dTInd* _Dest, GeneralTag tag)
    {
        aqdt(_First, _Last, _Dest, (Point3dTIndAllocator*)self);
    }
    
    internal static unsafe mwTPoint3dTInd* UninitializedCopyPointsFrr(PointVector* self, mwTPoint3dTInd* _Dest, ulong _Count)
    {
        return aqdv(_Dest, _Count, (Point3dTIndAllocator*)self);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreTrianglePointsEqual(cotangent_cost* self, Point3* FirstPoint, Point3* SecondPoint, Point3* ThirdPoint, Point3* FirstOrigPoint, Point3* SecondOrigPoint, Point3* ThirdOrigPoint)
    {
        int result;
        // The comparison is corner by corner in order: the first point must match the first
        // original, and so on. A triangle whose corners are merely rotated counts as changed. It
        // stops at the first mismatch.
        if (alxo(FirstPoint, FirstOrigPoint) && alxo(SecondPoint, SecondOrigPoint) && alxo(ThirdPoint, ThirdOrigPoint)) result = 1;
        else result = 0;

        return (((byte)result) != 0);
    }
    
    internal static unsafe UintVectorVal* AsTgIteratorFromVcAlt(NativeBlock120* self)
    {
        return (UintVectorVal*)self;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreIteratorsEqualFsd(Block8Slot33* self, Block8Slot33* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }
    
    internal static unsafe Block8Slot33* AdvanceIteratorFsd(Block8Slot33* self)
    {
        (*(long*)self) = (*(long*)self) + 4;
        return self;
    }
    
    internal static unsafe uint* DereferenceIteratorFsd(Block8Slot33* self)
    {
        return (uint*)(*(long*)self);
    }
    
    internal static unsafe Block8Slot63* InitIteratorWithContainer(Block8Slot63* self, uint* _Parg, _Container_base0* _Pvector)
    {
        (*(long*)self) = (long)_Parg;
        return self;
    }
    
    internal static unsafe void AssignUintVector(Block24Slot47* self, Block24Slot47* _Right)
    {
    }
    
    internal static unsafe void AssignRoVector(Block24Slot07* self, Block24Slot07* _Right)
    {
    }
    
    internal static unsafe void ReleaseUintRange(UintVector* self, uint* _First, uint* _Last)
    {
    }
    
    internal static unsafe ulong GetUintMaxSize(UintVector* self)
    {
        // This is the largest count of 4-byte uints whose byte size fits in a ulong. It matches
        // AllocateUints.
        return 4611686018427387903uL;
    }
    
    internal static unsafe EdgeInfoVectorVal* AsFrsIteratorFromFrxAlt(NativeBlock35* self)
    {
        return (EdgeInfoVectorVal*)self;
    }
    
    internal static unsafe FrgVectorVal* AsFryIteratorFromFsfAlt(NativeBlock37* self)
    {
        return (FrgVectorVal*)self;
    }
    
    internal static unsafe FrzContainer* AsFrzIteratorFromFsfAlt(NativeBlock37* self)
    {
        return (FrzContainer*)self;
    }
    
    internal static unsafe ulong GetFrzMaxSize(FrzContainer* allocator)
    {
        // This is the same 12-byte element limit as GetFrgMaxSize.
        return 1537228672809129301uL;
    }
    
    internal static unsafe void CopyFrgRange(FrgVector* self, FrgSegment* _First, FrgSegment* _Last, FrgSegment* _Dest)
    {
        aqea(_First, _Last, _Dest, (FrzContainer*)self);
    }
    
    internal static unsafe FrgSegment* GetFrgAt(FrgVector* self, ulong _Pos)
    {
        // Elements here are 12 bytes; _Pos 4 is offset 48. There is no bounds check.
        return (FrgSegment*)(((byte*)(*(long*)self)) + ((long)(_Pos * 12uL)));
    }
    
    internal static unsafe FrgSegment* AllocateFrgs(FrzContainer* allocator, ulong _Count)
    {
        // The byte size is 12 per segment; for 5 segments this is 60 bytes.
        ulong size = (ulong)(_Count * 12uL);
        // 1537228672809129301 is ulong.MaxValue / 12 rounded down. Any larger count saturates the
        // size to ulong.MaxValue rather than letting the product wrap.
        if (1537228672809129301uL < _Count) size = ulong.MaxValue;

        void* buffer;
        // The same threshold as the other allocators applies: 4096 bytes or more use afvp, a
        // nonzero smaller size uses @new, and zero returns null.
        if (size >= 4096uL) buffer = afvp(size);
        else if (size != 0) buffer = @new(size);
        else buffer = null;

        return (FrgSegment*)buffer;
    }
    
    internal static unsafe PointVectorVal* AsFscIteratorFromFsaAlt(NativeBlock36* self)
    {
        return (PointVectorVal*)self;
    }
    
    internal static unsafe void AssignIteratorFsd(Block8Slot33* self, Block8Slot33* _Right)
    {
    }
    
    internal static unsafe Block8Slot33* InitIteratorFsdWithContainer(Block8Slot33* self, uint* _Parg, _Container_base0* _Pvector)
    {
        (*(long*)self) = (long)_Parg;
        return self;
    }
    
    internal static unsafe ulong GetThMaxSize(UintAllocator* allocator)
    {
        // This is the same 4-byte element limit as GetUintMaxSize.
        return 4611686018427387903uL;
    }
    
    internal static unsafe UintAllocator* AsThIteratorFromQn(Block24Slot47* self)
    {
        return (UintAllocator*)self;
    }
    
    internal static unsafe uint* AllocateUints(UintAllocator* allocator, ulong _Count)
    {
        // The byte size is 4 per uint; for 1024 entries it is exactly 4096, which takes the afvp
        // path.
        ulong size = (ulong)(_Count * 4uL);
        // 4611686018427387903 is ulong.MaxValue / 4 rounded down. Beyond it the size saturates so
        // that _Count * 4 never wraps.
        if (4611686018427387903uL < _Count) size = ulong.MaxValue;

        void* buffer;
        if (size >= 4096uL) buffer = afvp(size);
        else if (size != 0) buffer = @new(size);
        else buffer = null;

        return (uint*)buffer;
    }
    
    internal static unsafe void CopyFrgRangeTagged(FrgVector* self, FrgSegment* _First, FrgSegment* _Last, FrgSegment* _Dest, GeneralTag tag)
    {
        aqea(_First, _Last, _Dest, (FrzContainer*)self);
    }
    
    internal static unsafe UintAllocator* AsThIteratorFromVcAlt(NativeBlock120* self)
    {
        return (UintAllocator*)self;
    }
    
    internal static unsafe float* AsFloatPointer(Point3* point)
    {
        return (float*)point;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysFalse(MeshPredicate* self)
    {
        return false;
    }
    
    internal static unsafe ulong ReadXlIndex(XlVertex* vertex)
    {
        // The first 4 bytes of the vertex are read as unsigned and zero-extended.
        return (uint)(*(int*)vertex);
    }
    
    internal static unsafe XlVertex* DereferenceXkIterator(Block8Slot14* _It)
    {
        return (XlVertex*)(*(long*)_It);
    }
    
    internal static unsafe XlVertexStorage* IdentityYi(XlVertexStorage* _Val)
    {
        return _Val;
    }
    
    internal static unsafe mwTPoint3dTInd* IdentityPoint3dArg(mwTPoint3dTInd* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe mwTPoint3dTInd* IdentityPoint3dArgAlt(mwTPoint3dTInd* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe mwTPoint3dTInd* IdentityPoint3dPtr(mwTPoint3dTInd* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void ConstructPoint(Point3dTIndAllocator* allocator, mwTPoint3dTInd* _Ptr, mwTPoint3dTInd* value)
    {
        apud(_Ptr, value);
    }
    
    internal static unsafe void DestroyPointRange(mwTPoint3dTInd* _First, mwTPoint3dTInd* _Last, Point3dTIndAllocator* _Al)
    {
    }
    
    internal static unsafe PointVector* IdentityFrr(PointVector* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void SwapFrwIterators(Point3dTIndAllocator* _Left, Point3dTIndAllocator* _Right)
    {
    }
    
    internal static unsafe void SwapPoint3dPointers(mwTPoint3dTInd** _Left, mwTPoint3dTInd** _Right)
    {
        // The old left address is saved first, because _Left is overwritten before _Right receives
        // it.
        mwTPoint3dTInd* left = (mwTPoint3dTInd*)(*(long*)_Left);
        (*(long*)_Left) = *(long*)_Right;
        (*(long*)_Right) = (long)left;
    }
    
    internal static unsafe void DestroyEdgeRange(mwTriangleEdgeInfo* _First, mwTriangleEdgeInfo* _Last, EdgeInfoAllocator* _Al)
    {
    }
    
    internal static unsafe void DestroyUintRange(uint* _First, uint* _Last, UintAllocator* _Al)
    {
    }
    
    internal static unsafe void DestroyFrgRange(FrgSegment* _First, FrgSegment* _Last, FrzContainer* _Al)
    {
    }
    
    internal static unsafe FrgVector* IdentityFrq(FrgVector* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void AssignFrgRange(FrgVector* self, FrgSegment* _First, FrgSegment* _Last)
    {
        // A default forward_iterator_tag only selects the range-assignment path in aqfz; it
        // carries no data.
        NativeLayouts.forward_iterator_tag _Tag = default(NativeLayouts.forward_iterator_tag);
        aqfz(self, _First, _Last, _Tag);
    }
    
    internal static unsafe FrgSegment* IdentityFrgArg(FrgSegment* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe FrgSegment* IdentityFrgPtr(FrgSegment* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void ConstructFrg(FrzContainer* allocator, FrgSegment* _Ptr, FrgSegment* value)
    {
        apww(_Ptr, value);
    }
    
    internal static ulong GetPoint3dAllocSize(ulong _Count)
    {
        // This mirrors the size computation in AllocatePoints but only reports the size. The check
        // is on the count, so 922337203685477580 still yields its exact product and the next count
        // up yields ulong.MaxValue.
        ulong size = (ulong)(_Count * 20uL);
        ulong checkedSize;
        if (922337203685477580uL >= _Count) checkedSize = size;
        else checkedSize = ulong.MaxValue;

        size = checkedSize;
        return size;
    }
    
    internal static unsafe XlVertex* IdentityXl(XlVertex* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void ConstructXl(XlVertexAllocator* allocator, XlVertex* _Ptr, XlVertex* value)
    {
        afug(_Ptr, value);
    }
    
    internal static unsafe RecordStorage* IdentityMx(RecordStorage* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void AssignRnVector(PointAllocator* _Left, PointAllocator* _Right)
    {
    }
    
    internal static unsafe void SwapDrPointers(Point3** _Left, Point3** _Right)
    {
        Point3* left = (Point3*)(*(long*)_Left);
        (*(long*)_Left) = *(long*)_Right;
        (*(long*)_Right) = (long)left;
    }
    
    internal static unsafe UintVectorVal* IdentityTg(UintVectorVal* _Val)
    {
        return _Val;
    }
    
    internal static unsafe UintVector* IdentityNa(UintVector* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void AssignThVector(UintAllocator* _Left, UintAllocator* _Right)
    {
    }
    
    internal static unsafe void SwapUintPointers(uint** _Left, uint** _Right)
    {
        uint* left = (uint*)(*(long*)_Left);
        (*(long*)_Left) = *(long*)_Right;
        (*(long*)_Right) = (long)left;
    }
    
    internal static unsafe uint* IdentityUintPtr(uint* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void DestroyUint(UintAllocator* allocator, uint* _Ptr)
    {
    }
    
    internal static unsafe uint* IdentityUintArg(uint* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe uint* IdentityUintArgAlt(uint* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void ConstructUint(UintAllocator* allocator, uint* _Ptr, uint* value)
    {
        (*(int*)_Ptr) = (*(int*)value);
    }
    
    internal static unsafe void AssignFrzVector(FrzContainer* _Left, FrzContainer* _Right)
    {
    }
    
    internal static unsafe long CountPoint3dBetween(mwTPoint3dTInd** _First, mwTPoint3dTInd** _Last)
    {
        // The byte distance is divided by the 20-byte element size, so 100 bytes give 5 points.
        // The result is negative if _Last precedes _First.
        return ((long)(*(long*)_Last - *(long*)_First)) / 20L;
    }
    
    internal static unsafe long CountFrgBetween(FrgSegment** _First, FrgSegment** _Last)
    {
        // The byte distance is divided by the 12-byte element size, so 36 bytes give 3 segments.
        return ((long)(*(long*)_Last - *(long*)_First)) / 12L;
    }
    
    internal static unsafe FrgSegment* CopyFrgRangeReturn(FrgVector* self, FrgSegment* _First, FrgSegment* _Last, FrgSegment* _Dest)
    {
        return aqgy(_First, _Last, _Dest, (FrzContainer*)self);
    }
    
    internal static unsafe FrzContainer* IdentityFrz(FrzContainer* self)
    {
        return self;
    }
    
    internal static unsafe mwTPoint3dTInd* CopyPointRangeReturn(PointVector* self, mwTPoint3dTInd* _First, mwTPoint3dTInd* _Last, mwTPoint3dTInd* _Dest)
    {
        return aqgz(_First, _Last, _Dest, (Point3dTIndAllocator*)self);
    }
    
    internal static unsafe Point3dTIndAllocator* IdentityFrw(Point3dTIndAllocator* self)
    {
        return self;
    }
    
    internal static unsafe ULongAllocator* IdentitySz(ULongAllocator* self)
    {
        return self;
    }
    
    internal static unsafe XlVertex* DereferenceXlIterator(Block8Slot14* self)
    {
        return (XlVertex*)(*(long*)self);
    }
    
    internal static unsafe void CopyUintRange(UintVector* self, uint* _First, uint* _Last, uint* _Dest)
    {
        aqha(_First, _Last, _Dest, (UintAllocator*)self);
    }
    
    internal static unsafe uint* CopyUintRangeReturn(UintVector* self, uint* _First, uint* _Last, uint* _Dest)
    {
        return aqha(_First, _Last, _Dest, (UintAllocator*)self);
    }
    
    internal static unsafe UintAllocator* IdentityTh(UintAllocator* self)
    {
        return self;
    }
    
    internal static unsafe void CopyUintRangeTagged(UintVector* self, uint* _First, uint* _Last, uint* _Dest, ScalarTag tag)
    {
        aqha(_First, _Last, _Dest, (UintAllocator*)self);
    }
    
    internal static unsafe void SwapPoint3dPointersAlt(mwTPoint3dTInd** _Left, mwTPoint3dTInd** _Right)
    {
        mwTPoint3dTInd* left = (mwTPoint3dTInd*)(*(long*)_Left);
        (*(long*)_Left) = *(long*)_Right;
        (*(long*)_Right) = (long)left;
    }
    
    internal static unsafe void SwapDrPointersAlt(Point3** _Left, Point3** _Right)
    {
        Point3* left = (Point3*)(*(long*)_Left);
        (*(long*)_Left) = *(long*)_Right;
        (*(long*)_Right) = (long)left;
    }
    
    internal static unsafe void SwapUintPointersAlt(uint** _Left, uint** _Right)
    {
        uint* left = (uint*)(*(long*)_Left);
        (*(long*)_Left) = *(long*)_Right;
        (*(long*)_Right) = (long)left;
    }
    
    internal static unsafe NativeBlock05* InitFrjIterator(NativeBlock05* self, FloatContainerA* _Cont)
    {
        (*(long*)self) = (long)_Cont;
        return self;
    }
    
    internal static unsafe float* DereferenceFrjIterator(NativeBlock05* _It)
    {
        return (float*)(*(long*)_It);
    }
    
    internal static unsafe float* GetFrjPointer(NativeBlock05* self)
    {
        return (float*)(*(long*)self);
    }
    
    internal static unsafe float* GetFshPointer(NativeBlock03* self)
    {
        return (float*)(*(long*)self);
    }
    
    internal static unsafe long CountFloatBetween(float** _First, float** _Last)
    {
        // The shift by 2 divides the byte distance by the 4-byte float size, so 16 bytes give 4
        // floats.
        return (long)(*(long*)_Last - *(long*)_First) >> 2;
    }
    
    internal static unsafe float* AdvanceFrjIterator(NativeBlock05* _It, long offset)
    {
        return (float*)(*(long*)_It);
    }
    
    internal static unsafe float ScaleFloatByPoint7(MeldeRix.aa.__l2.ShrinkFunctor* self, float f)
    {
        // This scales by 0.7 in float, so 10 becomes about 7.
        return f * 0.7f;
    }
    
    internal static unsafe NativeBlock04* InitFrlIterator(NativeBlock04* self, FloatContainerB* _Cont)
    {
        (*(long*)self) = (long)_Cont;
        return self;
    }
    
    internal static unsafe float* DereferenceFrlIterator(NativeBlock04* _It)
    {
        return (float*)(*(long*)_It);
    }
    
    internal static unsafe float* GetFrlPointer(NativeBlock04* self)
    {
        return (float*)(*(long*)self);
    }
    
    internal static unsafe float* GetFsiPointer(NativeBlock02* self)
    {
        return (float*)(*(long*)self);
    }
    
    internal static unsafe long CountFloatBetweenAlt(float** _First, float** _Last)
    {
        // This is the same 4-byte stride as CountFloatBetween.
        return (long)(*(long*)_Last - *(long*)_First) >> 2;
    }
    
    internal static unsafe float* AdvanceFrlIterator(NativeBlock04* _It, long offset)
    {
        return (float*)(*(long*)_It);
    }
    
    internal static unsafe float ScaleFloatByPoint7Alt(MeldeRix.k.__l2.ShrinkFunctorAlt* self, float f)
    {
        return f * 0.7f;
    }
    
    internal static unsafe void ReleaseXkRange(Block8Slot14* _First, Block8Slot14* _Last)
    {
    }
    
    internal static unsafe void DestroyPointRangeTagged(mwTPoint3dTInd* _First, mwTPoint3dTInd* _Last, Point3dTIndAllocator* _Al, GeneralTag tag)
    {
    }
    
    internal static unsafe void SwapFrwIteratorsTagged(Point3dTIndAllocator* _Left, Point3dTIndAllocator* _Right, GeneralTag tag)
    {
    }
    
    internal static unsafe void DestroyEdgeRangeTagged(mwTriangleEdgeInfo* _First, mwTriangleEdgeInfo* _Last, EdgeInfoAllocator* _Al, ScalarTag tag)
    {
    }
    
    internal static unsafe void DestroyUintRangeTagged(uint* _First, uint* _Last, UintAllocator* _Al, ScalarTag tag)
    {
    }
    
    internal static unsafe void DestroyFrgRangeTagged(FrgSegment* _First, FrgSegment* _Last, FrzContainer* _Al, GeneralTag tag)
    {
    }
    
    internal static unsafe void ReleaseFrgRangeIterators(FrgSegment** _First, FrgSegment** _Last)
    {
    }
    
    internal static unsafe FrgSegment* IdentityFrgPtrAlt(FrgSegment* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe IntAllocator* IdentityTy2(IntAllocator* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void AssignRnVectorTagged(PointAllocator* _Left, PointAllocator* _Right, GeneralTag tag)
    {
    }
    
    internal static unsafe void AssignThVectorTagged(UintAllocator* _Left, UintAllocator* _Right, GeneralTag tag)
    {
    }
    
    internal static unsafe void AssignFrzVectorTagged(FrzContainer* _Left, FrzContainer* _Right, GeneralTag tag)
    {
    }
    
    internal static unsafe mwTPoint3dTInd* IdentityPoint3dPtrAlt(mwTPoint3dTInd* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe mwTPoint3dTInd* IdentityPoint3dOffset(mwTPoint3dTInd* _Src, long offset)
    {
        return _Src;
    }
    
    internal static unsafe void SetPoint3dIterator(mwTPoint3dTInd** _It, mwTPoint3dTInd* _UIt)
    {
        (*(long*)_It) = (long)_UIt;
    }
    
    internal static unsafe FrgSegment* IdentityFrgOffset(FrgSegment* _Src, long offset)
    {
        return _Src;
    }
    
    internal static unsafe void SetFrgIterator(FrgSegment** _It, FrgSegment* _UIt)
    {
        (*(long*)_It) = (long)_UIt;
    }
    
    internal static unsafe long CountUintBetween(uint** _First, uint** _Last)
    {
        // The shift by 2 divides by the 4-byte uint size.
        return (long)(*(long*)_Last - *(long*)_First) >> 2;
    }
    
    internal static unsafe void ReleaseFsj(NativeBlob24Part12* self)
    {
    }
    
    internal static unsafe void ReleaseFsk(NativeBlob24Part43* self)
    {
    }
    
    internal static unsafe void ReleaseFsl(NativeBlob24Part32* self)
    {
    }
    
    internal static unsafe void ReleaseFsm(NativeBlob24Part42* self)
    {
    }
    
    internal static unsafe void ReleaseFsn(NativeBlob24Part11* self)
    {
    }
    
    internal static unsafe NativeBlock04* CopyFrmToFrl(FloatContainerB* container, NativeBlock04* iterator)
    {
        (*(long*)iterator) = (long)container;
        return iterator;
    }
    
    internal static unsafe NativeBlock05* CopyFrnToFrj(FloatContainerA* container, NativeBlock05* iterator)
    {
        (*(long*)iterator) = (long)container;
        return iterator;
    }
    
    internal static unsafe mwTPoint3dTInd** IdentityPoint3dPointerPointer(mwTPoint3dTInd** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe Point3** IdentityDrPointerPointer(Point3** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe uint** IdentityUintPointerPointer(uint** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void ReleaseFrjRange(NativeBlock05* _First, NativeBlock05* _Last)
    {
    }
    
    internal static unsafe void SetFrjFromFloat(NativeBlock05* _It, float** _UIt)
    {
        (*(long*)_It) = *(long*)_UIt;
    }
    
    internal static unsafe void ReleaseFrlRange(NativeBlock04* _First, NativeBlock04* _Last)
    {
    }
    
    internal static unsafe void SetFrlFromFloat(NativeBlock04* _It, float** _UIt)
    {
        (*(long*)_It) = *(long*)_UIt;
    }
    
    internal static unsafe XlVertex* CopyXlRange(XlVertexVector* self, XlVertex* _First, XlVertex* _Last, XlVertex* _Dest)
    {
        return aqjr(_First, _Last, _Dest, (XlVertexAllocator*)self);
    }
    
    internal static unsafe void DestroyPoint3d(Point3dTIndAllocator* allocator, mwTPoint3dTInd* _Ptr)
    {
    }
    
    internal static unsafe void DestroyFrg(FrzContainer* allocator, FrgSegment* _Ptr)
    {
    }
    
    internal static unsafe FrgSegment* CopyFrgRangeAlt(FrgVector* self, FrgSegment* _First, FrgSegment* _Last, FrgSegment* _Dest)
    {
        return aqea(_First, _Last, _Dest, (FrzContainer*)self);
    }
    
    internal static unsafe uint* IdentityUintPtrAlt(uint* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe uint* IdentityUintOffset(uint* _Src, long offset)
    {
        return _Src;
    }
    
    internal static unsafe void SetUintIterator(uint** _It, uint* _UIt)
    {
        (*(long*)_It) = (long)_UIt;
    }
    
    internal static unsafe void* DeallocatePoint3d(mwTPoint3dTInd* point, uint flags)
    {
        // Bit 0 of flags decides whether the storage is freed, with the 20-byte size passed along.
        // Either way the same pointer is returned.
        if (((flags & 1u) != 0u)) {
            @delete((void*)point, 20uL);
        }
        return (void*)point;
    }
    
    internal static unsafe void* DeallocateFrg(FrgSegment* segment, uint flags)
    {
        // Bit 0 of flags controls freeing the 12-byte segment. The pointer is returned unchanged
        // in both cases.
        if (((flags & 1u) != 0u)) {
            @delete((void*)segment, 12uL);
        }
        return (void*)segment;
    }
    
    internal static unsafe void SetFsiFromFloat(NativeBlock02* self, float* _It)
    {
        (*(long*)self) = (long)_It;
    }
    
    internal static unsafe void SetFshFromFloat(NativeBlock03* self, float* _It)
    {
        (*(long*)self) = (long)_It;
    }
    
    internal static unsafe ulong* IdentityUlongPtr(ulong* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe FrgSegment* IdentityFrgArgAlt(FrgSegment* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe long CountXlBetween(XlVertex** _First, XlVertex** _Last)
    {
        // XlVertex elements are 36 bytes, so 72 bytes give 2 vertices.
        return ((long)(*(long*)_Last - *(long*)_First)) / 36L;
    }
    
    internal static unsafe void AdvanceXlIterator(XlVertex** _Where, long _Off)
    {
        (*(long*)_Where) = *(long*)_Where + _Off * 36L;
    }
    
    internal static unsafe void AdvanceXlIteratorAlt(XlVertex** _Where, long _Off)
    {
        (*(long*)_Where) = *(long*)_Where + _Off * 36L;
    }
    
    internal static unsafe void AdvanceFrgIterator(FrgSegment** _Where, long _Off)
    {
        (*(long*)_Where) = *(long*)_Where + _Off * 12L;
    }
    
    internal static unsafe mwTPoint3dTInd* IdentityPoint3dArgB(mwTPoint3dTInd* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void ConstructPoint3dAlt(Point3dTIndAllocator* allocator, mwTPoint3dTInd* _Ptr, mwTPoint3dTInd* value)
    {
        apud(_Ptr, value);
    }
    
    internal static unsafe ulong* IdentityUlongArg(ulong* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void AssignUlongValue(ULongAllocator* allocator, ulong* _Ptr, ulong* value)
    {
        (*(long*)_Ptr) = (*(long*)value);
    }
    
    internal static unsafe uint* IdentityUintArgAlt2(uint* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void AssignUintValue(UintAllocator* allocator, uint* _Ptr, uint* value)
    {
        (*(int*)_Ptr) = (*(int*)value);
    }
    
    internal static unsafe FrgSegment* IdentityFrgArgAlt2(FrgSegment* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void ConstructFrgAlt(FrzContainer* allocator, FrgSegment* _Ptr, FrgSegment* value)
    {
        apww(_Ptr, value);
    }
}
