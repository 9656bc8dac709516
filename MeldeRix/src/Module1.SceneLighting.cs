/*
 * Thin static helpers over raw native-layout pointers, grouped in four kinds. Many only return or
 * reinterpret their argument. Iterator helpers keep one element address in the first 8 bytes of a
 * small struct; they set it from a pointer, move it in 8-byte steps and compare it with other
 * iterators. Allocation helpers work out a byte size with an overflow clamp and route it by a
 * 4096-byte threshold. Teardown wrappers call a type-specific routine and free the block only when
 * bit 0 of a flag is set. No state is shared beyond the memory the pointers refer to.
 */
using System;
using misc;
using NativeLayouts;
using VerifierUtil.mwShaderRenderer;
using cncsim.experimental.mwJobSetupExportNodes;

internal partial class Module1
{
    /// <summary>
    /// Returns _Src as given; the offset argument plays no part in the result, so callers get back
    /// the address they passed.
    /// </summary>
    internal static unsafe ToolSetupExportNodes* IdentityToolSetupNodePtr(ToolSetupExportNodes* _Src, long unusedOffset)
    {
        return _Src;
    }

    /// <summary>
    /// Writes the address _UIt into the 8-byte slot that _It points to, treating the slot as a raw
    /// long; _It must refer to writable memory.
    /// </summary>
    internal static unsafe void AssignToolSetupNodePtr(ToolSetupExportNodes** _It, ToolSetupExportNodes* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    /// <summary>
    /// Pass-through that returns the same pointer-to-pointer with no read or write.
    /// </summary>
    internal static unsafe fae** IdentityFaePtrPtr(fae** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The body is empty, so the slot _Ptr refers to keeps whatever value it held before the call.
    /// </summary>
    internal static unsafe void ResetFaePtrPtr(fah* unusedAllocator, fae** _Ptr)
    {
    }

    /// <summary>
    /// Hands self, viewed as a NativeBlob8Part18, to aoml and then returns the same address so the
    /// call can be chained.
    /// </summary>
    internal static unsafe eww* ReleaseEwwAndReturn(eww* self)
    {
        aoml((NativeBlob8Part18*)self);
        return self;
    }

    /// <summary>
    /// Forwards self, reinterpreted as eyz, together with _Pnode to DeallocateListBuffer, and
    /// returns nothing.
    /// </summary>
    internal static unsafe void LinkExuNode(exu* self, NativeBlob104Part01* _Pnode)
    {
        DeallocateListBuffer((eyz*)self, _Pnode);
    }

    /// <summary>
    /// Same shape as ReleaseEwwAndReturn, applied to ewf: aoml runs on the reinterpreted pointer
    /// and the original address comes back.
    /// </summary>
    internal static unsafe ewf* ReleaseEwfAndReturn(ewf* self)
    {
        aoml((NativeBlob8Part18*)self);
        return self;
    }

    internal static unsafe StockSetupExportNodes* IdentityStockSetupNodePtr(StockSetupExportNodes* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ToolSetupExportNodes* IdentityToolSetupNodeRef(ToolSetupExportNodes* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ewx* IdentityEwxPtr(ewx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns one fixed constant whatever self is, null included, because the argument is never
    /// read.
    /// </summary>
    internal static unsafe ulong MaxNodeCountForEwy(ewy* self)
    {
        ulong result = 177372539170284150uL;
        return result;
    }

    /// <summary>
    /// Returns the same constant as MaxNodeCountForEwy and never reads list.
    /// </summary>
    internal static unsafe ulong MaxNodeCountForEyz(eyz* list)
    {
        ulong result = 177372539170284150uL;
        return result;
    }

    /// <summary>
    /// The address is unchanged; only the pointee type differs, so reads through the result see the
    /// exu bytes.
    /// </summary>
    internal static unsafe eyz* CastExuToEyz(exu* self)
    {
        return (eyz*)self;
    }

    /// <summary>
    /// Plain reinterpretation: the NativeBlock105 address is returned typed as eyz.
    /// </summary>
    internal static unsafe eyz* CastEyjToEyz(NativeBlock105* self)
    {
        return (eyz*)self;
    }

    /// <summary>
    /// Returns _Node untouched; neither self nor the allocator argument is read.
    /// </summary>
    internal static unsafe NativeBlob104Part01* PassThroughExsNode(ewy* self, NativeBlob104Part01* _Node, ewx* unusedAllocator)
    {
        return _Node;
    }

    internal static unsafe eww* IdentityEwwPtr(eww* _Arg)
    {
        return _Arg;
    }

    internal static unsafe eww* IdentityEwwHandle(eww* _Arg)
    {
        return _Arg;
    }

    internal static unsafe StockSetupExportNodes* IdentityStockSetupNodeRef(StockSetupExportNodes* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Delegates copying source into _Ptr to bfry; the allocator argument is not passed on.
    /// </summary>
    internal static unsafe void AssignStockSetupNode2(eyc* unusedAllocator, StockSetupExportNodes* _Ptr, StockSetupExportNodes* source)
    {
        bfry(_Ptr, source);
    }

    internal static unsafe ToolSetupExportNodes* IdentityToolSetupNodeHandle(ToolSetupExportNodes* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Delegates copying source into _Ptr to bfrz, the ToolSetupExportNodes counterpart of
    /// AssignStockSetupNode2.
    /// </summary>
    internal static unsafe void AssignToolSetupNode2(eyf* unusedAllocator, ToolSetupExportNodes* _Ptr, ToolSetupExportNodes* source)
    {
        bfrz(_Ptr, source);
    }

    internal static unsafe mwstring* IdentityMwStringPtr(mwstring* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bmu* IdentityBmuPtr(bmu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds an extended stack trace for exp and writes it to the debug window behind the prefix
    /// "Backup Exception: ". The four loggers that follow have the same body.
    /// </summary>
    internal static void LogBackupExceptionOne(Exception exp)
    {
        string extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal static void LogBackupExceptionTwo(Exception exp)
    {
        string extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal static void LogBackupExceptionThree(Exception exp)
    {
        string extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal static void LogBackupExceptionFour(Exception exp)
    {
        string extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    internal static void LogBackupExceptionFive(Exception exp)
    {
        string extendedStackTrace = MeldeRix.Util.ExceptionUtils.GetExtendedStackTrace(exp);
        MeldeRix.Util.DebugWin.WriteLine("Backup Exception: " + extendedStackTrace);
    }

    /// <summary>
    /// Pass-through that returns the initializer address unchanged.
    /// </summary>
    internal static unsafe Scene.Initializer* IdentitySceneInitializerPtr(Scene.Initializer* self)
    {
        return self;
    }

    /// <summary>
    /// Each component initializer is upcast to Component.Initializer and passed to aoov, so the
    /// three component kinds below share one initialization call.
    /// </summary>
    internal static unsafe void InitEdgeSilhouettesComponent(Component_EdgeSilhouettes.Initializer* self)
    {
        aoov((Component.Initializer*)self);
    }

    internal static unsafe void InitSsaoComponent(Component_ScreenSpaceAmbientOcclusion.Initializer* self)
    {
        aoov((Component.Initializer*)self);
    }

    internal static unsafe void InitLightingDirectionalComponent(Component_LightingDirectional.Initializer* self)
    {
        aoov((Component.Initializer*)self);
    }

    /// <summary>
    /// Inverts the flag before passing it on, so atyx receives true when the geometry is static.
    /// Example: geometryIsDynamic false leads to atyx(self, true).
    /// </summary>
    internal static unsafe void SetObjectGeometryDynamic(VerifierUtil.mwShaderRenderer.Object* self, bool geometryIsDynamic)
    {
        atyx(self, !geometryIsDynamic);
    }

    /// <summary>
    /// Upcasts the colored renderer object to the base Object and forwards it to atyv.
    /// </summary>
    internal static unsafe void ResetColoredRendererObject(MeldeRix.MyColoredShaderRendererObject* self)
    {
        atyv((VerifierUtil.mwShaderRenderer.Object*)self);
    }

    /// <summary>
    /// Stores the parent scene address in the first 8 bytes of the initializer and returns the
    /// initializer for chaining; no other field is written.
    /// </summary>
    internal static unsafe View.Initializer* InitViewWithScene(View.Initializer* self, Scene* parent)
    {
        *(long*)self = (long)parent;
        return self;
    }

    /// <summary>
    /// Uses the same inversion as SetObjectGeometryDynamic: atzq receives !viewIsDynamic.
    /// </summary>
    internal static unsafe void SetViewDynamic(View* self, bool viewIsDynamic)
    {
        atzq(self, !viewIsDynamic);
    }

    /// <summary>
    /// Reinterprets fgd as fgi and tears it down through the same aotr call that DestroyFgiNode
    /// uses.
    /// </summary>
    internal static unsafe void DestroyFgdNode(fgd* self)
    {
        aotr((fgi*)self);
    }

    /// <summary>
    /// Runs aotv on self first and frees the 24-byte block only when bit 0 of flags is set. With
    /// flags 0 the memory stays allocated; with flags 1 it is released. The returned value is the
    /// original address even after a free, so callers must not dereference it in that case.
    /// </summary>
    internal static unsafe void* DeleteFfzWithFlag(ffz* self, uint flags)
    {
        aotv(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 24uL);
        }
        return (void*)self;
    }

    /// <summary>
    /// Same two steps for Scene: atzc does the teardown and the free, when requested, releases 8
    /// bytes.
    /// </summary>
    internal static unsafe void* DeleteSceneWithFlag(Scene* self, uint flags)
    {
        atzc(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 8uL);
        }
        return (void*)self;
    }

    /// <summary>
    /// View variant: atzk does the teardown and the conditional free releases 16 bytes.
    /// </summary>
    internal static unsafe void* DeleteViewWithFlag(View* self, uint flags)
    {
        atzk(self);
        if ((flags & 1u) != 0)
        {
            delete(self, 16uL);
        }
        return (void*)self;
    }

    /// <summary>
    /// Compares only the first 8 bytes of each iterator, which hold the current element address.
    /// Two iterators that hold the same address compare equal, whatever container they came from.
    /// </summary>
    internal static unsafe bool NotEqualFggIterators(Block8Slot03* self, Block8Slot03* _Right)
    {
        return (byte)((*(long*)self != *(long*)_Right) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// Reads the address stored in the iterator and returns it as the location of the current
    /// Component_LightingDirectional pointer.
    /// </summary>
    internal static unsafe Component_LightingDirectional** GetLightingDirectionalPtr(Block8Slot36* self)
    {
        return *(Component_LightingDirectional***)self;
    }

    internal static unsafe void DestroyFgiNode(fgi* self)
    {
        aotr(self);
    }

    /// <summary>
    /// Copies the leading 8-byte pointer of the ffz into result, producing an iterator that holds
    /// that address.
    /// </summary>
    internal static unsafe Block8Slot36* CopyFfzToFgh(ffz* self, Block8Slot36* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    /// <summary>
    /// Forwards the element slot to aosq, which receives the container itself.
    /// </summary>
    internal static unsafe void PushLightingDirectionalToFfz(ffz* self, Component_LightingDirectional** _Val)
    {
        aosq(self, _Val);
    }

    /// <summary>
    /// Calls the same aotv routine as DeleteFfzWithFlag but never frees the container's own block.
    /// </summary>
    internal static unsafe void ClearFfzContainer(ffz* self)
    {
        aotv(self);
    }

    /// <summary>
    /// Reads the buffer base address stored at self and adds _Pos × 4 bytes, treating each
    /// VertexData_ColorRGBA as 4 bytes. Example: _Pos 3 with base B gives B + 12. _Pos is not
    /// checked against any length, so callers must keep it inside the buffer.
    /// </summary>
    internal static unsafe VertexData_ColorRGBA* GetVertexColorAt(fgf* self, ulong _Pos)
    {
        return (VertexData_ColorRGBA*)((long)(_Pos * 4) + *(long*)self);
    }

    /// <summary>
    /// The body is empty; neither argument is read or changed.
    /// </summary>
    internal static unsafe void NoOpFfyFgfInit(ObjectVerifier.ffy* self, fgf* unusedVector)
    {
    }

    internal static unsafe void ClearFgjBuffer(fgj* self)
    {
        aouc(self);
    }

    /// <summary>
    /// Reuses the fgc copy assignment with both sides reinterpreted as fgc, so fge gets the same
    /// self-assignment guard; self is returned.
    /// </summary>
    internal static unsafe fge* AssignFgeFromFge(fge* self, fge* _Right)
    {
        AssignFgcCopy((fgc*)self, (fgc*)_Right);
        return self;
    }

    /// <summary>
    /// Forwards the element to aote together with the container.
    /// </summary>
    internal static unsafe void InsertJiIntoFgk(fgk* self, SizeStorage* _Val)
    {
        aote(self, _Val);
    }

    /// <summary>
    /// Forwards the container to aoup.
    /// </summary>
    internal static unsafe void ClearFgkBuffer(fgk* self)
    {
        aoup(self);
    }

    internal static unsafe VertexData_ColorRGBA** CastFglToVertexColorPtrPtr(NativeBlob24Part54* self)
    {
        return (VertexData_ColorRGBA**)(void*)self;
    }

    /// <summary>
    /// Returns the opposite of NotEqualFggIterators, again comparing only the stored 8-byte
    /// addresses.
    /// </summary>
    internal static unsafe bool EqualFggIterators(Block8Slot03* self, Block8Slot03* _Right)
    {
        return (byte)((*(long*)self == *(long*)_Right) ? 1u : 0u) != 0;
    }

    internal static unsafe Component_LightingDirectional** GetLightingDirectionalPtrFromFgg(Block8Slot03* self)
    {
        return *(Component_LightingDirectional***)self;
    }

    /// <summary>
    /// Moves the stored address forward by 8 bytes, one pointer-sized element, and returns the same
    /// iterator so increments can chain. No end check is made.
    /// </summary>
    internal static unsafe Block8Slot36* AdvanceFghIterator(Block8Slot36* self)
    {
        *(long*)self += 8L;
        return self;
    }

    /// <summary>
    /// Keeps only the element address; the container argument is not stored, so the iterator has no
    /// link back to its vector.
    /// </summary>
    internal static unsafe Block8Slot36* InitFghFromPointer(Block8Slot36* self, Component_LightingDirectional** _Parg, _Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe Component_LightingDirectional*** CastFgmToLightingDirectionalPtr3(NativeBlob24Part53* self)
    {
        return (Component_LightingDirectional***)(void*)self;
    }

    internal static unsafe Block24Slot58* CastFgmToFgn(NativeBlob24Part53* self)
    {
        return (Block24Slot58*)self;
    }

    internal static unsafe fgo* CastFgmToFgo(NativeBlob24Part53* self)
    {
        return (fgo*)self;
    }

    /// <summary>
    /// Empty body: the range [_First, _Last) is left as it is.
    /// </summary>
    internal static unsafe void NoOpLightingRangeOp(ffz* self, Component_LightingDirectional** _First, Component_LightingDirectional** _Last)
    {
    }

    internal static unsafe Component*** CastFgpToComponentPtr3(NativeBlob24Part52* self)
    {
        return (Component***)(void*)self;
    }

    internal static unsafe fgq* CastFgpToFgq(NativeBlob24Part52* self)
    {
        return (fgq*)self;
    }

    internal static unsafe fgq* CastFgpToFgqCopy(NativeBlob24Part52* self)
    {
        return (fgq*)self;
    }

    internal static unsafe void NoOpFgpAssign(NativeBlob24Part52* self, fgq* _Al)
    {
    }

    /// <summary>
    /// Returns self; _Al is not read.
    /// </summary>
    internal static unsafe fgs* IdentityFgsRef(fgs* self, fgs* _Al)
    {
        return self;
    }

    internal static unsafe fgs* CastFgtToFgs(fgt* self)
    {
        return (fgs*)self;
    }

    /// <summary>
    /// Reads the node pointer held in the first 8 bytes of self and releases it through
    /// FreeFhgNode, which frees a 72-byte block. The field in self still holds the old address
    /// afterwards.
    /// </summary>
    internal static unsafe void DeleteFgtNode(fgt* self)
    {
        FreeFhgNode((fgs*)self, *(NativeBlob72Part01**)self);
    }

    /// <summary>
    /// When self and _Right are the same object, nothing is called and self comes back unchanged.
    /// Otherwise aovx runs on the target before aoyh copies from _Right with a default copy tag, so
    /// the target is processed before the source is read.
    /// </summary>
    internal static unsafe fgc* AssignFgcCopy(fgc* self, fgc* _Right)
    {
        if (self != _Right)
        {
            aovx(self);
            fgc._Copy_tag _Copy_tag = default(fgc._Copy_tag);
            aoyh(self, _Right, _Copy_tag);
        }
        return self;
    }

    internal static unsafe fgv* IdentityFgvRef(fgv* self, fgv* _Al)
    {
        return self;
    }

    internal static unsafe SizeStorage** CastFgwToJiPtrPtr(Block24Slot36* self)
    {
        return (SizeStorage**)self;
    }

    internal static unsafe SizeStorage** CastFgwToJiPtrPtrCopy(Block24Slot36* self)
    {
        return (SizeStorage**)self;
    }

    internal static unsafe fgv* CastFgwToFgv(Block24Slot36* self)
    {
        return (fgv*)self;
    }

    internal static unsafe fgv* CastFgwToFgvCopy(Block24Slot36* self)
    {
        return (fgv*)self;
    }

    internal static unsafe void NoOpFgwAssign(Block24Slot36* self, fgv* _Al)
    {
    }

    internal static unsafe void NoOpFgkRangeOp(fgk* self, SizeStorage* _First, SizeStorage* _Last)
    {
    }

    internal static unsafe void NoOpPlSeInit(ByteStorage* self, SbyteAllocator* _Al)
    {
    }

    internal static unsafe Block24Slot59* CastFglToFgx(NativeBlob24Part54* self)
    {
        return (Block24Slot59*)self;
    }

    internal static unsafe Block24Slot58* CastFgyToFgn(NativeBlock20* self)
    {
        return (Block24Slot58*)self;
    }

    internal static unsafe fgo* CastFgyToFgo(NativeBlock20* self)
    {
        return (fgo*)self;
    }

    internal static unsafe void NoOpFggCompare(Block8Slot03* self, Block8Slot03* _Right)
    {
    }

    /// <summary>
    /// Same 8-byte step as AdvanceFghIterator, applied to the fgg iterator layout.
    /// </summary>
    internal static unsafe Block8Slot03* AdvanceFggIterator(Block8Slot03* self)
    {
        *(long*)self += 8L;
        return self;
    }

    /// <summary>
    /// Stores _Parg as the iterator's address; _Pvector is not kept.
    /// </summary>
    internal static unsafe Block8Slot03* InitFggFromPointer(Block8Slot03* self, Component_LightingDirectional** _Parg, _Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }

    internal static unsafe void NoOpFgmOp(NativeBlob24Part53* self)
    {
    }

    internal static unsafe void* CastFgiToVoidPtr(fgi* self)
    {
        return self;
    }

    internal static unsafe void NoOpLightingRangeFill(ffz* self, Component_LightingDirectional** _First, Component_LightingDirectional** _Last)
    {
    }

    internal static unsafe fgq* CastFhaToFgq(NativeBlock19* self)
    {
        return (fgq*)self;
    }

    internal static unsafe fgq* CastFhaToFgqCopy(NativeBlock19* self)
    {
        return (fgq*)self;
    }

    internal static unsafe Component*** CastFgpToComponentPtr3Copy(NativeBlob24Part52* self)
    {
        return (Component***)(void*)self;
    }

    internal static unsafe Block24Slot57* CastFgpToFhb(NativeBlob24Part52* self)
    {
        return (Block24Slot57*)self;
    }

    internal static unsafe Block24Slot57* CastFgpToFhbCopy(NativeBlob24Part52* self)
    {
        return (Block24Slot57*)self;
    }

    internal static unsafe void NoOpFgpOp(NativeBlob24Part52* self)
    {
    }

    internal static unsafe void NoOpFgjRangeFill(fgj* self, Component** _First, Component** _Last)
    {
    }

    internal static unsafe NativeBlock107* CastFhcToFhd(fhc* self)
    {
        return (NativeBlock107*)self;
    }

    internal static unsafe fgs* CastFhdToFgs(NativeBlock107* self)
    {
        return (fgs*)self;
    }

    internal static unsafe NativeBlob16Part20* CastFgtToFhe(fgt* self)
    {
        return (NativeBlob16Part20*)self;
    }

    internal static unsafe fhf* CastFgtToFhf(fgt* self)
    {
        return (fhf*)self;
    }

    internal static unsafe fhf* CastFgtToFhfCopy(fgt* self)
    {
        return (fhf*)self;
    }

    /// <summary>
    /// Despite the "Link" name, it hands _Pnode straight to FreeFhgNode, so the node's 72 bytes are
    /// released.
    /// </summary>
    internal static unsafe void LinkFgtNode(fgt* self, NativeBlob72Part01* _Pnode)
    {
        FreeFhgNode((fgs*)self, _Pnode);
    }

    internal static unsafe void NoOpFgtAssign(fgt* self, fgs* _Al)
    {
    }

    /// <summary>
    /// Copies the leading 8-byte pointer of the fgc into result and returns result.
    /// </summary>
    internal static unsafe fhh* CopyFgcToFhh(fgc* self, fhh* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    internal static unsafe fgv* CastFhiToFgv(NativeBlock109* self)
    {
        return (fgv*)self;
    }

    internal static unsafe fgv* CastFhiToFgvCopy(NativeBlock109* self)
    {
        return (fgv*)self;
    }

    internal static unsafe fhj* CastFgwToFhj(Block24Slot36* self)
    {
        return (fhj*)self;
    }

    internal static unsafe fhj* CastFgwToFhjCopy(Block24Slot36* self)
    {
        return (fhj*)self;
    }

    internal static unsafe void NoOpFgwOp(Block24Slot36* self)
    {
    }

    /// <summary>
    /// Forwards the range to aoyq, passing self reinterpreted as the fgv allocator.
    /// </summary>
    internal static unsafe void ConstructRangeFgk(fgk* self, SizeStorage* _First, SizeStorage* _Last)
    {
        aoyq(_First, _Last, (fgv*)self);
    }

    /// <summary>
    /// Largest count whose product with 32, the element size AllocateJiArray uses, still fits in 64
    /// bits: 576460752303423487 × 32 = 2^64 − 32.
    /// </summary>
    internal static unsafe ulong MaxJiCount(fgk* self)
    {
        return 576460752303423487uL;
    }

    internal static unsafe SizeStorage* AllocateJiArray(fgv* self, ulong _Count)
    {
        ulong size = _Count * 32;
        if (_Count > 576460752303423487L)
        {
            size = ulong.MaxValue;
        }
        void* result;
        if (size >= 4096)
        {
            result = afvp(size);
        }
        else if (size != 0L)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (SizeStorage*)result;
    }

    internal static unsafe Block24Slot59* CastFhkToFgx(NativeBlock21* self)
    {
        return (Block24Slot59*)self;
    }

    internal static unsafe Component_LightingDirectional*** CastFgmToLightingDirectionalPtr3Copy(NativeBlob24Part53* self)
    {
        return (Component_LightingDirectional***)(void*)self;
    }

    internal static unsafe Block24Slot58* CastFgmToFgnCopy(NativeBlob24Part53* self)
    {
        return (Block24Slot58*)self;
    }

    internal static unsafe void* CastFgiToVoidPtrCopy(fgi* self)
    {
        return self;
    }

    internal static unsafe Block24Slot57* CastFhaToFhb(NativeBlock19* self)
    {
        return (Block24Slot57*)self;
    }

    internal static unsafe Block24Slot57* CastFhaToFhbCopy(NativeBlock19* self)
    {
        return (Block24Slot57*)self;
    }

    internal static unsafe NativeBlock107* CastFhcToFhdCopy(fhc* self)
    {
        return (NativeBlock107*)self;
    }

    internal static unsafe fhf* CastFhcToFhf(fhc* self)
    {
        return (fhf*)self;
    }

    internal static unsafe fhf* CastFhcToFhfCopy(fhc* self)
    {
        return (fhf*)self;
    }

    internal static unsafe NativeBlob16Part20* CastFhdToFhe(NativeBlock107* self)
    {
        return (NativeBlob16Part20*)self;
    }

    /// <summary>
    /// Compares the stored 8-byte node addresses of two fgb iterators; EqualFgbIterators returns
    /// the opposite result.
    /// </summary>
    internal static unsafe bool NotEqualFgbIterators(fgb* self, fgb* _Right)
    {
        return (byte)((*(long*)self != *(long*)_Right) ? 1u : 0u) != 0;
    }

    internal static unsafe bool EqualFgbIterators(fgb* self, fgb* _Right)
    {
        return (byte)((*(long*)self == *(long*)_Right) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// Keeps only the node address; _Plist is not stored.
    /// </summary>
    internal static unsafe fhh* InitFhhFromNode(fhh* self, NativeBlob72Part01* _Pnode, NativeBlob16Part20* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Reads the pointer stored at self and returns that address plus 16 bytes. FhePlus8Ptr does
    /// the same with 8 bytes, and GetFheNodePtr returns the stored pointer with no offset.
    /// </summary>
    internal static unsafe NativeBlob72Part01** FhePlus16Ptr(NativeBlob16Part20* self)
    {
        return (NativeBlob72Part01**)(*(long*)self + 16L);
    }

    internal static unsafe NativeBlob72Part01** GetFheNodePtr(NativeBlob16Part20* self)
    {
        return *(NativeBlob72Part01***)self;
    }

    internal static unsafe NativeBlob72Part01** FhePlus8Ptr(NativeBlob16Part20* self)
    {
        return (NativeBlob72Part01**)(*(long*)self + 8L);
    }

    internal static unsafe fgs* CastFgtToFgsCopy(fgt* self)
    {
        return (fgs*)self;
    }

    internal static unsafe void NoOpFgtOp(fgt* self)
    {
    }

    internal static unsafe void NoOpFgtOpTwo(fgt* self)
    {
    }

    internal static unsafe fhj* CastFhiToFhj(NativeBlock109* self)
    {
        return (fhj*)self;
    }

    internal static unsafe fhj* CastFhiToFhjCopy(NativeBlock109* self)
    {
        return (fhj*)self;
    }

    /// <summary>
    /// Uses the same 32-byte overflow limit as MaxJiCount.
    /// </summary>
    internal static unsafe ulong MaxFgvCount(fgv* allocator)
    {
        return 576460752303423487uL;
    }

    internal static unsafe Block24Slot58* CastFgyToFgnCopy(NativeBlock20* self)
    {
        return (Block24Slot58*)self;
    }

    internal static unsafe fgs* CastFhdToFgsCopy(NativeBlock107* self)
    {
        return (fgs*)self;
    }

    /// <summary>
    /// Passes self as NativeBlob8Part20 to aoxg and returns the same address.
    /// </summary>
    internal static unsafe fgb* ReleaseFgbNode(fgb* self)
    {
        aoxg((NativeBlob8Part20*)self);
        return self;
    }

    /// <summary>
    /// Stores the node address in the iterator's first 8 bytes; _Plist is ignored, as in
    /// InitFhhFromNode.
    /// </summary>
    internal static unsafe fgb* InitFgbFromNode(fgb* self, NativeBlob72Part01* _Pnode, NativeBlob16Part20* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe NativeBlob72Part01* AllocateFhgNodes(fgs* allocator, ulong _Count)
    {
        ulong size = _Count * 72;
        if (_Count > 256204778801521550L)
        {
            size = ulong.MaxValue;
        }
        void* result;
        if (size >= 4096)
        {
            result = afvp(size);
        }
        else if (size != 0L)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (NativeBlob72Part01*)result;
    }

    /// <summary>
    /// Same node-address store as InitFgbFromNode, for the NativeBlob8Part20 layout.
    /// </summary>
    internal static unsafe NativeBlob8Part20* InitFhlFromNode(NativeBlob8Part20* self, NativeBlob72Part01* _Pnode, NativeBlob16Part20* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe Block24Slot58* IdentityFgnPtr(Block24Slot58* _Val)
    {
        return _Val;
    }

    internal static unsafe Component_LightingDirectional** IdentityLightingDirectionalPtr(Component_LightingDirectional** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Component_LightingDirectional** IdentityLightingDirectionalPointer(Component_LightingDirectional** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the 8-byte pointer value held at source into _Ptr; the allocator argument is not
    /// read.
    /// </summary>
    internal static unsafe void AssignLightingDirectionalValue(fgo* unusedAllocator, Component_LightingDirectional** _Ptr, Component_LightingDirectional** source)
    {
        *(long*)_Ptr = *(long*)source;
    }

    internal static unsafe fgj* IdentityFgjPtr(fgj* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Supplies a default forward_iterator_tag so apae receives the range together with that
    /// iterator category.
    /// </summary>
    internal static unsafe void AssignComponentRangeFgj(fgj* self, Component** _First, Component** _Last)
    {
        forward_iterator_tag _Iter_cat = default(forward_iterator_tag);
        apae(self, _First, _Last, _Iter_cat);
    }

    internal static unsafe fgk* IdentityFgkPtr(fgk* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same as AssignComponentRangeFgj, but for SizeStorage elements through apaj.
    /// </summary>
    internal static unsafe void AssignJiRangeFgk(fgk* self, SizeStorage* _First, SizeStorage* _Last)
    {
        forward_iterator_tag _Iter_cat = default(forward_iterator_tag);
        apaj(self, _First, _Last, _Iter_cat);
    }

    internal static unsafe SizeStorage* IdentityJiArg(SizeStorage* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SizeStorage* IdentityJiPtr(SizeStorage* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies through apam, using self as the fgv allocator, and returns what apam returns.
    /// </summary>
    internal static unsafe SizeStorage* CopyJiRangeFgk(fgk* self, SizeStorage* _First, SizeStorage* _Last, SizeStorage* _Dest)
    {
        return apam(_First, _Last, _Dest, (fgv*)self);
    }

    internal static unsafe SizeStorage* IdentityJiVal(SizeStorage* _Val)
    {
        return _Val;
    }

    internal static unsafe void NoOpSwapFgq(fgq* _Left, fgq* _Right)
    {
    }

    internal static unsafe fgc* IdentityFgcPtr(fgc* _Val)
    {
        return _Val;
    }

    internal static unsafe void NoOpSwapFgv(fgv* _Left, fgv* _Right)
    {
    }

    internal static unsafe void NoOpSwapSe(SbyteAllocator* _Left, SbyteAllocator* _Right)
    {
    }

    internal static unsafe void NoOpLightingRangeDestroy(Component_LightingDirectional** _First, Component_LightingDirectional** _Last, fgo* _Al)
    {
    }

    internal static unsafe void NoOpComponentRangeDestroy(Component** _First, Component** _Last, fgq* _Al)
    {
    }

    /// <summary>
    /// Frees a fixed 72 bytes, matching the per-node size in AllocateFhgNodes; the allocator
    /// argument is not consulted.
    /// </summary>
    internal static unsafe void FreeFhgNode(fgs* _Al, NativeBlob72Part01* _Ptr)
    {
        delete(_Ptr, 72uL);
    }

    internal static unsafe void NoOpSwapFgs(fgs* _Left, fgs* _Right)
    {
    }

    internal static unsafe NativeBlob16Part20* IdentityFheRef(NativeBlob16Part20* _Val)
    {
        return _Val;
    }

    internal static unsafe NativeBlob72Part01** IdentityFhgPtrPtr(NativeBlob72Part01** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the 8-byte node pointer from source into _Ptr.
    /// </summary>
    internal static unsafe void AssignFhgPtrFromFgs(fgs* unusedAllocator, NativeBlob72Part01** _Ptr, NativeBlob72Part01** source)
    {
        *(long*)_Ptr = *(long*)source;
    }

    internal static unsafe fho* IdentityFhoPtr(fho* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Applies the same size rule as AllocateFhgNodes without allocating. Example: a count of 3
    /// gives 216; any count above the limit gives ulong.MaxValue.
    /// </summary>
    internal static ulong ClampedFhgAllocSize(ulong _Count)
    {
        ulong size = _Count * 72;
        ulong result = ((_Count <= 256204778801521550L) ? size : ulong.MaxValue);
        return result;
    }

    /// <summary>
    /// Forwards to apau and discards its result; MoveLightingDirectionalRangeReturn below returns
    /// it instead.
    /// </summary>
    internal static unsafe void MoveLightingDirectionalRange(ffz* self, Component_LightingDirectional** _First, Component_LightingDirectional** _Last, Component_LightingDirectional** _Dest)
    {
        apau(_First, _Last, _Dest, (fgo*)self);
    }

    internal static unsafe Component_LightingDirectional** MoveLightingDirectionalRangeReturn(ffz* self, Component_LightingDirectional** _First, Component_LightingDirectional** _Last, Component_LightingDirectional** _Dest)
    {
        return apau(_First, _Last, _Dest, (fgo*)self);
    }

    /// <summary>
    /// Largest count whose ×8 product fits in 64 bits: 2305843009213693951 × 8 = 2^64 − 8.
    /// </summary>
    internal static unsafe ulong MaxLightingDirectionalCount(ffz* self)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe Component_LightingDirectional** AllocateLightingDirectionalArray(fgo* allocator, ulong _Count)
    {
        ulong size = _Count * 8;
        if (_Count > 2305843009213693951L)
        {
            size = ulong.MaxValue;
        }
        void* result;
        if (size >= 4096)
        {
            result = afvp(size);
        }
        else if (size != 0L)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (Component_LightingDirectional**)result;
    }

    internal static unsafe fgo* IdentityFgoPtr(fgo* self)
    {
        return self;
    }

    internal static unsafe ulong MaxComponentCountFgj(fgj* self)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Same allocation rule as AllocateLightingDirectionalArray, typed for Component pointers.
    /// </summary>
    internal static unsafe Component** AllocateComponentArray(fgq* allocator, ulong _Count)
    {
        ulong size = _Count * 8;
        if (_Count > 2305843009213693951L)
        {
            size = ulong.MaxValue;
        }
        void* result;
        if (size >= 4096)
        {
            result = afvp(size);
        }
        else if (size != 0L)
        {
            result = @new(size);
        }
        else
        {
            result = null;
        }
        return (Component**)result;
    }

    internal static unsafe fgq* IdentityFgqPtr(fgq* self)
    {
        return self;
    }

    internal static unsafe NativeBlob16Part20* CastFgtToFheCopy(fgt* self)
    {
        return (NativeBlob16Part20*)self;
    }

    internal static unsafe fhf* IdentityFhfRef(fgc* self, fhf* result)
    {
        return result;
    }

    /// <summary>
    /// Forwards to apax and discards its result; MoveJiRangeFgkReturn below returns it.
    /// </summary>
    internal static unsafe void MoveJiRangeFgk(fgk* self, SizeStorage* _First, SizeStorage* _Last, SizeStorage* _Dest)
    {
        apax(_First, _Last, _Dest, (fgv*)self);
    }

    internal static unsafe SizeStorage* MoveJiRangeFgkReturn(fgk* self, SizeStorage* _First, SizeStorage* _Last, SizeStorage* _Dest)
    {
        return apax(_First, _Last, _Dest, (fgv*)self);
    }

    internal static unsafe fgv* IdentityFgvPtr(fgv* self)
    {
        return self;
    }

    internal static unsafe ulong MaxFgoCount(fgo* allocator)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe fgo* CastFgmToFgoCopy(NativeBlob24Part53* self)
    {
        return (fgo*)self;
    }

    /// <summary>
    /// The tag argument is not passed on; the call matches MoveLightingDirectionalRange.
    /// </summary>
    internal static unsafe void MoveLightingDirectionalRangeTagged(ffz* self, Component_LightingDirectional** _First, Component_LightingDirectional** _Last, Component_LightingDirectional** _Dest, gh unusedTag)
    {
        apau(_First, _Last, _Dest, (fgo*)self);
    }

    internal static unsafe ulong MaxFgqCount(fgq* allocator)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe NativeBlob16Part20* CastFhdToFheCopy(NativeBlock107* self)
    {
        return (NativeBlob16Part20*)self;
    }

    /// <summary>
    /// The tag argument is not passed on; the call matches MoveJiRangeFgk.
    /// </summary>
    internal static unsafe void MoveJiRangeFgkTagged(fgk* self, SizeStorage* _First, SizeStorage* _Last, SizeStorage* _Dest, gh unusedTag)
    {
        apax(_First, _Last, _Dest, (fgv*)self);
    }

    internal static unsafe fgo* CastFgyToFgoCopy(NativeBlock20* self)
    {
        return (fgo*)self;
    }

    internal static unsafe void NoOpComponentPtrRange(Component*** _First, Component*** _Last)
    {
    }

    internal static unsafe Component** IdentityComponentPtrPtr(Component** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe fgs* IdentityFgsPtr(fgs* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoOpJiPtrRange(SizeStorage** _First, SizeStorage** _Last)
    {
    }

    internal static unsafe SizeStorage* IdentityJiPointer(SizeStorage* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe fgv* IdentityFgvPointer(fgv* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the addresses stored in both slots and shifts their byte difference right by 5, which
    /// divides it by the 32-byte element size. Example: 160 bytes apart gives 5. If the _Last
    /// address lies below _First, the count is negative.
    /// </summary>
    internal static unsafe long CountJiRange(SizeStorage** _First, SizeStorage** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    internal static unsafe void NoOpSwapFgqTagged(fgq* left, fgq* right, hh tag)
    {
    }

    internal static unsafe void NoOpSwapFgvTagged(fgv* left, fgv* right, hh tag)
    {
    }

    internal static unsafe void NoOpSwapSeTagged(SbyteAllocator* left, SbyteAllocator* right, hh tag)
    {
    }

    internal static unsafe void NoOpLightingRangeTagged(Component_LightingDirectional** first, Component_LightingDirectional** last, fgo* allocator, gh tag)
    {
    }

    internal static unsafe void NoOpComponentRangeTagged(Component** first, Component** last, fgq* allocator, gh tag)
    {
    }

    internal static unsafe void NoOpFhgPtrDestroy(fgs* unusedAllocator, NativeBlob72Part01** _Ptr)
    {
    }

    internal static unsafe void NoOpSwapFgsTagged(fgs* left, fgs* right, hh tag)
    {
    }

    internal static unsafe NativeBlob72Part01** IdentityFhgPtrHandle(NativeBlob72Part01** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Shifts the byte difference right by 3 to count 8-byte pointers. Example: 40 bytes apart
    /// gives 5.
    /// </summary>
    internal static unsafe long CountLightingDirectionalPtrRange(Component_LightingDirectional*** _First, Component_LightingDirectional*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    /// <summary>
    /// Same 8-byte count as CountLightingDirectionalPtrRange, for Component pointers.
    /// </summary>
    internal static unsafe long CountComponentPtrRange(Component*** _First, Component*** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 3;
    }

    /// <summary>
    /// Stores the address returned by aoww(self) in the first 8 bytes of self.
    /// </summary>
    internal static unsafe void InitFgtRootNode(fgt* self)
    {
        *(long*)self = aoww(self);
    }

    /// <summary>
    /// Forwards to apcc with self as the fgq allocator and returns what apcc returns.
    /// </summary>
    internal static unsafe Component** MoveComponentRangeFgj(fgj* self, Component** _First, Component** _Last, Component** _Dest)
    {
        return apcc(_First, _Last, _Dest, (fgq*)self);
    }

    /// <summary>
    /// Returns _Src unchanged; the offset argument is ignored, as in IdentityToolSetupNodePtr.
    /// </summary>
    internal static unsafe SizeStorage* IdentityJiArgOffset(SizeStorage* _Src, long unusedOffset)
    {
        return _Src;
    }
}
