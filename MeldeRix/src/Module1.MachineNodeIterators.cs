using System;
using System.Collections.Generic;
using MeldeRix;
using cncsim;
using cadcam;
using MeldeRix.Util;

internal partial class Module1
{
    /// <summary>
    /// SuppressUnmanagedCodeSecurity skips the security stack walk on each native call. Cdecl must
    /// match how mwPropertyUtil.dll exports the function.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("mwPropertyUtil.dll",SetLastError=true,CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    extern internal static unsafe cncsim.mwNodeType atoo(cncsim.mwMachineItemNode *p0);

   /// <summary>
   /// The native side returns a one-byte bool, so U1 marshalling is required. The default four-byte
   /// BOOL would read three extra bytes.
   /// </summary>
   [System.Security.SuppressUnmanagedCodeSecurity]
   [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Runtime.InteropServices.DllImport("mwPropertyUtil.dll",SetLastError=true,CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    extern internal static unsafe bool atot(cncsim.mwMachineItemNode *p0);

    /// <summary>
    /// Writes the extended stack trace, not just the message, to the debug window.
    /// </summary>
#if MODULE1_DUPLICATE // a fuller copy of LogBackupException34 stands in another Module1 piece
    static internal void LogBackupException34(Exception exp)
    {
        string errorMsg = ExceptionUtils.GetExtendedStackTrace(exp);
        DebugWin.WriteLine("Backup Exception: " + errorMsg);
    }
#endif

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    static internal unsafe bool AreTranslationAxisIterNotEqual(NativeLayouts.TranslationAxisIterator *self, NativeLayouts.TranslationAxisIterator *_Right)
    {
        // Iterators compare by their first 8 bytes only, which hold the node pointer.
        return *(long*)self != *(long*)_Right;
    }

    static internal unsafe NativeLayouts.TranslationAxisIterator* AdvanceTranslationAxisIter(NativeLayouts.TranslationAxisIterator *self)
    {
        *(long*)self = *(long*)self + 32;
        return self;
    }

    static internal unsafe cncsim.mwTranslationAxisNode* DerefTranslationAxisIter(NativeLayouts.TranslationAxisIterator *self)
    {
        return *(cncsim.mwTranslationAxisNode**)self;
    }

    static internal unsafe NativeLayouts.Block8Slot55* CopyTranslationAxisIterator(NativeLayouts.TranslationAxisVector *self, NativeLayouts.Block8Slot55 *result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    static internal unsafe void ClearTranslationAxisVector(NativeLayouts.TranslationAxisVector *self)
    {
        akwx(self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    static internal unsafe bool AreGeometryIterNotEqual(NativeLayouts.GeometryIterator *self, NativeLayouts.GeometryIterator *_Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    static internal unsafe NativeLayouts.GeometryIterator* AdvanceGeometryIter(NativeLayouts.GeometryIterator *self)
    {
        *(long*)self = *(long*)self + 32;
        return self;
    }

    static internal unsafe cncsim.mwGeometryNode* DerefGeometryIter(NativeLayouts.GeometryIterator *self)
    {
        return *(cncsim.mwGeometryNode**)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    static internal unsafe bool AreToolIterNotEqual(NativeLayouts.ToolIterator *self, NativeLayouts.ToolIterator *_Right)
    {
        return *(long*)self != *(long*)_Right;
    }

    static internal unsafe NativeLayouts.ToolIterator* AdvanceToolIter(NativeLayouts.ToolIterator *self)
    {
        *(long*)self = *(long*)self + 32;
        return self;
    }

    static internal unsafe cncsim.mwToolNode* DerefToolIter(NativeLayouts.ToolIterator *self)
    {
        return *(cncsim.mwToolNode**)self;
    }

    static internal unsafe NativeLayouts.Block8Slot54* CopyToolIterator(NativeLayouts.ToolVector *self, NativeLayouts.Block8Slot54 *result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    static internal unsafe void ClearToolVector(NativeLayouts.ToolVector *self)
    {
        akxi(self);
    }

    static internal unsafe void ClearTouchingInfoVector(NativeLayouts.TouchingInfoVector *self)
    {
        akxj(self);
    }

    static internal unsafe void ClearStList(NativeLayouts.StVector *self)
    {
        akxk(self);
    }

    static internal unsafe void ClearSqList(NativeLayouts.SqVector *self)
    {
        akxl(self);
    }

    static internal unsafe void ClearSvList(NativeLayouts.SvVector *self)
    {
        akxm(self);
    }

    static internal unsafe NativeLayouts.Block8Slot48* CopyGeometryIterator(NativeLayouts.GeometryVector *self, NativeLayouts.Block8Slot48 *result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    static internal unsafe void ClearGeometryVector(NativeLayouts.GeometryVector *self)
    {
        akxn(self);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    static internal unsafe bool AreTranslationAxisIterEqual(NativeLayouts.TranslationAxisIterator *self, NativeLayouts.TranslationAxisIterator *_Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    /// <summary>
    /// _Pvector is ignored; the iterator holds nothing but the node pointer.
    /// </summary>
    static internal unsafe NativeLayouts.Block8Slot55* InitTranslationAxisIterator(NativeLayouts.Block8Slot55 *self, cncsim.mwTranslationAxisNode *_Parg, NativeLayouts._Container_base0 *_Pvector)
    {
        *(cncsim.mwTranslationAxisNode**)self = _Parg;
        return self;
    }

    static internal unsafe cncsim.mwTranslationAxisNode** AsTranslationAxisNodePtr(
    NativeLayouts.Block24Slot24 *self)
    {
        return (cncsim.mwTranslationAxisNode**)self;
    }

    static internal unsafe cncsim.mwTranslationAxisNode** AsTranslationAxisNodePtrView(
    NativeLayouts.Block24Slot24 *self)
    {
        return (cncsim.mwTranslationAxisNode**)self;
    }

    static internal unsafe NativeLayouts.TranslationAxisNodeIter* AsTranslationAxisNodeIter(NativeLayouts.Block24Slot24 *self)
    {
        return (NativeLayouts.TranslationAxisNodeIter*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    static internal unsafe bool AreGeometryIterEqual(NativeLayouts.GeometryIterator *self, NativeLayouts.GeometryIterator *_Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    static internal unsafe NativeLayouts.Block8Slot48* InitGeometryIterator(NativeLayouts.Block8Slot48 *self, cncsim.mwGeometryNode *_Parg, NativeLayouts._Container_base0 *_Pvector)
    {
        *(cncsim.mwGeometryNode**)self = _Parg;
        return self;
    }

    static internal unsafe cncsim.mwGeometryNode** AsGeometryNodePtr(
    NativeLayouts.Block24Slot14 *self)
    {
        return (cncsim.mwGeometryNode**)self;
    }

    static internal unsafe NativeLayouts.GeometryNodeIter* AsGeometryNodeIter(
    NativeLayouts.Block24Slot14 *self)
    {
        return (NativeLayouts.GeometryNodeIter*)self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    static internal unsafe bool AreToolIterEqual(NativeLayouts.ToolIterator *self, NativeLayouts.ToolIterator *_Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    static internal unsafe NativeLayouts.Block8Slot54* InitToolIterator(NativeLayouts.Block8Slot54 *self, cncsim.mwToolNode *_Parg, NativeLayouts._Container_base0 *_Pvector)
    {
        *(cncsim.mwToolNode**)self = _Parg;
        return self;
    }

    static internal unsafe cncsim.mwToolNode** AsToolNodePtr(
    NativeLayouts.Block24Slot22 *self)
    {
        return (cncsim.mwToolNode**)self;
    }

    static internal unsafe cncsim.mwToolNode** AsToolNodePtrView(
    NativeLayouts.Block24Slot22 *self)
    {
        return (cncsim.mwToolNode**)self;
    }

    static internal unsafe NativeLayouts.ToolNodeIter* AsToolNodeIter(
    NativeLayouts.Block24Slot22 *self)
    {
        return (NativeLayouts.ToolNodeIter*)self;
    }

    static internal unsafe NativeLayouts.TranslationAxisNodeIter* AsTranslationAxisNodeIterFromPair(
    NativeLayouts.NativeBlock63 *self)
    {
        return (NativeLayouts.TranslationAxisNodeIter*)self;
    }

    static internal unsafe void NoOpTranslationAxisIterSwap(NativeLayouts.TranslationAxisIterator *self, NativeLayouts.TranslationAxisIterator *_Right)
    {
    }

    /// <summary>
    /// Same as InitTranslationAxisIterator: only _Parg is stored and the container pointer is
    /// unused.
    /// </summary>
    static internal unsafe NativeLayouts.TranslationAxisIterator* InitTranslationAxisIteratorAlt(NativeLayouts.TranslationAxisIterator *self, cncsim.mwTranslationAxisNode *_Parg, NativeLayouts._Container_base0 *_Pvector)
    {
        *(cncsim.mwTranslationAxisNode**)self = _Parg;
        return self;
    }

    static internal unsafe NativeLayouts.TranslationAxisNodeIter* AsTranslationAxisNodeIterView(
    NativeLayouts.Block24Slot24 *self)
    {
        return (NativeLayouts.TranslationAxisNodeIter*)self;
    }

    static internal unsafe NativeLayouts.TranslationAxisAllocator* AsTranslationAxisAllocator(
    NativeLayouts.Block24Slot24 *self)
    {
        return (NativeLayouts.TranslationAxisAllocator*)self;
    }

    static internal unsafe void ResetTranslationAxisStorage(
    NativeLayouts.Block24Slot24 *self)
    {
    }

    static internal unsafe NativeLayouts.GeometryNodeIter* AsGeometryNodeIterFromAlloc(
    NativeLayouts.NativeBlock53 *self)
    {
        return (NativeLayouts.GeometryNodeIter*)self;
    }

    static internal unsafe void NoOpGeometryIterSwap(NativeLayouts.GeometryIterator *self, NativeLayouts.GeometryIterator *_Right)
    {
    }

    static internal unsafe NativeLayouts.GeometryIterator* InitGeometryIteratorAlt(NativeLayouts.GeometryIterator *self, cncsim.mwGeometryNode *_Parg, NativeLayouts._Container_base0 *_Pvector)
    {
        *(cncsim.mwGeometryNode**)self = _Parg;
        return self;
    }

    static internal unsafe NativeLayouts.GeometryAllocator* AsGeometryAllocator(
    NativeLayouts.Block24Slot14 *self)
    {
        return (NativeLayouts.GeometryAllocator*)self;
    }

    static internal unsafe void ResetGeometryNodeStorage(
    NativeLayouts.Block24Slot14 *self)
    {
    }

    static internal unsafe NativeLayouts.ToolNodeIter* AsToolNodeIterFromAlloc(
    NativeLayouts.NativeBlock61 *self)
    {
        return (NativeLayouts.ToolNodeIter*)self;
    }

    static internal unsafe void NoOpToolIterSwap(NativeLayouts.ToolIterator *self, NativeLayouts.ToolIterator *_Right)
    {
    }

    static internal unsafe NativeLayouts.ToolIterator* InitToolIteratorAlt(NativeLayouts.ToolIterator *self, cncsim.mwToolNode *_Parg, NativeLayouts._Container_base0 *_Pvector)
    {
        *(cncsim.mwToolNode**)self = _Parg;
        return self;
    }

    static internal unsafe NativeLayouts.ToolNodeIter* AsToolNodeIterView(
    NativeLayouts.Block24Slot22 *self)
    {
        return (NativeLayouts.ToolNodeIter*)self;
    }

    static internal unsafe NativeLayouts.ToolAllocator* AsToolAllocator(
    NativeLayouts.Block24Slot22 *self)
    {
        return (NativeLayouts.ToolAllocator*)self;
    }

    static internal unsafe void ResetToolNodeStorage(
    NativeLayouts.Block24Slot22 *self)
    {
    }

    static internal unsafe NativeLayouts.SqNode** AsSqNodePtr(
    NativeLayouts.Block24Slot43 *self)
    {
        return (NativeLayouts.SqNode**)self;
    }

    static internal unsafe NativeLayouts.SqIter* AsSqIter(
    NativeLayouts.Block24Slot43 *self)
    {
        return (NativeLayouts.SqIter*)self;
    }

    static internal unsafe void ResetSqStorage(
    NativeLayouts.Block24Slot43 *self)
    {
    }

    static internal unsafe cncsim.mwTouchingInfo** AsTouchingInfoPtr(
    NativeLayouts.Block24Slot23 *self)
    {
        return (cncsim.mwTouchingInfo**)self;
    }

    static internal unsafe NativeLayouts.TouchingInfoIter* AsTouchingInfoIter(
    NativeLayouts.Block24Slot23 *self)
    {
        return (NativeLayouts.TouchingInfoIter*)self;
    }

    static internal unsafe void ResetTouchingInfoStorage(
    NativeLayouts.Block24Slot23 *self)
    {
    }

    static internal unsafe NativeLayouts.StNode** AsStNodePtr(
    NativeLayouts.Block24Slot40 *self)
    {
        return (NativeLayouts.StNode**)self;
    }

    static internal unsafe NativeLayouts.StIter* AsStIter(
    NativeLayouts.Block24Slot40 *self)
    {
        return (NativeLayouts.StIter*)self;
    }

    static internal unsafe void ResetStStorage(
    NativeLayouts.Block24Slot40 *self)
    {
    }

    static internal unsafe NativeLayouts.SvNode** AsSvNodePtr(
    NativeLayouts.Block24Slot38 *self)
    {
        return (NativeLayouts.SvNode**)self;
    }

    static internal unsafe NativeLayouts.SvIter* AsSvIter(
    NativeLayouts.Block24Slot38 *self)
    {
        return (NativeLayouts.SvIter*)self;
    }

    static internal unsafe void ResetSvStorage(
    NativeLayouts.Block24Slot38 *self)
    {
    }

    static internal unsafe void DestroyTouchingInfoRange(NativeLayouts.TouchingInfoVector *self, cncsim.mwTouchingInfo *_First, cncsim.mwTouchingInfo *_Last)
    {
        albk(_First, _Last, (NativeLayouts.TouchingInfoIter*)self);
    }

    static internal unsafe void DestroyStRange(NativeLayouts.StVector *self, NativeLayouts.StNode *_First, NativeLayouts.StNode *_Last)
    {
        albl(_First, _Last, (NativeLayouts.StIter*)self);
    }

    static internal unsafe void DestroySqRange(NativeLayouts.SqVector *self, NativeLayouts.SqNode *_First, NativeLayouts.SqNode *_Last)
    {
        albm(_First, _Last, (NativeLayouts.SqIter*)self);
    }

    static internal unsafe NativeLayouts.TranslationAxisNodeIter* AsTranslationAxisNodeIterFromAllocBase(
    NativeLayouts.NativeBlock63 *self)
    {
        return (NativeLayouts.TranslationAxisNodeIter*)self;
    }

    static internal unsafe NativeLayouts.TranslationAxisAllocator* AsTranslationAxisAllocatorFromBase(
    NativeLayouts.NativeBlock63 *self)
    {
        return (NativeLayouts.TranslationAxisAllocator*)self;
    }

    static internal unsafe NativeLayouts.GeometryAllocator* AsGeometryAllocatorFromBase(
    NativeLayouts.NativeBlock53 *self)
    {
        return (NativeLayouts.GeometryAllocator*)self;
    }

    static internal unsafe cncsim.mwGeometryNode** AsGeometryNodePtrView(
    NativeLayouts.Block24Slot14 *self)
    {
        return (cncsim.mwGeometryNode**)self;
    }

    static internal unsafe NativeLayouts.ToolNodeIter* AsToolNodeIterFromPair(
    NativeLayouts.NativeBlock61 *self)
    {
        return (NativeLayouts.ToolNodeIter*)self;
    }

    static internal unsafe NativeLayouts.ToolAllocator* AsToolAllocatorFromPair(
    NativeLayouts.NativeBlock61 *self)
    {
        return (NativeLayouts.ToolAllocator*)self;
    }

    static internal unsafe NativeLayouts.SqIter* AsSqIterFromAlloc(
    NativeLayouts.NativeBlock116 *self)
    {
        return (NativeLayouts.SqIter*)self;
    }

    static internal unsafe NativeLayouts.SqNode** AsSqNodePtrView(
    NativeLayouts.Block24Slot43 *self)
    {
        return (NativeLayouts.SqNode**)self;
    }

    static internal unsafe NativeLayouts.SqAllocatorBase* AsSqAllocatorBase(
    NativeLayouts.Block24Slot43 *self)
    {
        return (NativeLayouts.SqAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.TouchingInfoIter* AsTouchingInfoIterFromAlloc(
    NativeLayouts.NativeBlock62 *self)
    {
        return (NativeLayouts.TouchingInfoIter*)self;
    }

    static internal unsafe cncsim.mwTouchingInfo** AsTouchingInfoPtrView(
    NativeLayouts.Block24Slot23 *self)
    {
        return (cncsim.mwTouchingInfo**)self;
    }

    static internal unsafe NativeLayouts.TouchingInfoAllocatorBase* AsTouchingInfoAllocatorBase(
    NativeLayouts.Block24Slot23 *self)
    {
        return (NativeLayouts.TouchingInfoAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.StIter* AsStIterFromAlloc(
    NativeLayouts.NativeBlock113 *self)
    {
        return (NativeLayouts.StIter*)self;
    }

    static internal unsafe NativeLayouts.StNode** AsStNodePtrView(
    NativeLayouts.Block24Slot40 *self)
    {
        return (NativeLayouts.StNode**)self;
    }

    static internal unsafe NativeLayouts.StAllocatorBase* AsStAllocatorBase(
    NativeLayouts.Block24Slot40 *self)
    {
        return (NativeLayouts.StAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.SvIter* AsSvIterFromAlloc(
    NativeLayouts.NativeBlock111 *self)
    {
        return (NativeLayouts.SvIter*)self;
    }

    static internal unsafe NativeLayouts.SvNode** AsSvNodePtrView(
    NativeLayouts.Block24Slot38 *self)
    {
        return (NativeLayouts.SvNode**)self;
    }

    static internal unsafe NativeLayouts.SvAllocatorBase* AsSvAllocatorBase(
    NativeLayouts.Block24Slot38 *self)
    {
        return (NativeLayouts.SvAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.GeometryNodeIter* AsGeometryNodeIterFromPair(
    NativeLayouts.Block24Slot14 *self)
    {
        return (NativeLayouts.GeometryNodeIter*)self;
    }

    static internal unsafe NativeLayouts.SqAllocatorBase* AsSqAllocator(
    NativeLayouts.NativeBlock116 *self)
    {
        return (NativeLayouts.SqAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.SqAllocatorBase* AsSqAllocatorView(
    NativeLayouts.Block24Slot43 *self)
    {
        return (NativeLayouts.SqAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.TouchingInfoAllocatorBase* AsTouchingInfoAllocator(
    NativeLayouts.NativeBlock62 *self)
    {
        return (NativeLayouts.TouchingInfoAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.TouchingInfoAllocatorBase* AsTouchingInfoAllocatorView(
    NativeLayouts.Block24Slot23 *self)
    {
        return (NativeLayouts.TouchingInfoAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.StAllocatorBase* AsStAllocator(
    NativeLayouts.NativeBlock113 *self)
    {
        return (NativeLayouts.StAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.StAllocatorBase* AsStAllocatorView(
    NativeLayouts.Block24Slot40 *self)
    {
        return (NativeLayouts.StAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.SvAllocatorBase* AsSvAllocator(
    NativeLayouts.NativeBlock111 *self)
    {
        return (NativeLayouts.SvAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.SvAllocatorBase* AsSvAllocatorView(
    NativeLayouts.Block24Slot38 *self)
    {
        return (NativeLayouts.SvAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.GeometryNodeIter* AsGeometryNodeIterFromBase(
    NativeLayouts.NativeBlock53 *self)
    {
        return (NativeLayouts.GeometryNodeIter*)self;
    }

    static internal unsafe NativeLayouts.SqAllocatorBase* AsSqAllocatorFromBase(
    NativeLayouts.NativeBlock116 *self)
    {
        return (NativeLayouts.SqAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.TouchingInfoAllocatorBase* AsTouchingInfoAllocatorFromBase(
    NativeLayouts.NativeBlock62 *self)
    {
        return (NativeLayouts.TouchingInfoAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.StAllocatorBase* AsStAllocatorFromBase(
    NativeLayouts.NativeBlock113 *self)
    {
        return (NativeLayouts.StAllocatorBase*)self;
    }

    static internal unsafe NativeLayouts.SvAllocatorBase* AsSvAllocatorFromBase(
    NativeLayouts.NativeBlock111 *self)
    {
        return (NativeLayouts.SvAllocatorBase*)self;
    }

    static internal unsafe float ComputeFloatPointLength(cadcam.Point3 *self)
    {
        // The same point is passed as both operands to ahkj.
        return ahkj(self, self);
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    static internal unsafe bool AcceptToolNode(cncsim.bg.__l2.ToolNodeAcceptor* self, cncsim.mwToolNode *node)
    {
        return (1!=0);
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    static internal unsafe bool AcceptTranslationAxisNode(cncsim.ay.__l2.TranslationAxisAcceptor* self, cncsim.mwTranslationAxisNode *node)
    {
        return (1!=0);
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    static internal unsafe bool AcceptGeometryNode(cncsim.bd.__l2.GeometryNodeAcceptor* self, cncsim.mwGeometryNode *node)
    {
        return (1!=0);
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    static internal unsafe bool AcceptTranslationAxisNodeAlt(cncsim.an.__l2.TranslationAxisAcceptorAlt* self, cncsim.mwTranslationAxisNode *node)
    {
        return (1!=0);
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    static internal unsafe bool AcceptTranslationAxisNodeAlt2(cncsim.bh.__l2.TranslationAxisAcceptorAlt2* self, cncsim.mwTranslationAxisNode *node)
    {
        return (1!=0);
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    static internal unsafe bool AcceptToolNodeAlt(cncsim.au.__l2.ToolNodeAcceptorAlt* self, cncsim.mwToolNode *node)
    {
        return (1!=0);
    }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    static internal unsafe bool AcceptGeometryNodeAlt(cncsim.av.__l2.GeometryNodeAcceptorAlt* self, cncsim.mwGeometryNode *node)
    {
        return (1!=0);
    }

    static internal unsafe NativeLayouts.TranslationAxisNodeIter* IdentityTranslationAxisIter(NativeLayouts.TranslationAxisNodeIter *_Val)
    {
        return _Val;
    }

    static internal unsafe NativeLayouts.ToolNodeIter* IdentityTranslationAxisNodeIter(NativeLayouts.ToolNodeIter *_Val)
    {
        return _Val;
    }

    static internal unsafe NativeLayouts.GeometryNodeIter* IdentityGeometryNodeIter(NativeLayouts.GeometryNodeIter *_Val)
    {
        return _Val;
    }

    static internal unsafe void PushTranslationAxisNode(NativeLayouts.TranslationAxisVector *self, cncsim.mwTranslationAxisNode *_Val)
    {
        alcj(self, _Val);
    }

    static internal unsafe void PushToolNode(NativeLayouts.ToolVector *self, cncsim.mwToolNode *_Val)
    {
        alco(self, _Val);
    }

    static internal unsafe void PushGeometryNode(NativeLayouts.GeometryVector *self, cncsim.mwGeometryNode *_Val)
    {
        alct(self, _Val);
    }

    static internal unsafe NativeLayouts.Block8Slot19* CopyNodeIterSource(NativeLayouts.MachineItemContainer *self, NativeLayouts.Block8Slot19 *result)
    {
        *(long*)result = *(long*)self;
        return result;
    }

    static internal unsafe void NoOpTranslationAxisFill(NativeLayouts.TranslationAxisVector *self, cncsim.mwTranslationAxisNode *first, cncsim.mwTranslationAxisNode *last)
    {
    }

    static internal unsafe System.UInt64 TranslationAxisMaxSize(NativeLayouts.TranslationAxisVector *self)
    {
        // Same ceiling as the allocators: the largest count whose 32-byte total still fits in a
        // ulong.
        return (System.UInt64)(576460752303423487);
    }

    static internal unsafe void NoOpToolFill(NativeLayouts.ToolVector *self, cncsim.mwToolNode *first, cncsim.mwToolNode *last)
    {
    }

    static internal unsafe System.UInt64 ToolMaxSize(NativeLayouts.ToolVector *self)
    {
        return (System.UInt64)(576460752303423487);
    }

    static internal unsafe void NoOpGeometryFill(NativeLayouts.GeometryVector *self, cncsim.mwGeometryNode *first, cncsim.mwGeometryNode *last)
    {
    }

    static internal unsafe System.UInt64 GeometryMaxSize(NativeLayouts.GeometryVector *self)
    {
        return (System.UInt64)(576460752303423487);
    }

    /// <summary>
    /// Matches the overflow limit in AllocateTranslationAxisNodes.
    /// </summary>
    static internal unsafe System.UInt64 TranslationAxisAllocatorMaxSize(NativeLayouts.TranslationAxisAllocator *allocator)
    {
        return (System.UInt64)(576460752303423487);
    }

    static internal unsafe NativeLayouts.TranslationAxisAllocator* AsTranslationAxisAllocatorView(
    NativeLayouts.Block24Slot24 *self)
    {
        return (NativeLayouts.TranslationAxisAllocator*)self;
    }

    static internal unsafe void NoOpTranslationAxisSwap(NativeLayouts.Block24Slot24 *self, NativeLayouts.Block24Slot24 *_Right)
    {
    }

    static internal unsafe void MoveTranslationAxisRange(NativeLayouts.TranslationAxisVector *self, cncsim.mwTranslationAxisNode *_First, cncsim.mwTranslationAxisNode *_Last, cncsim.mwTranslationAxisNode *_Dest)
    {
        algf(_First, _Last, _Dest, (NativeLayouts.TranslationAxisAllocator*)self);
    }

    static internal unsafe cncsim.mwTranslationAxisNode* AllocateTranslationAxisNodes(NativeLayouts.TranslationAxisAllocator *self, System.UInt64 _Count)
    {
        // Each node is 32 bytes, so a count above this limit would overflow the multiply. The
        // limit is ulong.MaxValue / 32 (rounded down), so 2^59 nodes would wrap 32 * 2^59 to zero
        // bytes.
        System.UInt64 total_size = _Count * 32;

        // An oversized count pins the byte size to ulong.MaxValue, so the allocator is asked for
        // an impossible size instead of a small wrapped one.
        if (((System.UInt64)(576460752303423487)) < _Count)
        {
            total_size = ulong.MaxValue;
        }

        // Requests of 4096 bytes or more go through afvp and smaller ones through @new. For
        // example, 100 nodes are 3200 bytes and use @new, while 128 nodes are exactly 4096 bytes
        // and use afvp.
        if (total_size >= 4096)
        {
            return (cncsim.mwTranslationAxisNode*)afvp(total_size);
        }

        // A zero count allocates nothing and returns null, so callers must accept a null buffer
        // for an empty vector.
        return total_size != 0 ? (cncsim.mwTranslationAxisNode*)@new(total_size) : null;
    }

    static internal unsafe System.UInt64 ToolAllocatorMaxSize(NativeLayouts.GeometryAllocator *allocator)
    {
        return (System.UInt64)(576460752303423487);
    }

    static internal unsafe NativeLayouts.GeometryAllocator* AsGeometryAllocatorView(
    NativeLayouts.Block24Slot14 *self)
    {
        return (NativeLayouts.GeometryAllocator*)self;
    }

    static internal unsafe void NoOpGeometryNodeSwap(NativeLayouts.Block24Slot14 *self, NativeLayouts.Block24Slot14 *_Right)
    {
    }

    static internal unsafe System.UInt64 ToolAllocatorMaxSizeAlt(NativeLayouts.ToolAllocator *allocator)
    {
        return (System.UInt64)(576460752303423487);
    }

    static internal unsafe NativeLayouts.ToolAllocator* AsToolAllocatorView(
    NativeLayouts.Block24Slot22 *self)
    {
        return (NativeLayouts.ToolAllocator*)self;
    }

    static internal unsafe void NoOpToolNodeSwap(NativeLayouts.Block24Slot22 *self, NativeLayouts.Block24Slot22 *_Right)
    {
    }

    static internal unsafe void MoveToolRange(NativeLayouts.ToolVector *self, cncsim.mwToolNode *_First, cncsim.mwToolNode *_Last, cncsim.mwToolNode *_Dest)
    {
        algh(_First, _Last, _Dest, (NativeLayouts.ToolAllocator*)self);
    }

    static internal unsafe cncsim.mwToolNode* AllocateToolNodes(NativeLayouts.ToolAllocator *self, System.UInt64 _Count)
    {
        // Same 32-byte stride and overflow limit as the translation axis allocator; a count above
        // ulong.MaxValue / 32 pins the size to ulong.MaxValue instead of wrapping.
        System.UInt64 total_size = _Count * 32;

        if (((System.UInt64)(576460752303423487)) < _Count)
        {
            total_size = ulong.MaxValue;
        }

        // The 4096-byte split between afvp and @new matches the other allocators; 127 nodes (4064
        // bytes) still use @new.
        if (total_size >= 4096)
        {
            return (cncsim.mwToolNode*)afvp(total_size);
        }

        // A zero count returns null without calling either allocator.
        return total_size != 0 ? (cncsim.mwToolNode*)@new(total_size) : null;
    }

    static internal unsafe void MoveGeometryRange(NativeLayouts.GeometryVector *self, cncsim.mwGeometryNode *_First, cncsim.mwGeometryNode *_Last, cncsim.mwGeometryNode *_Dest)
    {
        algj(_First, _Last, _Dest, (NativeLayouts.GeometryAllocator*)self);
    }

    static internal unsafe cncsim.mwGeometryNode* AllocateGeometryNodes(NativeLayouts.GeometryAllocator *self, System.UInt64 _Count)
    {
        // Same 32-byte stride and overflow limit as the other node allocators.
        System.UInt64 total_size = _Count * 32;

        if (((System.UInt64)(576460752303423487)) < _Count)
        {
            total_size = ulong.MaxValue;
        }

        // Sizes from 4096 bytes up go to afvp; a buffer must be released by the path that matches
        // how it was obtained.
        if (total_size >= 4096)
        {
            return (cncsim.mwGeometryNode*)afvp(total_size);
        }

        // A zero count returns null without allocating.
        return total_size != 0 ? (cncsim.mwGeometryNode*)@new(total_size) : null;
    }

    static internal unsafe NativeLayouts.TranslationAxisAllocator* AsTranslationAxisAllocatorFromPair(
    NativeLayouts.NativeBlock63 *self)
    {
        return (NativeLayouts.TranslationAxisAllocator*)self;
    }

    /// <summary>
    /// The tag is unused; this does exactly what MoveTranslationAxisRange does.
    /// </summary>
    static internal unsafe void MoveTranslationAxisRangeWithTag(NativeLayouts.TranslationAxisVector *self, cncsim.mwTranslationAxisNode *_First, cncsim.mwTranslationAxisNode *_Last, cncsim.mwTranslationAxisNode *_Dest, NativeLayouts.AllocatorTag tag)
    {
        algf(_First, _Last, _Dest, (NativeLayouts.TranslationAxisAllocator*)self);
    }

    static internal unsafe NativeLayouts.GeometryAllocator* AsGeometryAllocatorFromPair(
    NativeLayouts.NativeBlock53 *self)
    {
        return (NativeLayouts.GeometryAllocator*)self;
    }

    static internal unsafe NativeLayouts.ToolAllocator* AsToolAllocatorFromPair2(
    NativeLayouts.NativeBlock61 *self)
    {
        return (NativeLayouts.ToolAllocator*)self;
    }

    /// <summary>
    /// The tag is unused; this forwards to algh like MoveToolRange.
    /// </summary>
    static internal unsafe void MoveToolRangeWithTag(NativeLayouts.ToolVector *self, cncsim.mwToolNode *_First, cncsim.mwToolNode *_Last, cncsim.mwToolNode *_Dest, NativeLayouts.AllocatorTag tag)
    {
        algh(_First, _Last, _Dest, (NativeLayouts.ToolAllocator*)self);
    }

    /// <summary>
    /// The tag is unused; this forwards to algj like MoveGeometryRange.
    /// </summary>
    static internal unsafe void MoveGeometryRangeWithTag(NativeLayouts.GeometryVector *self, cncsim.mwGeometryNode *_First, cncsim.mwGeometryNode *_Last, cncsim.mwGeometryNode *_Dest, NativeLayouts.AllocatorTag tag)
    {
        algj(_First, _Last, _Dest, (NativeLayouts.GeometryAllocator*)self);
    }

    static internal unsafe cncsim.mwTranslationAxisNode* IdentityTranslationAxisPtr(cncsim.mwTranslationAxisNode *_Ptr)
    {
        return _Ptr;
    }

    static internal unsafe cncsim.mwToolNode* IdentityToolPtr(cncsim.mwToolNode *_Ptr)
    {
        return _Ptr;
    }

    static internal unsafe cncsim.mwTouchingInfo* IdentityTouchingInfoPtr(cncsim.mwTouchingInfo *_Ptr)
    {
        return _Ptr;
    }

    static internal unsafe NativeLayouts.StNode* IdentityStPtr(NativeLayouts.StNode *_Ptr)
    {
        return _Ptr;
    }

    static internal unsafe NativeLayouts.SqNode* IdentitySqPtr(NativeLayouts.SqNode *_Ptr)
    {
        return _Ptr;
    }

    static internal unsafe NativeLayouts.SvNode* IdentitySvPtr(NativeLayouts.SvNode *_Ptr)
    {
        return _Ptr;
    }

    static internal unsafe cncsim.mwGeometryNode* IdentityGeometryPtr(cncsim.mwGeometryNode *_Ptr)
    {
        return _Ptr;
    }

    static internal unsafe cncsim.mwTranslationAxisNode* IdentityTranslationAxisArg(
    cncsim.mwTranslationAxisNode *_Arg)
    {
        return _Arg;
    }

    static internal unsafe cncsim.mwTranslationAxisNode* IdentityTranslationAxisArgAlt(
    cncsim.mwTranslationAxisNode *_Arg)
    {
        return _Arg;
    }

    static internal unsafe NativeLayouts.TranslationAxisAllocator* IdentityTranslationAxisAllocator(NativeLayouts.TranslationAxisAllocator *_Arg)
    {
        return _Arg;
    }

    static internal unsafe NativeLayouts.TranslationAxisVector* IdentityTranslationAxisVector(NativeLayouts.TranslationAxisVector *_Arg)
    {
        return _Arg;
    }

    static internal unsafe cncsim.mwToolNode* IdentityToolArg(
    cncsim.mwToolNode *_Arg)
    {
        return _Arg;
    }

    static internal unsafe cncsim.mwToolNode* IdentityToolArgAlt(
    cncsim.mwToolNode *_Arg)
    {
        return _Arg;
    }

    static internal unsafe NativeLayouts.ToolAllocator* IdentityToolAllocator(NativeLayouts.ToolAllocator *_Arg)
    {
        return _Arg;
    }

    static internal unsafe NativeLayouts.ToolVector* IdentityToolVector(NativeLayouts.ToolVector *_Arg)
    {
        return _Arg;
    }

    static internal unsafe cncsim.mwGeometryNode* IdentityGeometryArg(
    cncsim.mwGeometryNode *_Arg)
    {
        return _Arg;
    }

    static internal unsafe cncsim.mwGeometryNode* IdentityGeometryArgAlt(
    cncsim.mwGeometryNode *_Arg)
    {
        return _Arg;
    }

    static internal unsafe NativeLayouts.GeometryAllocator* IdentityGeometryAllocator(NativeLayouts.GeometryAllocator *_Arg)
    {
        return _Arg;
    }

    static internal unsafe NativeLayouts.GeometryVector* IdentityGeometryVector(NativeLayouts.GeometryVector *_Arg)
    {
        return _Arg;
    }

    static internal unsafe System.Int64 TranslationAxisRangeCount(
    cncsim.mwTranslationAxisNode **_First,
    cncsim.mwTranslationAxisNode **_Last)
    {
        // The byte distance between the two stored pointers is divided by the 32-byte node size.
        // For example, pointers 96 bytes apart give a count of 3. Both pointers must be in the
        // same buffer, with _Last not before _First.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    static internal unsafe System.Int64 ToolRangeCount(
    cncsim.mwToolNode **_First, cncsim.mwToolNode **_Last)
    {
        // The byte distance is divided by 32 (shift by 5), so a distance that is not a multiple of
        // 32 is truncated.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    static internal unsafe System.Int64 GeometryRangeCount(
    cncsim.mwGeometryNode **_First, cncsim.mwGeometryNode **_Last)
    {
        // Same 32-byte stride as the geometry iterator advance; the two must change together.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    /// <summary>
    /// Unlike MoveTranslationAxisRange, this returns algf's result to the caller.
    /// </summary>
    static internal unsafe cncsim.mwTranslationAxisNode* MoveTranslationAxisRangeResult(NativeLayouts.TranslationAxisVector *self, cncsim.mwTranslationAxisNode *_First, cncsim.mwTranslationAxisNode *_Last, cncsim.mwTranslationAxisNode *_Dest)
    {
        return algf(_First, _Last, _Dest, (NativeLayouts.TranslationAxisAllocator*)self);
    }

    static internal unsafe NativeLayouts.TranslationAxisAllocator* IdentityTranslationAxisAllocatorRef(NativeLayouts.TranslationAxisAllocator *self)
    {
        return self;
    }

    static internal unsafe cncsim.mwToolNode* MoveToolRangeResult(NativeLayouts.ToolVector *self, cncsim.mwToolNode *_First, cncsim.mwToolNode *_Last, cncsim.mwToolNode *_Dest)
    {
        return algh(_First, _Last, _Dest, (NativeLayouts.ToolAllocator*)self);
    }

    static internal unsafe NativeLayouts.ToolAllocator* IdentityToolAllocatorRef(NativeLayouts.ToolAllocator *self)
    {
        return self;
    }

    static internal unsafe cncsim.mwGeometryNode* MoveGeometryRangeResult(NativeLayouts.GeometryVector *self, cncsim.mwGeometryNode *_First, cncsim.mwGeometryNode *_Last, cncsim.mwGeometryNode *_Dest)
    {
        return algj(_First, _Last, _Dest, (NativeLayouts.GeometryAllocator*)self);
    }

    static internal unsafe NativeLayouts.GeometryAllocator* IdentityGeometryAllocatorRef(NativeLayouts.GeometryAllocator *self)
    {
        return self;
    }

    static internal unsafe NativeLayouts.TranslationAxisAllocator* IdentityTranslationAxisAllocatorArg(NativeLayouts.TranslationAxisAllocator *_Arg)
    {
        return _Arg;
    }

    static internal unsafe NativeLayouts.ToolAllocator* IdentityToolAllocatorArg(NativeLayouts.ToolAllocator *_Arg)
    {
        return _Arg;
    }

    static internal unsafe NativeLayouts.GeometryAllocator* IdentityGeometryAllocatorArg(NativeLayouts.GeometryAllocator *_Arg)
    {
        return _Arg;
    }

    static internal unsafe cncsim.mwTranslationAxisNode* IdentityTranslationAxisPtrAlt(
    cncsim.mwTranslationAxisNode *_Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// offset is ignored and the source pointer comes back unchanged.
    /// </summary>
    static internal unsafe cncsim.mwTranslationAxisNode* CopyTranslationAxisNodeValue(cncsim.mwTranslationAxisNode *_Src, System.Int64 offset)
    {
        return _Src;
    }

    static internal unsafe void StoreTranslationAxisIterator(
    cncsim.mwTranslationAxisNode **_It, cncsim.mwTranslationAxisNode *_UIt)
    {
        *_It = _UIt;
    }

    static internal unsafe cncsim.mwToolNode* IdentityToolPtrAlt(cncsim.mwToolNode *_Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// offset is ignored and the source pointer comes back unchanged.
    /// </summary>
    static internal unsafe cncsim.mwToolNode* CopyToolNodeValue(cncsim.mwToolNode *_Src, System.Int64 offset)
    {
        return _Src;
    }

    static internal unsafe void StoreToolIterator(
    cncsim.mwToolNode **_It, cncsim.mwToolNode *_UIt)
    {
        *_It = _UIt;
    }

    static internal unsafe cncsim.mwGeometryNode* IdentityGeometryPtrAlt(
    cncsim.mwGeometryNode *_Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// offset is ignored and the source pointer comes back unchanged.
    /// </summary>
    static internal unsafe cncsim.mwGeometryNode* CopyGeometryNodeValue(cncsim.mwGeometryNode *_Src, System.Int64 offset)
    {
        return _Src;
    }

    static internal unsafe void StoreGeometryIterator(
    cncsim.mwGeometryNode **_It, cncsim.mwGeometryNode *_UIt)
    {
        *_It = _UIt;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
static internal unsafe bool IsMachineItemNodeOfTypeOne(
    cncsim.NodeFilterContext *self,
    cncsim.mwMachineItemNode* node)
{
    // The && short-circuits, so atoo is only called on a node for which atot returned true. A node
    // that fails atot is rejected without its type being read.
    return atot(node) && atoo(node) == (cncsim.mwNodeType)1;
}

    static internal float PositiveInfinitySingle()
    {
        return Single.PositiveInfinity;
    }

    static internal float NaNSingle()
    {
        // Any comparison with this value is false, itself included, so test it with float.IsNaN,
        // not ==.
        return BitConverter.ToSingle(BitConverter.GetBytes(0x7FC00001),0);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    static internal unsafe System.Boolean IsMwStringLess(
    misc.mwstring *first,
    misc.mwstring *second)
    {
        // This is a strict ordering: equal strings give false in both directions, so two keys
        // count as equal when neither is less than the other.
        return ahyg((NativeLayouts.NativeStringKey*)first, (NativeLayouts.NativeStringKey*)second) < 0;
    }

    /// <summary>
    /// Same output as LogBackupException34.
    /// </summary>
    static internal void LogBackupExceptionDetail(Exception exp)
    {
        string errorMsg = ExceptionUtils.GetExtendedStackTrace(exp);
        DebugWin.WriteLine("Backup Exception: " + errorMsg);
    }

    /// <summary>
    /// Reinterprets the start of the collision info as its node pair, with no copy.
    /// </summary>
    static internal unsafe cncsim.mwNodePair* AsNodePairPtr(cncsim.mwCollisionInfo *self)
    {
        return (cncsim.mwNodePair*)self;
    }

    static internal unsafe void SetChannelRapid(cncsim.mwChannelOptions *self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean isRapid)
    {
        *(bool*)self = isRapid;
    }

    static internal unsafe boost.BoostRef* IdentityBoostRef(boost.BoostRef *self)
    {
        return self;
    }

    /// <summary>
    /// Each release forwards to the matching handle free. Calling it twice on the same block frees
    /// the same handle twice.
    /// </summary>
    static internal unsafe void ReleaseMeldeRixDetailA(MeldeRix.NativeSizedBuffer *self)
    {
        FreeManagedHandle((msclr.ManagedCliHandle*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailB(MeldeRix.MeldeRixDetailB *self)
    {
        FreeManagedHandleJ((msclr.ManagedHandleJ*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailC(MeldeRix.MeldeRixDetailC *self)
    {
        FreeManagedHandleI((msclr.ManagedHandleI*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailD(MeldeRix.MeldeRixDetailD *self)
    {
        FreeManagedHandleH((msclr.ManagedHandleH*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailE(MeldeRix.MeldeRixDetailE *self)
    {
        FreeManagedHandleG((msclr.ManagedHandleG*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailF(MeldeRix.MeldeRixDetailF *self)
    {
        FreeManagedHandleF((msclr.ManagedHandleF*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailG(MeldeRix.MeldeRixDetailG *self)
    {
        FreeManagedHandleE((msclr.ManagedHandleE*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailH(MeldeRix.MeldeRixDetailH *self)
    {
        FreeManagedHandleD((msclr.ManagedHandleD*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailI(MeldeRix.MeldeRixDetailI *self)
    {
        FreeManagedHandleC((msclr.ManagedHandleC*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailJ(MeldeRix.MeldeRixDetailJ *self)
    {
        FreeManagedHandleB((msclr.ManagedHandleB*)self);
    }

    static internal unsafe void ReleaseMeldeRixDetailK(MeldeRix.MeldeRixDetailK *self)
    {
        FreeManagedHandleA((msclr.ManagedHandleA*)self);
    }

    [System.Security.SecuritySafeCritical]
    static internal unsafe System.Collections.Generic.List<string> GetManagedStringList(
    msclr.ManagedStringListHandle *self)
    {
// The handle slot holds a GCHandle as a raw pointer. The cast throws InvalidCastException if the
// target is not a List<string>, and FromIntPtr throws on a zero slot.
return (System.Collections.Generic.List<string>)System.Runtime.InteropServices.GCHandle.FromIntPtr(((System.IntPtr)(*((void**)(self))))).Target;
}

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    static internal unsafe void FreeManagedStringList(msclr.ManagedStringListHandle *self)
    {
unchecked
{
        // The handle is freed first and the slot is then cleared. A later Get or Free through the
        // same slot then meets a zero pointer, which GCHandle.FromIntPtr rejects.
        System.Runtime.InteropServices.GCHandle.FromIntPtr( ((System.IntPtr)(*((void**)(self))))).Free();
        *((void**)(self)) = null;
}
    }

    [System.Runtime.CompilerServices.SpecialName]
    static internal unsafe msclr.ManagedStringListHandle* AssignManagedStringList(msclr.ManagedStringListHandle *self, msclr.ManagedStringListHandle *right)
    {

unchecked
{
        *((void**)(self)) = ((void*)(System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc( System.Runtime.InteropServices.GCHandle.FromIntPtr(((System.IntPtr)(*((void**)(right)))))
                    .Target))));
        return self;
}
    }

    static internal unsafe msclr.ManagedStringListHandle* AssignManagedStringList(msclr.ManagedStringListHandle *self, System.Collections.Generic.List<string> target)
    {
        *((void**)(self)) = ((void*)(System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(target))));
        return self;
    }

    [System.Security.SecuritySafeCritical]
    static internal unsafe MeldeRix.AxisController GetAxisController(msclr.AxisControllerHandle *self)
    {
// The cast throws InvalidCastException if the handle's target is not an AxisController.
return (MeldeRix.AxisController)System.Runtime.InteropServices.GCHandle.FromIntPtr(((System.IntPtr)(*((void**)(self))))).Target;
}

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    static internal unsafe void FreeAxisController(msclr.AxisControllerHandle *self)
    {
unchecked
{
        // The handle is freed and then the slot is cleared, so the slot no longer points at a
        // released handle.
        System.Runtime.InteropServices.GCHandle.FromIntPtr( ((System.IntPtr)(*((void**)(self))))).Free();
        *((void**)(self)) = null;
}
    }

    [System.Runtime.CompilerServices.SpecialName]
    static internal unsafe msclr.AxisControllerHandle* AssignAxisController(
        msclr.AxisControllerHandle *self, msclr.AxisControllerHandle *right)
    {

unchecked
{
        *((void**)(self)) = ((void*)(System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc( System.Runtime.InteropServices.GCHandle.FromIntPtr(((System.IntPtr)(*((void**)(right)))))
                    .Target))));
        return self;
}
    }

    static internal unsafe msclr.AxisControllerHandle* AssignAxisController(
        msclr.AxisControllerHandle *self, MeldeRix.AxisController target)
    {
        *((void**)(self)) = ((void*)(System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(target))));
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    static internal unsafe bool AreAxisControllerIterEqual(
    NativeLayouts.AxisControllerIterator *self,
    NativeLayouts.AxisControllerIterator *_Right)
    {
        return *(long*)self == *(long*)_Right;
    }
}
