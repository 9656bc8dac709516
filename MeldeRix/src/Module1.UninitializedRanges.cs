internal partial class Module1
{
#if MODULE1_DUPLICATE // delete is given a body by the native stand-in
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0, ulong p1);
#endif

    internal unsafe static void atnf(cadcam.mwToolBranchVisitor* p0) => NativeHeap.ReleasePayload(p0);

    internal unsafe static NativeLayouts.SbyteVectorBase* ToYaPointer(NativeLayouts.Block24Slot08* a)
    {
        return (NativeLayouts.SbyteVectorBase*)a;
    }

    internal unsafe static void DeallocateYb(NativeLayouts.Block24Slot08* a)
    {
    }

    internal unsafe static void DestroyXiRange(NativeLayouts.wj* a, cadcam.XiHandle* _First, cadcam.XiHandle* _Last)
    {
    }

    internal unsafe static ulong MaxSizeXi(NativeLayouts.wj* a)
    {
        // Equals ulong.MaxValue / 48, the largest element count whose byte size fits in a ulong at
        // the 48-byte stride.
        return 384307168202282325uL;
    }

    internal unsafe static NativeLayouts.ye* CopyAllocatorYe(NativeLayouts.ye* a, NativeLayouts.ye* _Al)
    {
        return a;
    }

    internal unsafe static NativeLayouts.ye* ToYePointerFromTi(NativeLayouts.Block24Slot05* a)
    {
        return (NativeLayouts.ye*)a;
    }

    internal unsafe static NativeLayouts.ye* AsYePointerFromTi(NativeLayouts.Block24Slot05* a)
    {
        return (NativeLayouts.ye*)a;
    }

    internal unsafe static void DeallocateTi(NativeLayouts.Block24Slot05* a)
    {
    }

    internal unsafe static NativeLayouts.yg* CopyAllocatorYg(NativeLayouts.yg* a, NativeLayouts.yg* _Al)
    {
        return a;
    }

    internal unsafe static cadcam.XlVertex** ToXlPointerArray(NativeLayouts.Block24Slot09* a)
    {
        return (cadcam.XlVertex**)a;
    }

    internal unsafe static cadcam.XlVertex** AsXlPointerArray(NativeLayouts.Block24Slot09* a)
    {
        return (cadcam.XlVertex**)a;
    }

    internal unsafe static NativeLayouts.yi* ToYiPointer(NativeLayouts.Block24Slot09* a)
    {
        return (NativeLayouts.yi*)a;
    }

    internal unsafe static NativeLayouts.yi* AsYiPointer(NativeLayouts.Block24Slot09* a)
    {
        return (NativeLayouts.yi*)a;
    }

    internal unsafe static NativeLayouts.yg* ToYgPointer(NativeLayouts.Block24Slot09* a)
    {
        return (NativeLayouts.yg*)a;
    }

    internal unsafe static NativeLayouts.yg* AsYgPointer(NativeLayouts.Block24Slot09* a)
    {
        return (NativeLayouts.yg*)a;
    }

    internal unsafe static void DeallocateYh(NativeLayouts.Block24Slot09* a)
    {
    }

    internal unsafe static void DestroyXlRange(NativeLayouts.we* a, cadcam.XlVertex* _First, cadcam.XlVertex* _Last)
    {
    }

    internal unsafe static ulong MaxSizeXl(NativeLayouts.we* a)
    {
        // Equals ulong.MaxValue / 36 for the 36-byte stride.
        return 512409557603043100uL;
    }

    internal unsafe static void DestroyDqRange(NativeLayouts.rq* a, cadcam.Vector3* _First, cadcam.Vector3* _Last)
    {
    }

    internal unsafe static ulong MaxSizeDq(NativeLayouts.rq* a)
    {
        // Equals ulong.MaxValue / 24 for the 24-byte stride.
        return 768614336404564650uL;
    }

    internal unsafe static NativeLayouts.ByteVector.ByteVectorBuffer* GetBxtyPointer(NativeLayouts.ByteVector.ByteVectorBuffer* a)
    {
        return a;
    }

    internal unsafe static NativeLayouts.ByteVectorBase.ByteVectorBufferBase* GetBxtyPointerAlt(NativeLayouts.ByteVectorBase.ByteVectorBufferBase* a)
    {
        return a;
    }

    internal unsafe static NativeLayouts.SbyteHandle* ToYcPointer(NativeLayouts.NativeBlock44* a)
    {
        return (NativeLayouts.SbyteHandle*)a;
    }

    internal unsafe static NativeLayouts.SbyteHandle* AsYcPointer(NativeLayouts.NativeBlock44* a)
    {
        return (NativeLayouts.SbyteHandle*)a;
    }

    internal unsafe static NativeLayouts.SbyteVectorBase* ToYaPointerFromYu(NativeLayouts.NativeBlock44* a)
    {
        return (NativeLayouts.SbyteVectorBase*)a;
    }

    internal unsafe static NativeLayouts.SbyteVectorBase* AsYaPointerFromYu(NativeLayouts.NativeBlock44* a)
    {
        return (NativeLayouts.SbyteVectorBase*)a;
    }

    internal unsafe static ulong MaxSizeYa(NativeLayouts.SbyteVectorBase* A_0)
    {
        return 384307168202282325uL;
    }

    internal unsafe static cadcam.XiHandle* AllocateXiBlock(NativeLayouts.SbyteVectorBase* a, ulong _Count)
    {
        // Element stride is 48 bytes, so 10 elements need 480 bytes. The limit 384307168202282325
        // is ulong.MaxValue / 48; a count above it would wrap the product, so size is forced to
        // ulong.MaxValue instead and the allocator is left to fail.
        var size = _Count * 48uL;
        if (_Count > 384307168202282325uL)
        {
            size = ulong.MaxValue;
        }
        void* result;
        // Requests of 4096 bytes or more go to afvp and smaller ones to @new, so the matching free
        // must take the same path for the same size. A zero count returns null without allocating.
        if (size >= 4096uL)
        {
            result = afvp(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            return null;
        }
        return (cadcam.XiHandle*)result;
    }

    internal unsafe static NativeLayouts.ye* ToYePointerFromVd(NativeLayouts.NativeBlock40* a)
    {
        return (NativeLayouts.ye*)a;
    }

    internal unsafe static NativeLayouts.ye* AsYePointerFromVd(NativeLayouts.NativeBlock40* a)
    {
        return (NativeLayouts.ye*)a;
    }

    internal unsafe static ulong MaxSizeYe(NativeLayouts.ye* A_0)
    {
        return 768614336404564650uL;
    }

    internal unsafe static NativeLayouts.yi* ToYiPointerFromYv(NativeLayouts.NativeBlock45* a)
    {
        return (NativeLayouts.yi*)a;
    }

    internal unsafe static NativeLayouts.yi* AsYiPointerFromYv(NativeLayouts.NativeBlock45* a)
    {
        return (NativeLayouts.yi*)a;
    }

    internal unsafe static NativeLayouts.yg* ToYgPointerFromYv(NativeLayouts.NativeBlock45* a)
    {
        return (NativeLayouts.yg*)a;
    }

    internal unsafe static NativeLayouts.yg* AsYgPointerFromYv(NativeLayouts.NativeBlock45* a)
    {
        return (NativeLayouts.yg*)a;
    }

    internal unsafe static ulong MaxSizeYg(NativeLayouts.yg* A_0)
    {
        return 512409557603043100uL;
    }

    internal unsafe static cadcam.XlVertex* AllocateXlBlock(NativeLayouts.yg* a, ulong _Count)
    {
        // 36-byte stride with limit ulong.MaxValue / 36. For example, 100 elements give 3600
        // bytes, which stays on the @new path below the 4096 threshold.
        var size = _Count * 36uL;
        if (_Count > 512409557603043100uL)
        {
            size = ulong.MaxValue;
        }
        void* result;
        if (size >= 4096uL)
        {
            result = afvp(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            return null;
        }
        return (cadcam.XlVertex*)result;
    }

    internal unsafe static cadcam.Vector3* AllocateDqBlock(NativeLayouts.ye* a, ulong _Count)
    {
        // 24-byte stride with limit ulong.MaxValue / 24. For example, 200 elements give 4800
        // bytes, which takes the afvp path.
        var size = _Count * 24uL;
        if (_Count > 768614336404564650uL)
        {
            size = ulong.MaxValue;
        }
        void* result;
        if (size >= 4096uL)
        {
            result = afvp(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            return null;
        }
        return (cadcam.Vector3*)result;
    }

    internal unsafe static void DeallocateXl(cadcam.XlVertex* a)
    {
    }

    internal unsafe static void DeallocateXi(cadcam.XiHandle* a)
    {
    }

    internal unsafe static cncsim.mwCollisionInfo* GetCollisionInfoPointer(cncsim.mwCollisionInfo* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.CollisionAllocator* GetQgPointer(NativeLayouts.CollisionAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static long CountCollisionInfo(cncsim.mwCollisionInfo** _First, cncsim.mwCollisionInfo** _Last)
    {
        // Reads the two stored addresses and divides their distance by 128 (shift by 7), so the
        // element stride is taken as 128 bytes. The result is negative if last precedes first.
        return (*((long*)_Last) - *((long*)_First)) >> 7;
    }

    internal unsafe static MATH.MathVertex* GetJxPointer(MATH.MathVertex* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.VertexAllocator* GetRdPointer(NativeLayouts.VertexAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.PointAllocator* GetRnPointer(NativeLayouts.PointAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static long CountDr(cadcam.Point3** _First, cadcam.Point3** _Last)
    {
        // Divides the distance by 12, so three floats per element are assumed. For example, a
        // 120-byte span counts 10 elements.
        return (*((long*)_Last) - *((long*)_First)) / 12L;
    }

    internal unsafe static cadcam.Point3Handle* GetDyPointer(cadcam.Point3Handle* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyGkRange(NativeLayouts.Block8Slot42* _First, NativeLayouts.Block8Slot42* _Last)
    {
    }

    internal unsafe static NativeLayouts.CharAllocator* GetOmPointer(NativeLayouts.CharAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.SbyteAllocator* GetSePointer(NativeLayouts.SbyteAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void UninitFillJx(MATH.MathVertex* A_0, MATH.MathVertex* A_1, NativeLayouts.VertexAllocator* A_2, NativeLayouts.gh A_3)
    {
    }

    internal unsafe static void UninitFillInt(int* A_0, int* A_1, NativeLayouts.IntAllocator* A_2, NativeLayouts.gh A_3)
    {
    }

    internal unsafe static cadcam.Point3* GetDrPointer(cadcam.Point3* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void CompareOm(NativeLayouts.CharAllocator* _Left, NativeLayouts.CharAllocator* _Right, NativeLayouts.gh __unnamed002)
    {
    }

    internal unsafe static char** GetCharPointerArray(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte** GetSbytePointerArray(sbyte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static void UninitFillUlong(ulong* A_0, ulong* A_1, NativeLayouts.ULongAllocator* A_2, NativeLayouts.gh A_3)
    {
    }

    internal unsafe static void UninitFillThreadData(misc.mwMemoryMultiAllocator.ThreadData** A_0, misc.mwMemoryMultiAllocator.ThreadData** A_1, NativeLayouts.ThreadDataHandle* A_2, NativeLayouts.gh A_3)
    {
    }

    internal unsafe static void UninitFillDr(cadcam.Point3* A_0, cadcam.Point3* A_1, NativeLayouts.PointAllocator* A_2, NativeLayouts.gh A_3)
    {
    }

    internal unsafe static MATH.MathVertex* OffsetJx(MATH.MathVertex* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static NativeLayouts._Unused_parameter* GetUnusedParameter(NativeLayouts._Unused_parameter* a, NativeLayouts.gh* A_0)
    {
        return a;
    }

    internal unsafe static void SetJxIterator(MATH.MathVertex** _It, MATH.MathVertex* _UIt)
    {
        *((nint*)_It) = (nint)_UIt;
    }

    internal unsafe static cadcam.XiHandle* GetXiPointer(cadcam.XiHandle* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cadcam.XiHandle* UninitCopyXi(NativeLayouts.wj* a, cadcam.XiHandle* _First, cadcam.XiHandle* _Last, cadcam.XiHandle* _Dest)
    {
        // The container pointer is passed on as its allocator, which relies on the allocator
        // sitting at the start of the layout.
        return afwq(_First, _Last, _Dest, (NativeLayouts.SbyteVectorBase*)a);
    }

    internal static ulong SafeByteCountUlong(ulong _Count)
    {
        // The count is checked against ulong.MaxValue / 8 so a wrapped product is never returned;
        // oversize counts yield ulong.MaxValue.
        var size = _Count * 8uL;
        return _Count <= 2305843009213693951uL ? size : ulong.MaxValue;
    }

    internal unsafe static cadcam.XlVertex* GetXlPointer(cadcam.XlVertex* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cadcam.XlVertex* UninitCopyXl(NativeLayouts.we* a, cadcam.XlVertex* _First, cadcam.XlVertex* _Last, cadcam.XlVertex* _Dest)
    {
        return afws(_First, _Last, _Dest, (NativeLayouts.yg*)a);
    }

    internal unsafe static cadcam.Point3* GetDrPointerAlt(cadcam.Point3* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cadcam.Vector3* GetDqPointer(cadcam.Vector3* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cadcam.Vector3* UninitCopyDq(NativeLayouts.rq* a, cadcam.Vector3* _First, cadcam.Vector3* _Last, cadcam.Vector3* _Dest)
    {
        return afwu(_First, _Last, _Dest, (NativeLayouts.ye*)a);
    }

    internal unsafe static void DestroyXiRangeWithAllocator(cadcam.XiHandle* _First, cadcam.XiHandle* _Last, NativeLayouts.SbyteVectorBase* _Al)
    {
    }

    internal unsafe static void DestroyXlRangeWithAllocator(cadcam.XlVertex* _First, cadcam.XlVertex* _Last, NativeLayouts.yg* _Al)
    {
    }

    internal unsafe static void DestroyDqRangeWithAllocator(cadcam.Vector3* _First, cadcam.Vector3* _Last, NativeLayouts.ye* _Al)
    {
    }

    internal static ulong SafeByteCountXi(ulong _Count)
    {
        // The limit matches MaxSizeXi and AllocateXiBlock; all three must change together if the
        // 48-byte stride changes.
        var size = _Count * 48uL;
        return _Count <= 384307168202282325uL ? size : ulong.MaxValue;
    }

    internal static ulong SafeByteCountXl(ulong _Count)
    {
        // The limit matches MaxSizeXl, MaxSizeYg and AllocateXlBlock for the 36-byte stride.
        var size = _Count * 36uL;
        return _Count <= 512409557603043100uL ? size : ulong.MaxValue;
    }

    internal unsafe static long CountXi(cadcam.XiHandle** _First, cadcam.XiHandle** _Last)
    {
        // Byte distance divided by the 48-byte stride; this must match AllocateXiBlock.
        return (*((long*)_Last) - *((long*)_First)) / 48L;
    }

    internal unsafe static long CountXl(cadcam.XlVertex** _First, cadcam.XlVertex** _Last)
    {
        // Byte distance divided by the 36-byte stride.
        return (*((long*)_Last) - *((long*)_First)) / 36L;
    }

    internal unsafe static long CountDq(cadcam.Vector3** _First, cadcam.Vector3** _Last)
    {
        // Byte distance divided by the 24-byte stride.
        return (*((long*)_Last) - *((long*)_First)) / 24L;
    }

    internal unsafe static void* DestroyAutoPtrData(misc.autoPtrData* a, uint flags)
    {
        // Runs the cleanup call first, then frees the memory only when bit 0 of the flag is set.
        // With the bit clear the object is torn down but its memory stays with the caller. The 24
        // passed to delete must equal the object's size.
        afaa(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 24uL);
        }
        return (void*)a;
    }

    internal unsafe static void DeallocateZd(NativeLayouts.NativeBlob24Part02* a)
    {
    }

    internal unsafe static double MaxDouble(double* v1, double* v2)
    {
        // When the two values are equal the first one is returned. If either is NaN the comparison
        // is false, so MaxDouble returns the second value and MinDouble returns the first.
        double result = *v1;
        double rhs = *v2;
        return result > rhs ? result : rhs;
    }

    internal unsafe static double MinDouble(double* v1, double* v2)
    {
        double result = *v1;
        double rhs = *v2;
        return result > rhs ? rhs : result;
    }

    internal unsafe static cncsim.mwCollisionInfo* OffsetCollisionInfo(cncsim.mwCollisionInfo* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static cncsim.mwCollisionInfo* GetCollisionInfoPointerAlt(cncsim.mwCollisionInfo* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void SetCollisionInfoIterator(cncsim.mwCollisionInfo** _It, cncsim.mwCollisionInfo* _UIt)
    {
        *((nint*)_It) = (nint)_UIt;
    }

    internal unsafe static cadcam.Point3* GetDrPointerSecond(cadcam.Point3* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cadcam.Point3* OffsetDr(cadcam.Point3* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static void SetDrIterator(cadcam.Point3** _It, cadcam.Point3* _UIt)
    {
        *((nint*)_It) = (nint)_UIt;
    }

    internal unsafe static NativeLayouts.NodePointer* GetNyPointer(NativeLayouts.NodePointer* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void DestroyNyElement(NativeLayouts.NodeAllocator* __unnamed000, NativeLayouts.NodePointer* _Ptr)
    {
        afyx(_Ptr, 0u);
    }

    internal unsafe static NativeLayouts.SbyteVectorBase* GetYaAllocator(NativeLayouts.SbyteVectorBase* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.yg* GetYgAllocator(NativeLayouts.yg* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.ye* GetYeAllocator(NativeLayouts.ye* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void UninitFillXiWithAllocator(cadcam.XiHandle* _First, cadcam.XiHandle* _Last, NativeLayouts.SbyteVectorBase* _Al, NativeLayouts.hh __unnamed003)
    {
    }

    internal unsafe static void UninitFillXlWithAllocator(cadcam.XlVertex* _First, cadcam.XlVertex* _Last, NativeLayouts.yg* _Al, NativeLayouts.hh __unnamed003)
    {
    }

    internal unsafe static void UninitFillDq(cadcam.Vector3* A_0, cadcam.Vector3* A_1, NativeLayouts.ye* A_2, NativeLayouts.gh A_3)
    {
    }

    internal unsafe static cadcam.XiHandle* GetXiPointerAlt(cadcam.XiHandle* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cadcam.XiHandle* OffsetXi(cadcam.XiHandle* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static void SetXiIterator(cadcam.XiHandle** _It, cadcam.XiHandle* _UIt)
    {
        *((nint*)_It) = (nint)_UIt;
    }

    internal unsafe static cadcam.XlVertex* GetXlPointerAlt(cadcam.XlVertex* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cadcam.XlVertex* OffsetXl(cadcam.XlVertex* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static void SetXlIterator(cadcam.XlVertex** _It, cadcam.XlVertex* _UIt)
    {
        *((nint*)_It) = (nint)_UIt;
    }

    internal unsafe static cadcam.Vector3* GetDqPointerAlt(cadcam.Vector3* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static cadcam.Vector3* OffsetDq(cadcam.Vector3* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static void SetDqIterator(cadcam.Vector3** _It, cadcam.Vector3* _UIt)
    {
        *((nint*)_It) = (nint)_UIt;
    }

    internal unsafe static void DeallocateAag(NativeLayouts.NativeBlob24Part18* a)
    {
    }

    internal unsafe static void DeallocateAah(NativeLayouts.NativeBlob24Part17* a)
    {
    }

    internal unsafe static void DeallocateAai(NativeLayouts.NativeBlob24Part15* a)
    {
    }

    internal unsafe static void DeallocateAak(NativeLayouts.NativeBlob24Part16* a)
    {
    }

    internal unsafe static MATH.MathVertex* GetJxPointerAlt(MATH.MathVertex* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void SwapDr(cadcam.Point3* _Left, cadcam.Point3* _Right)
    {
        afpw(_Left, _Right);
    }

    internal unsafe static MATH.MathVertex* GetJxPointerSecond(MATH.MathVertex* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DeallocateXiBlock(NativeLayouts.SbyteVectorBase* __unnamed000, cadcam.XiHandle* _Ptr)
    {
    }

    internal unsafe static void DeallocateXlBlock(NativeLayouts.yg* __unnamed000, cadcam.XlVertex* _Ptr)
    {
    }

    internal unsafe static void* DestroyXiStorage(cadcam.XiHandle* a, uint flags)
    {
        // No cleanup call runs here; only bit 0 decides whether the 48 bytes are freed.
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 48uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyXlStorage(cadcam.XlVertex* a, uint flags)
    {
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 36uL);
        }
        return (void*)a;
    }

    internal unsafe static NativeLayouts.ULongAllocator* AsSzPointer(NativeLayouts.Block24Slot46* a)
    {
        return (NativeLayouts.ULongAllocator*)a;
    }

    internal unsafe static NativeLayouts.ULongAllocator* AsSzPointerAlt(NativeLayouts.NativeBlock119* a)
    {
        return (NativeLayouts.ULongAllocator*)a;
    }

    internal unsafe static cncsim.mwCollisionInfo* GetCollisionInfoPointerThird(cncsim.mwCollisionInfo* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyCollisionInfoRange(NativeLayouts.CollisionAllocator* __unnamed000, cncsim.mwCollisionInfo* _Ptr, cncsim.mwCollisionInfo* a)
    {
        agar(_Ptr, a);
    }

    internal unsafe static cadcam.Point3* GetDrPointerThird(cadcam.Point3* _Arg)
    {
        return _Arg;
    }

    internal unsafe static cadcam.XiHandle* GetXiPointerSecond(cadcam.XiHandle* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyXiElement(NativeLayouts.SbyteVectorBase* __unnamed000, cadcam.XiHandle* _Ptr, cadcam.XiHandle* a)
    {
        afuk(_Ptr, a);
    }

    internal unsafe static cadcam.XlVertex* GetXlPointerSecond(cadcam.XlVertex* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyXlElement(NativeLayouts.yg* __unnamed000, cadcam.XlVertex* _Ptr, cadcam.XlVertex* a)
    {
        afug(_Ptr, a);
    }

    internal unsafe static cadcam.Vector3* GetDqPointerSecond(cadcam.Vector3* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.ULongAllocator* CopyAllocatorSz(NativeLayouts.ULongAllocator* a, NativeLayouts.ULongAllocator* _Al)
    {
        return a;
    }

    internal unsafe static ulong MaxSizeUlong(NativeLayouts.ListNodeStorage* a)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static ulong* AllocateUlongBlock(NativeLayouts.ULongAllocator* a, ulong _Count)
    {
        // 8-byte stride with limit ulong.MaxValue / 8 (2305843009213693951), so 512 elements give
        // exactly 4096 bytes and take the afvp path.
        var size = _Count * 8uL;
        if (_Count > 2305843009213693951uL)
        {
            size = ulong.MaxValue;
        }
        void* result;
        if (size >= 4096uL)
        {
            result = afvp(size);
        }
        else if (size != 0uL)
        {
            result = @new(size);
        }
        else
        {
            return null;
        }
        return (ulong*)result;
    }

    internal unsafe static ulong MaxSizeUlongAlt(NativeLayouts.ULongAllocator* A_0)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static ulong* GetUlongPointer(ulong* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static ulong* UninitCopyUlong(NativeLayouts.ListNodeStorage* a, ulong* _First, ulong* _Last, ulong* _Dest)
    {
        return agbi(_First, _Last, _Dest, (NativeLayouts.ULongAllocator*)a);
    }

    internal unsafe static NativeLayouts.ULongAllocator* GetSzAllocator(NativeLayouts.ULongAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static long CountUlong(ulong** _First, ulong** _Last)
    {
        // Shift by 3 divides the distance by 8, the size of a ulong.
        return (*((long*)_Last) - *((long*)_First)) >> 3;
    }

    internal unsafe static ulong* OffsetUlong(ulong* _Src, long __unnamed001)
    {
        return _Src;
    }

    internal unsafe static void SetUlongIterator(ulong** _It, ulong* _UIt)
    {
        *((nint*)_It) = (nint)_UIt;
    }

    internal static void LogBackupException2(global::System.Exception exp)
    {
        // Logs only to the debug window with the extended stack trace and never rethrows, so the
        // caller carries on after the failure.
        var extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal static void LogBackupExceptionAlt(global::System.Exception exp)
    {
        var extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal unsafe static misc.mwstring* AssignMwString2(misc.mwstring* a, misc.mwstring* str)
    {
        afeu((NativeLayouts.NativeStringKey*)a, (NativeLayouts.NativeStringKey*)str);
        return a;
    }

    internal static float ReturnOne()
    {
        return 1f;
    }

    internal static float ReturnZero()
    {
        return 0f;
    }

    internal static void LogBackupExceptionSecond(global::System.Exception exp)
    {
        var extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal unsafe static void* DestroyAkaStorage(misc.NativeMatrix* a, uint flags)
    {
        // Cleanup runs before the free, so the object is never touched after delete; 16 is the
        // size handed back to delete.
        agdy(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyWkStorage(misc.NativeMatrixD* a, uint flags)
    {
        agdr(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static cadcam.FloatRange* GetEbAtPosition(NativeLayouts.akj* a, ulong _Pos)
    {
        // The first word of the layout is the base address. Each entry is 64 bytes, so position 3
        // is at base + 192. No bounds check is done.
        return (cadcam.FloatRange*)(*((long*)a) + (long)(_Pos * 64uL));
    }

    internal unsafe static void ReleaseAkj(NativeLayouts.akj* a)
    {
        agdh(a);
    }

    internal unsafe static NativeLayouts.NativeStringKey* AssignJs(NativeLayouts.NativeStringKey* a, NativeLayouts.NativeStringKey* _Right)
    {
        return afeu(a, _Right);
    }

    internal unsafe static void* DestroyAjzStorage(misc.NativeBlock* a, uint flags)
    {
        agdu(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void ReleaseMathException(misc.mwMathException* a)
    {
        aezl((misc.mwException*)a);
    }

    internal unsafe static cadcam.FloatRange** GetEbPointerArray(NativeLayouts.NativeBlob24Part67* a)
    {
        return (cadcam.FloatRange**)a;
    }

    internal unsafe static cadcam.FloatRange** AsEbPointerArray(NativeLayouts.NativeBlob24Part67* a)
    {
        return (cadcam.FloatRange**)a;
    }

    internal unsafe static NativeLayouts.akl* ToAklPointer(NativeLayouts.NativeBlob24Part67* a)
    {
        return (NativeLayouts.akl*)a;
    }

    internal unsafe static NativeLayouts.akl* AsAklPointer(NativeLayouts.NativeBlob24Part67* a)
    {
        return (NativeLayouts.akl*)a;
    }

    internal unsafe static NativeLayouts.akm* ToAkmPointer(NativeLayouts.NativeBlob24Part67* a)
    {
        return (NativeLayouts.akm*)a;
    }

    internal unsafe static void DeallocateAkk(NativeLayouts.NativeBlob24Part67* a)
    {
    }

    internal unsafe static void DestroyEbRange(NativeLayouts.akj* a, cadcam.FloatRange* _First, cadcam.FloatRange* _Last)
    {
    }

    internal unsafe static NativeLayouts.akl* ToAklPointerFromAkn(NativeLayouts.NativeBlock34* a)
    {
        return (NativeLayouts.akl*)a;
    }

    internal unsafe static NativeLayouts.akl* AsAklPointerFromAkn(NativeLayouts.NativeBlock34* a)
    {
        return (NativeLayouts.akl*)a;
    }

    internal unsafe static NativeLayouts.akm* ToAkmPointerFromAkn(NativeLayouts.NativeBlock34* a)
    {
        return (NativeLayouts.akm*)a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsManagedTransformationMatrix(object u)
    {
        // The type test never throws: null and unrelated objects both give false. The result is
        // marshalled as a 1-byte bool for native callers.
        return u as MeldeRix.ManagedTransformationMatrix != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsManagedTransformationMatrixd(object u)
    {
        return u as MeldeRix.ManagedTransformationMatrixd != null;
    }

    internal unsafe static void DestroyEbRangeWithAllocator(cadcam.FloatRange* _First, cadcam.FloatRange* _Last, NativeLayouts.akm* _Al)
    {
    }

    internal unsafe static void UninitFillEb(cadcam.FloatRange* A_0, cadcam.FloatRange* A_1, NativeLayouts.akm* A_2, NativeLayouts.gh A_3)
    {
    }

    internal static void LogBackupExceptionThird(global::System.Exception exp)
    {
        var extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal unsafe static float fabsf(float _X)
    {
        return (float)global::System.Math.Abs(_X);
    }

    internal unsafe static float AbsFloatAlt(float _Xx)
    {
        return (float)global::System.Math.Abs(_Xx);
    }

    internal unsafe static NativeLayouts._Container_base0* GetContainerBase(NativeLayouts._Iterator_base0* a)
    {
        return null;
    }

    internal static double GetSmallEpsilon(double A_0)
    {
        return 1e-12;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsNearZeroDouble(double* val, double* prec)
    {
        // The bound is inclusive, so a value exactly equal to prec counts as near zero. A NaN
        // value never does.
        return global::System.Math.Abs(*val) <= *prec;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsNearZeroFloat(float* val, float* prec)
    {
        // The float is widened to double before comparing, so the check follows the float's exact
        // value against the float bound.
        return (double)global::System.Math.Abs(*val) <= *prec;
    }

    internal static double GetDoubleMaxValue(double A_0)
    {
        return 1E+308;
    }

    internal unsafe static void VisitTool(cadcam.mwToolBranchVisitor* a, cadcam.mwTool* A_0)
    {
    }

    internal unsafe static void VisitRevolvedTool(cadcam.mwToolBranchVisitor* a, cadcam.mwRevolvedTool* A_0)
    {
    }

    internal unsafe static void VisitExtrudedTool(cadcam.mwToolBranchVisitor* a, cadcam.mwExtrudedTool* A_0)
    {
    }

    internal unsafe static void VisitWireTool(cadcam.mwToolBranchVisitor* a, cadcam.mwWireTool* A_0)
    {
    }

    internal unsafe static void VisitSawingTool(cadcam.mwToolBranchVisitor* a, cadcam.mwSawingTool* A_0)
    {
    }

    internal unsafe static void VisitGenericTool(cadcam.mwToolBranchVisitor* a, cadcam.mwGenericTool* A_0)
    {
    }

    internal unsafe static void VisitEnd(cadcam.mwToolBranchVisitor* a)
    {
    }

    internal static void LogBackupExceptionFourth(global::System.Exception exp)
    {
        var extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal unsafe static void* GetBinStreamNull(mwBinStream* a)
    {
        return null;
    }

    internal unsafe static ulong GetBinStreamZero(mwBinStream* a)
    {
        return 0uL;
    }

    internal unsafe static void ReleaseBinOutputStream(misc.mwBinOutputStream* a)
    {
    }

    internal unsafe static void* DestroyAmtStorage(misc.amt* a, uint flags)
    {
        agyn(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyVyStorage(misc.vy* a, uint flags)
    {
        agyr(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyAmuStorage(misc.NativePolyLine* a, uint flags)
    {
        agyg(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyAmwStorage(misc.amw* a, uint flags)
    {
        agxr(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void* DestroyAmxStorage(misc.amx* a, uint flags)
    {
        agxa(a);
        if ((flags & 1u) != 0)
        {
            delete((void*)a, 16uL);
        }
        return (void*)a;
    }

    internal unsafe static void ReleaseToolBranchVisitor(MeldeRix.MyToolBranchVisitor* a)
    {
        // Releases through the native visitor base, so the layout of MyToolBranchVisitor must
        // begin with mwToolBranchVisitor.
        atnf((cadcam.mwToolBranchVisitor*)a);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ReturnTrue()
    {
        return true;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ReturnTrueAlt()
    {
        return true;
    }

    internal unsafe static void ReleaseMiscException(mwmiscException* a)
    {
        aezl((misc.mwException*)a);
    }

    internal unsafe static void ReleaseTPSectionFit(cadcam.mwTPSectionFit* a)
    {
    }

    internal unsafe static void ReleaseAoz(geoDef.aoz* a)
    {
        agzd((misc.ayo*)a);
    }

    internal unsafe static void ReleaseIterator(misc.apg.iterator* a)
    {
        agiz((misc.apg.const_iterator*)a);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsNotEqualAmz(NativeLayouts.amz* a, NativeLayouts.amz* _Right)
    {
        // Compares only the stored addresses, never the pointed-to data.
        return *((nint*)a) != *((nint*)_Right);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsEqualAmz(NativeLayouts.amz* a, NativeLayouts.amz* _Right)
    {
        return *((nint*)a) == *((nint*)_Right);
    }

    internal unsafe static misc.aoo* GetAooFromAmz(NativeLayouts.amz* a)
    {
        // The payload starts 16 bytes past the node address stored in the first word.
        return (misc.aoo*)(*((long*)a) + 16L);
    }

    internal unsafe static misc.aoo* GetAooFromAna(NativeLayouts.ana* a)
    {
        return (misc.aoo*)(*((long*)a) + 16L);
    }

    internal unsafe static NativeLayouts.ana* CopyAraToAna(NativeLayouts.ara* a, NativeLayouts.ana* result)
    {
        *((nint*)result) = *((nint*)a);
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static byte[] GetByteArrayFromHandle(msclr.akh* a)
    {
        // The first 8 bytes of the native object hold the GCHandle as a 64-bit integer; this cast
        // assumes a 64-bit process.
        var gchandle = new global::System.IntPtr(*((long*)a));
        var gchandle2 = (global::System.Runtime.InteropServices.GCHandle)gchandle;
        return (byte[])gchandle2.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static msclr.akh* SetByteArrayHandle(msclr.akh* a, byte[] t)
    {
        // Reuses the handle already in the slot and only changes its target, so the slot must have
        // been set up by AllocateByteArrayHandle first.
        var gchandle = new global::System.IntPtr(*((long*)a));
        var gchandle2 = (global::System.Runtime.InteropServices.GCHandle)gchandle;
        gchandle2.Target = t;
        return a;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeByteArrayHandle(msclr.akh* a)
    {
        var gchandle = new global::System.IntPtr(*((long*)a));
        var gchandle2 = (global::System.Runtime.InteropServices.GCHandle)gchandle;
        gchandle2.Free();
        *((long*)a) = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal unsafe static msclr.akh* AllocateByteArrayHandle(msclr.akh* a)
    {
        // Allocates a normal (not pinned) handle with a null target, so the slot holds a valid
        // handle before any array is attached; SetByteArrayHandle only retargets it. The handle
        // keeps its target reachable but lets the GC move it, so native code must never hold a raw
        // address into the array.
        var value = global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        var intPtr = (global::System.IntPtr)value;
        *((long*)a) = (long)intPtr.ToPointer();
        return a;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static global::System.IO.Stream GetStreamFromHandle(msclr.aki* a)
    {
        // The stored value must come from SetStreamHandle. A handle whose target is not a Stream
        // throws InvalidCastException on the cast below.
        var gchandle = new global::System.IntPtr(*((long*)a));
        var gchandle2 = (global::System.Runtime.InteropServices.GCHandle)gchandle;
        return (global::System.IO.Stream)gchandle2.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeStreamHandle(msclr.aki* a)
    {
        var gchandle = new global::System.IntPtr(*((long*)a));
        var gchandle2 = (global::System.Runtime.InteropServices.GCHandle)gchandle;
        gchandle2.Free();
        *((long*)a) = 0L;
    }

    internal unsafe static msclr.aki* SetStreamHandle(msclr.aki* a, global::System.IO.Stream t)
    {
        // Unlike the byte array path, this allocates a fresh handle every time and overwrites the
        // slot. Any handle already stored there is not freed here, so FreeStreamHandle must run
        // before the slot is set again.
        var value = global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        var intPtr = (global::System.IntPtr)value;
        *((long*)a) = (long)intPtr.ToPointer();
        return a;
    }

    internal unsafe static void ReleaseAsf(NativeLayouts.asf* a)
    {
        agnv(a);
    }

    internal unsafe static void ReleaseAsg(NativeLayouts.asg* a)
    {
        agoe(a);
    }

    internal unsafe static void ReleaseAsh(NativeLayouts.ash* a)
    {
        agof(a);
    }

    internal unsafe static void ReleaseAsi(NativeLayouts.asi* a)
    {
        agog(a);
    }

    internal unsafe static void ReleaseAsj(NativeLayouts.asj* a)
    {
        agoh(a);
    }

    internal unsafe static NativeLayouts.ask* GetAskPointer(NativeLayouts.ask* a)
    {
        return a;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsEqualHt(NativeLayouts.Block8Slot09* a, NativeLayouts.Block8Slot09* _Right)
    {
        // Despite its name this returns true when the two stored addresses differ, so it acts as
        // an inequality test for loop conditions.
        return *(nint*)a != *(nint*)_Right;
    }

    internal unsafe static NativeLayouts.Block8Slot09* AdvanceHt(NativeLayouts.Block8Slot09* a)
    {
        *(long*)a = *(long*)a + 24L;
        return a;
    }

    internal unsafe static cadcam.Vector3* GetDqFromHt(NativeLayouts.Block8Slot09* a)
    {
        return (cadcam.Vector3*)*((long*)a);
    }

    internal unsafe static double GetZeroArp(cadcam.arp* a)
    {
        return 0.0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ReturnTrueArp(cadcam.arp* a, double A_0)
    {
        return true;
    }

    internal unsafe static double GetZeroOj(cadcam.oj* a)
    {
        return 0.0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ReturnTrueOj(cadcam.oj* a, double A_0)
    {
        return true;
    }
}
