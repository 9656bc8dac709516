// Stand-in for the native functions that the Module1 pieces call and that no piece declares:
// the engine's allocators, containers, reference blocks and math, and the C runtime and Windows
// calls. Each does the plain work that lets the managed code run: memory and copies are real,
// reference blocks keep their referent as a payload, lookups find nothing.
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Unlike Windows, which pushes the activation context onto the thread's stack and writes a
    /// nonzero cookie, this stub activates nothing, writes a cookie of 0 and reports success with
    /// 1.
    /// </summary>
    internal static int ActivateActCtx(void* p0, ulong* p1)
    {
        *p1 = 0;
        return 1;
    }

    internal static void* AllocateAligned(ulong p0)
    {
        return (void*)NativeHeap.Allocate((ulong)p0);
    }

    internal static void* AllocateAlignedBlock(ulong p0)
    {
        return (void*)NativeHeap.Allocate((ulong)p0);
    }

    internal static void* AllocateLarge(ulong p0)
    {
        return (void*)NativeHeap.Allocate((ulong)p0);
    }

    internal static void* AllocateLargeBlock(ulong p0)
    {
        return (void*)NativeHeap.Allocate((ulong)p0);
    }

    internal static void AppendRotationAxis(global::NativeLayouts.RotationAxisSource* p0, global::cncsim.mwRotationAxisNode* p1)
    {
    }

    internal static void AssignEngineHandle(global::misc.NativeEngineHandle* p0, global::misc.NativeEngineHandle* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void AssignHandleSlot(global::HandleList* p0, global::HandleSlot* p1)
    {
    }

    internal static void AssignNativeString(global::NativeLayouts.NativeStringKey* p0, global::NativeLayouts.NativeStringKey* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void AssignNodePairContainer(global::NativeLayouts.NodePairContainer* p0, global::NativeLayouts.NodePairContainer* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void AssignRepeatedChar(global::NativeLayouts.NativeStringKey* p0, ulong p1, char p2)
    {
    }

    internal static int AtomicCompareExchange(int* p0, int p1, int p2)
    {
        return System.Threading.Interlocked.CompareExchange(ref *p0, p1, p2);
    }

    internal static int AtomicExchange(int* p0, int p1)
    {
        return System.Threading.Interlocked.Exchange(ref *p0, p1);
    }

    internal static void AtomicMemoryBarrier()
    {
        System.Threading.Interlocked.MemoryBarrier();
    }

    internal static global::NativeLayouts.NativeBlob48Part01* BuyHeadNode(global::NodeList* p0)
    {
        return null;
    }

    internal static global::NativeLayouts.ListNodeLink* BuyStringNode(global::NativeLayouts.ListNode2* p0, global::misc.mwstring* p1)
    {
        return null;
    }

    internal static void CheckBoundingBoxPixel(global::MeldeRix.OpenGLBoundingBoxHelper* p0, int p1, int p2)
    {
    }

    internal static void ClearNativeBlob8Part11(global::NativeLayouts.NativeBlob8Part11* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void ClearNativeBlob8Part12(global::NativeLayouts.NativeBlob8Part12* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void ClearNativeBlob8Part13(global::NativeLayouts.NativeBlob8Part13* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    /// <summary>
    /// Windows returns a BOOL that is zero for an invalid handle. This stub returns nothing, so a
    /// bad handle cannot be reported to the caller.
    /// </summary>
    internal static void CloseHandle(void* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static int CompareNativeStrings(global::NativeLayouts.NativeStringKey* p0, global::NativeLayouts.NativeStringKey* p1)
    {
        return string.CompareOrdinal(NativeHeap.GetPayload<object>(p0) as string, NativeHeap.GetPayload<object>(p1) as string);
    }

    internal static int CompareStringKeys(global::NativeLayouts.NativeStringKey* p0, global::NativeLayouts.NativeStringKey* p1)
    {
        return string.CompareOrdinal(NativeHeap.GetPayload<object>(p0) as string, NativeHeap.GetPayload<object>(p1) as string);
    }

    internal static void ConstructElement16Copy(global::misc.Element16* p0, global::misc.Element16* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void ConstructItemNode(global::NativeLayouts.ItemNode* p0, global::NativeLayouts.ItemNode* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void ConstructMeshData(global::misc.NativeMeshData* p0, global::misc.NativeMeshData* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void ConstructNativeBlob8Part11(global::NativeLayouts.NativeBlob8Part11* p0)
    {
    }

    internal static void ConstructNodePair(global::mwNodePair* p0, global::mwNodePair* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void ConstructStringMapUncheckedIterator(global::NativeLayouts.NativeBlob8Part19* p0)
    {
    }

    internal static void ConstructStringMapUncheckedIteratorDefault(global::NativeLayouts.NativeBlob8Part19* p0)
    {
    }

    internal static void CopyGcRoot(global::msclr.GcRoot* p0, global::msclr.GcRoot* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void CopySectionPlaneConfiguration(global::mwZENNOMEXSimVisualization.mwSectionPlaneConfiguration* p0, global::mwZENNOMEXSimVisualization.mwSectionPlaneConfiguration* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void CopySimulationOptions(global::cncsim.mwSimulationOptions* p0, global::cncsim.mwSimulationOptions* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    /// <summary>
    /// Unlike Windows, which reads the manifest that the ACTCTXW structure describes and can return
    /// INVALID_HANDLE_VALUE, this stub ignores the structure and always returns a fresh 16-byte
    /// block, so creation never fails.
    /// </summary>
    internal static void* CreateActCtxW(global::tagACTCTXW* p0)
    {
        return NativeHeap.Allocate(16);
    }

    internal static long CreateDequeHeadNode(global::NativeLayouts.DequeAllocatorBase* p0)
    {
        return default(long);
    }

    /// <summary>
    /// In this stub the manual-reset flag (p1), the security attributes and the name are ignored,
    /// and every event is a ManualResetEvent whose initial state comes from p2. Windows makes an
    /// auto-reset event when p1 is zero and shares a named event across calls that use the same
    /// name.
    /// </summary>
    internal static void* CreateEventA(global::_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3)
    {
        void* handle = NativeHeap.Allocate(16);
        NativeHeap.SetPayload(handle, new System.Threading.ManualResetEvent(p2 != 0));
        return handle;
    }

    /// <summary>
    /// Like the overload above, this stub ignores the manual-reset flag, the attributes and the
    /// name, and always builds a ManualResetEvent set from p2, unlike Windows, which honours all
    /// four arguments.
    /// </summary>
    internal static void* CreateEventA(void* p0, int p1, int p2, sbyte* p3)
    {
        void* handle = NativeHeap.Allocate(16);
        NativeHeap.SetPayload(handle, new System.Threading.ManualResetEvent(p2 != 0));
        return handle;
    }

    internal static long CreateListHeadNode(global::NativeLayouts.ListAllocatorBase* p0)
    {
        return default(long);
    }

    internal static long CreateVectorHeadNode(global::NativeLayouts.VectorAllocatorBase* p0)
    {
        return default(long);
    }

    /// <summary>
    /// Windows pops the context that the cookie identifies and can fail on a bad cookie; this stub
    /// ignores both arguments and returns 1, since ActivateActCtx here activates nothing.
    /// </summary>
    internal static int DeactivateActCtx(uint p0, ulong p1)
    {
        return 1;
    }

    internal static void DestroyCollisionRange(global::cncsim.mwCollisionInfo* p0, global::cncsim.mwCollisionInfo* p1, global::NativeLayouts.CollisionAllocator* p2)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyItemNode(global::NativeLayouts.ItemNode* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyMeshData(global::misc.NativeMeshData* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyNativeHandleArray(global::misc.NativeHandleArray* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyNativeHolder24(global::NativeLayouts.NativeHolder24* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyNativeIndexArray(global::misc.NativeIndexArray* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyNativeMachineItem(global::misc.NativeMachineItem* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyNativeMachineTreeView(global::misc.NativeMachineTreeView* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyNativeResource16A(global::misc.NativeResource16A* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyNativeResource16B(global::misc.NativeResource16B* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyNodePairRange(global::cncsim.mwNodePair* p0, global::cncsim.mwNodePair* p1, global::NativeLayouts.NodePairAllocator* p2)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroySimulationToolMembers(global::mwSimulationTool* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DestroyTreeNode(global::misc.TreeNode* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void DisposeMwException(global::misc.mwException* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void EmplaceElement(global::NativeLayouts.ItemNode* p0, global::NativeLayouts.MachineGeometryNodeRef* p1)
    {
    }

    internal static void EmplaceRecord(global::RecordVector* p0, global::RecordRef* p1)
    {
    }

    /// <summary>
    /// Windows searches the active activation contexts and, on a match, fills the keyed-data
    /// structure. This stub always returns 0, the failure value, never fills p4 and leaves the
    /// thread's last-error code as it was.
    /// </summary>
    internal static int FindActCtxSectionStringW(uint p0, global::_GUID* p1, uint p2, char* p3, global::tagACTCTX_SECTION_KEYED_DATA* p4)
    {
        return default(int);
    }

    internal static long FindDequeLowerBound(global::NativeLayouts.DequeIterator* p0, int* p1)
    {
        return default(long);
    }

    internal static long FindListLowerBound(global::NativeLayouts.ListRootRef* p0, int* p1)
    {
        return default(long);
    }

    internal static long FindStringKeyNode(global::NativeLayouts.StringMapTree* p0, global::misc.mwstring* p1)
    {
        return default(long);
    }

    internal static long FindVectorLowerBound(global::NativeLayouts.VectorIterator* p0, int* p1)
    {
        return default(long);
    }

    internal static void FreeGcRoot(global::msclr.GcRoot* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandle(global::msclr.ManagedCliHandle* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleA(global::msclr.ManagedHandleA* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleB(global::msclr.ManagedHandleB* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleC(global::msclr.ManagedHandleC* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleD(global::msclr.ManagedHandleD* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleE(global::msclr.ManagedHandleE* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleF(global::msclr.ManagedHandleF* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleG(global::msclr.ManagedHandleG* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleH(global::msclr.ManagedHandleH* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleI(global::msclr.ManagedHandleI* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void FreeManagedHandleJ(global::msclr.ManagedHandleJ* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static global::cncsim.mwNodeType GetNodeType(global::cncsim.mwMachineItemNode* p0)
    {
        return default(global::cncsim.mwNodeType);
    }

    /// <summary>
    /// Windows returns a real heap handle. This stub returns a 16-byte block made once when the
    /// class loads, so every call gives the same pointer, but the pointer is not a heap.
    /// </summary>
    internal static void* GetProcessHeap()
    {
        return ProcessHeap;
    }

    /// <summary>
    /// Windows frees from the given heap, honours the flags and returns a BOOL. This stub ignores
    /// the heap handle and the flags, hands the block to NativeHeap.Free and returns no result, so
    /// callers cannot see a failure.
    /// </summary>
    internal static void HeapFree(void* p0, uint p1, void* p2)
    {
        NativeHeap.Free(p2);
    }

    internal static void InitSimulationOptions(global::cncsim.mwSimulationOptions* p0)
    {
    }

    internal static void InsertStringNodeCore(global::NativeLayouts.ListIteratorSource* p0, global::NativeLayouts.InsertResult* p1, bool p2, global::misc.mwstring* p3, global::NativeLayouts._Not_a_node_tag p4)
    {
    }

    internal static bool IsValidNode(global::cncsim.mwMachineItemNode* p0)
    {
        return p0 != null;
    }

    internal static void LocateStringKeyInto(global::NativeLayouts.StringMap* p0, global::NativeLayouts.StringMapLookupResult* p1, global::misc.mwstring* p2)
    {
    }

    internal static void LowerBoundMapCore(global::NativeLayouts.MapCore* p0, global::NativeLayouts.MapLowerBoundResult* p1, int* p2)
    {
    }

    internal static void LowerBoundMultiMapCore(global::NativeLayouts.MultiMapCore* p0, global::NativeLayouts.MultiMapLowerBoundResult* p1, int* p2)
    {
    }

    internal static void LowerBoundSetCore(global::NativeLayouts.NativeVisibilityMap* p0, global::NativeLayouts.SetLowerBoundResult* p1, int* p2)
    {
    }

    internal static global::mwAxisNode* MoveAxisNodesUninitialized(global::mwAxisNode* p0, global::mwAxisNode* p1, global::mwAxisNode* p2, global::NativeLayouts.AxisListEnd* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwCollisionInfo* MoveCollisionRange(global::cncsim.mwCollisionInfo* p0, global::cncsim.mwCollisionInfo* p1, global::cncsim.mwCollisionInfo* p2, global::NativeLayouts.CollisionAllocator* p3)
    {
        return p0;
    }

    internal static global::NativeLayouts.ItemNode* MoveItemNodesUninitialized(global::NativeLayouts.ItemNode* p0, global::NativeLayouts.ItemNode* p1, global::NativeLayouts.ItemNode* p2, global::NativeLayouts.ItemListBase* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwMachineItemNode* MoveMachineItemNodesUninitialized(global::cncsim.mwMachineItemNode* p0, global::cncsim.mwMachineItemNode* p1, global::cncsim.mwMachineItemNode* p2, global::NativeLayouts.NodeHeader* p3)
    {
        return p0;
    }

    internal static global::misc.TreeNode* MoveMeshDataToTreeNodes(global::misc.NativeMeshData* p0, global::misc.NativeMeshData* p1, global::misc.TreeNode* p2, global::NativeLayouts.NodePairList* p3)
    {
        return p2;
    }

    internal static global::mwNodePair* MoveNodePairsUninitialized(global::mwNodePair* p0, global::mwNodePair* p1, global::mwNodePair* p2, global::NativeLayouts.NodePairAllocator* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwRotationAxisNode* MoveRotationAxisNodesUninitialized(global::cncsim.mwRotationAxisNode* p0, global::cncsim.mwRotationAxisNode* p1, global::cncsim.mwRotationAxisNode* p2, global::NativeLayouts.StockListEnd* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwStockNode* MoveStockNodesUninitialized(global::cncsim.mwStockNode* p0, global::cncsim.mwStockNode* p1, global::cncsim.mwStockNode* p2, global::NativeLayouts.StockAllocator* p3)
    {
        return p0;
    }

    internal static global::MATH.MathVertex* MoveVertexRange(global::MATH.MathVertex* p0, global::MATH.MathVertex* p1, global::MATH.MathVertex* p2, global::NativeLayouts.VertexAllocator* p3)
    {
        return p0;
    }

    internal static bool Point3Equal(global::cadcam.Point3* p0, global::cadcam.Point3* p1)
    {
        float* a = (float*)p0, b = (float*)p1;
        return a[0] == b[0] && a[1] == b[1] && a[2] == b[2];
    }

    /// <summary>
    /// Windows fills the caller's buffer and writes the byte count through p6. This stub always
    /// returns 0, the failure value, and writes neither the buffer nor the count.
    /// </summary>
    internal static int QueryActCtxW(uint p0, void* p1, void* p2, uint p3, void* p4, ulong p5, ulong* p6)
    {
        return default(int);
    }

    internal static void ReleaseGcRootHolderA(global::msclr.GcRootHolderA* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void ReleaseGcRootHolderB(global::msclr.GcRootHolderB* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void ReleaseGcRootHolderC(global::msclr.GcRootHolderC* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void ReleaseGcRootHolderD(global::msclr.GcRootHolderD* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void ReleaseGcRootHolderE(global::msclr.GcRootHolderE* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void ReleaseListIterator(global::NativeLayouts.NativeBlob8Part04* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void ResetBovNode(global::NativeLayouts.NativeBlob8Part15* p0)
    {
    }

    internal static global::cadcam.PointHandle* ResolvePointHandle(global::cadcam.PointIterator* p0)
    {
        return null;
    }

    internal static void TidyElements(global::NativeLayouts.ItemNode* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyHandleList(global::HandleList* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyIntStorage(global::NativeLayouts.IntStorage* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyListNodeStorage(global::NativeLayouts.ListNodeStorage* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyListStorage(global::NativeLayouts.ListStorage* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyMachineItems(global::NativeLayouts.MachineItemContainer* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyMachineVector(global::NativeLayouts.NativeDdsObject* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyNodePairContainer(global::NativeLayouts.NodePairContainer* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyNodeStorage(global::NativeLayouts.NodeStorage* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyRecordStorage(global::NativeLayouts.RecordStorage* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyRecords(global::RecordVector* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyStockIterable(global::NativeLayouts.StockIterable* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyThreadDataStorage(global::NativeLayouts.ThreadDataStorage* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TidyVertexStorage(global::NativeLayouts.VertexStorage* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static void TryEmplaceKey(global::KeyedMap* p0, global::KeyedMapEntry* p1, int* p2)
    {
    }

    internal static void TryEmplaceKeyAlt(global::KeyedMap* p0, global::KeyedMapEntry* p1, int* p2)
    {
    }

    internal static global::NativeLayouts.MachineGeometryNodeRef* UncheckedMoveElements(global::NativeLayouts.MachineGeometryNodeRef* p0, global::NativeLayouts.MachineGeometryNodeRef* p1, global::NativeLayouts.MachineGeometryNodeRef* p2, global::ElementAllocator* p3)
    {
        return p0;
    }

    internal static global::RecordRef* UncheckedMoveRecords(global::RecordRef* p0, global::RecordRef* p1, global::RecordRef* p2, global::RecordAllocator* p3)
    {
        return p0;
    }

    internal static global::misc.Element16* UninitializedCopyElement16(global::misc.Element16* p0, global::misc.Element16* p1, global::misc.Element16* p2, global::NativeLayouts.Element16Allocator* p3)
    {
        return p0;
    }

    internal static global::misc.Element16* UninitializedMoveElement16(global::misc.Element16* p0, global::misc.Element16* p1, global::misc.Element16* p2, global::NativeLayouts.Element16Allocator* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwRefineBox* UninitializedMoveRefineBoxes(global::cncsim.mwRefineBox* p0, global::cncsim.mwRefineBox* p1, global::cncsim.mwRefineBox* p2, global::NativeLayouts.RefineBoxAllocator* p3)
    {
        return p0;
    }

    internal static void __ExceptionPtrCopy(void* p0, void* p1)
    {
        Helper.CopyReferent(p0, p1);
    }

    internal static void __ExceptionPtrDestroy(void* p0)
    {
        NativeHeap.ReleasePayload(p0);
    }

    internal static long _time64(long* p0)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (p0 != null) *(long*)p0 = now;
        return (long)now;
    }

    internal static void aezl(global::misc.mwException* p0)
    {
    }

    internal static void afaa(global::misc.autoPtrData* p0)
    {
    }

    internal static global::NativeLayouts.NativeStringKey* afeu(global::NativeLayouts.NativeStringKey* p0, global::NativeLayouts.NativeStringKey* p1)
    {
        return p0;
    }

    internal static void afhj(global::NativeLayouts.RecordStorage* p0)
    {
    }

    internal static void afpw(global::cadcam.Point3* p0, global::cadcam.Point3* p1)
    {
    }

    internal static void afta(global::NativeLayouts.we* p0)
    {
    }

    internal static void afug(global::XlVertex* p0, global::XlVertex* p1)
    {
    }

    internal static void afug(global::cadcam.XlVertex* p0, global::cadcam.XlVertex* p1)
    {
    }

    internal static void afug(global::cadcam.XlVertex* p0)
    {
    }

    internal static void afuk(global::cadcam.XiHandle* p0, global::cadcam.XiHandle* p1)
    {
    }

    internal static void afvb(global::cadcam.Point3* p0, global::cadcam.Point3* p1, global::cadcam.Point3* p2, global::NativeLayouts.PointAllocator* p3)
    {
    }

    internal static void* afvp(ulong p0)
    {
        return (void*)NativeHeap.Allocate((ulong)p0);
    }

    internal static global::cadcam.XiHandle* afwq(global::cadcam.XiHandle* p0, global::cadcam.XiHandle* p1, global::cadcam.XiHandle* p2, global::NativeLayouts.SbyteVectorBase* p3)
    {
        return p0;
    }

    internal static global::cadcam.XlVertex* afws(global::cadcam.XlVertex* p0, global::cadcam.XlVertex* p1, global::cadcam.XlVertex* p2, global::NativeLayouts.yg* p3)
    {
        return p0;
    }

    internal static global::cadcam.Vector3* afwu(global::cadcam.Vector3* p0, global::cadcam.Vector3* p1, global::cadcam.Vector3* p2, global::NativeLayouts.ye* p3)
    {
        return p0;
    }

    internal static void afyx(global::NativeLayouts.NodePointer* p0, uint p1)
    {
    }

    internal static void agar(global::cncsim.mwCollisionInfo* p0, global::cncsim.mwCollisionInfo* p1)
    {
    }

    internal static void agbb(global::sk* p0, global::sk* p1)
    {
    }

    internal static ulong* agbi(ulong* p0, ulong* p1, ulong* p2, global::NativeLayouts.ULongAllocator* p3)
    {
        return p0;
    }

    internal static void agdh(global::NativeLayouts.akj* p0)
    {
    }

    internal static void agdr(global::misc.NativeMatrixD* p0)
    {
    }

    internal static void agdy(global::misc.NativeMatrix* p0)
    {
    }

    internal static void agiz(global::misc.apg.const_iterator* p0)
    {
    }

    internal static void agnv(global::NativeLayouts.asf* p0)
    {
    }

    internal static void agoe(global::NativeLayouts.asg* p0)
    {
    }

    internal static void agof(global::NativeLayouts.ash* p0)
    {
    }

    internal static void agog(global::NativeLayouts.asi* p0)
    {
    }

    internal static void agoh(global::NativeLayouts.asj* p0)
    {
    }

    internal static void agwx(global::misc.asc* p0)
    {
    }

    internal static void agxa(global::misc.amx* p0)
    {
    }

    internal static void agxo(global::misc.xo* p0)
    {
    }

    internal static void agxr(global::misc.amw* p0)
    {
    }

    internal static void agyg(global::misc.NativePolyLine* p0)
    {
    }

    internal static void agyn(global::misc.amt* p0)
    {
    }

    internal static void agyr(global::misc.vy* p0)
    {
    }

    internal static void agyy(global::misc.aoo* p0, global::misc.aoo* p1)
    {
    }

    internal static void agzd(global::misc.ayo* p0)
    {
    }

    internal static void agzz(global::cadcam.Vector3* p0, global::cadcam.Vector3* p1)
    {
    }

    internal static void ahao(global::NativeLayouts.axg* p0, global::NativeLayouts.avw* p1)
    {
    }

    internal static global::NativeLayouts.baq* ahfv(global::NativeLayouts.bas* p0, long p1, long p2)
    {
        return null;
    }

    internal static global::NativeLayouts.yj* ahfx(global::NativeLayouts.yl* p0, long p1, long p2)
    {
        return null;
    }

    internal static float ahkj(global::cadcam.FloatValue* p0, global::cadcam.FloatValue* p1)
    {
        return default(float);
    }

    internal static float ahkj(global::cadcam.Point3* p0, global::cadcam.Point3* p1)
    {
        return default(float);
    }

    internal static void ahmm(global::asc* p0, global::asc* p1)
    {
    }

    internal static void ahpw(global::NativeLayouts.bko* p0, global::MeldeRix.CachingAbstractRenderer.AbstractRendererCall** p1)
    {
    }

    internal static void ahpx(global::NativeLayouts.bko* p0)
    {
    }

    internal static global::MeldeRix.CachingAbstractRenderer.AbstractRendererCall** ahpy(global::NativeLayouts.bko* p0)
    {
        return null;
    }

    internal static global::MeldeRix.CachingAbstractRenderer.AbstractRendererCall** ahqv(global::NativeLayouts.bkr* p0)
    {
        return null;
    }

    internal static void ahuw(global::cncsim.mwEngine* p0, global::System.IO.StreamWriter p1)
    {
    }

    internal static void ahxf(global::NativeLayouts.NodePairContainer* p0, global::NativeLayouts.NodePairContainer* p1)
    {
    }

    internal static void ahxq(global::NativeLayouts.bmi* p0, global::NativeLayouts.bmi* p1)
    {
    }

    internal static void ahyr(global::NativeLayouts.bmv* p0)
    {
    }

    internal static void ahzo(global::NativeLayouts.bms* p0)
    {
    }

    internal static void ahzq(global::NativeLayouts.bnd* p0)
    {
    }

    internal static void aifb(global::misc.NativeEngineHandle* p0)
    {
    }

    internal static void aiqd(global::misc.NativeEngineHandle* p0, global::misc.NativeEngineHandle* p1)
    {
    }

    internal static long airu(global::NativeLayouts.bmw* p0, int* p1)
    {
        return default(long);
    }

    internal static global::NativeLayouts.bok* airv(global::NativeLayouts.bok* p0, global::NativeLayouts.bok* p1, global::NativeLayouts.bok* p2, global::NativeLayouts.bol* p3)
    {
        return p0;
    }

    internal static void aism(global::NativeLayouts.GeometryNodeSource* p0, global::cncsim.mwMachineGeometryNode* p1)
    {
    }

    internal static void aist(global::NativeLayouts.StockIterable* p0, global::cncsim.mwStockNode* p1)
    {
    }

    internal static void aivr(global::NativeLayouts.NativeBlob8Part15* p0)
    {
    }

    internal static global::cncsim.mwMachineGeometryNode* aiwh(global::cncsim.mwMachineGeometryNode* p0, global::cncsim.mwMachineGeometryNode* p1, global::cncsim.mwMachineGeometryNode* p2, global::NativeLayouts.boa* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwStockNode* aiwk(global::cncsim.mwStockNode* p0, global::cncsim.mwStockNode* p1, global::cncsim.mwStockNode* p2, global::NativeLayouts.bny* p3)
    {
        return p0;
    }

    internal static long aizs(global::NativeLayouts.bsp* p0)
    {
        return default(long);
    }

    internal static void aizu(global::NativeLayouts.NativeBlob8Part02* p0)
    {
    }

    internal static void ajad(global::vw* p0)
    {
    }

    internal static void ajgf(global::misc.NativeGeometryData* p0)
    {
    }

    internal static void ajgh(global::misc.NativeLine* p0)
    {
    }

    internal static void ajgl(global::misc.NativeArc* p0)
    {
    }

    internal static void ajgo(global::misc.NativeContour* p0)
    {
    }

    internal static void ajgq(global::misc.NativeHelix* p0)
    {
    }

    internal static void ajha(global::NativeLayouts.rq* p0, global::NativeLayouts.Block8Slot40* p1, global::NativeLayouts.Block8Slot09 p2, global::cadcam.Vector3* p3)
    {
    }

    internal static void ajjz(global::sp_counted_base* p0)
    {
    }

    internal static void ajms(global::boost.thread* p0)
    {
    }

    internal static void ajov(global::mwSpaceMouseEventHandler* p0)
    {
    }

    internal static void ajpu(global::clk* p0, global::cll* p1)
    {
    }

    internal static void ajqe(global::cjn* p0, global::error_info_container* p1)
    {
    }

    internal static global::NativeLayouts.SizeStorage* ajqm(global::NativeLayouts.SizeStorage* p0, global::NativeLayouts.SizeStorage* p1)
    {
        return p0;
    }

    internal static void ajrg(global::ckm* p0)
    {
    }

    internal static void ajrp(global::clj* p0)
    {
    }

    internal static void ajru(global::clk* p0)
    {
    }

    internal static void ajsr(global::ckm* p0, global::ckm* p1)
    {
    }

    internal static long ajuk(global::cnm* p0)
    {
        return default(long);
    }

    internal static void ajum(global::NativeBlob8Part21* p0)
    {
    }

    internal static void ajwc(global::ciy* p0, global::ciy* p1, global::cnj* p2)
    {
    }

    internal static global::cll* akgi(global::cll* p0, global::cll* p1, global::cll* p2, global::cnl* p3)
    {
        return p0;
    }

    internal static ulong akwr(global::NativeLayouts.NativeStringKey* p0, global::NativeLayouts.NativeStringKey* p1, ulong p2)
    {
        return default(ulong);
    }

    internal static void akwx(global::NativeLayouts.TranslationAxisVector* p0)
    {
    }

    internal static void akxi(global::NativeLayouts.ToolVector* p0)
    {
    }

    internal static void akxj(global::NativeLayouts.TouchingInfoVector* p0)
    {
    }

    internal static void akxk(global::NativeLayouts.StVector* p0)
    {
    }

    internal static void akxl(global::NativeLayouts.SqVector* p0)
    {
    }

    internal static void akxm(global::NativeLayouts.SvVector* p0)
    {
    }

    internal static void akxn(global::NativeLayouts.GeometryVector* p0)
    {
    }

    internal static void albk(global::cncsim.mwTouchingInfo* p0, global::cncsim.mwTouchingInfo* p1, global::NativeLayouts.TouchingInfoIter* p2)
    {
    }

    internal static void albl(global::NativeLayouts.StNode* p0, global::NativeLayouts.StNode* p1, global::NativeLayouts.StIter* p2)
    {
    }

    internal static void albm(global::NativeLayouts.SqNode* p0, global::NativeLayouts.SqNode* p1, global::NativeLayouts.SqIter* p2)
    {
    }

    internal static void alcj(global::NativeLayouts.TranslationAxisVector* p0, global::cncsim.mwTranslationAxisNode* p1)
    {
    }

    internal static void alco(global::NativeLayouts.ToolVector* p0, global::cncsim.mwToolNode* p1)
    {
    }

    internal static void alct(global::NativeLayouts.GeometryVector* p0, global::cncsim.mwGeometryNode* p1)
    {
    }

    internal static global::cncsim.mwTranslationAxisNode* algf(global::cncsim.mwTranslationAxisNode* p0, global::cncsim.mwTranslationAxisNode* p1, global::cncsim.mwTranslationAxisNode* p2, global::NativeLayouts.TranslationAxisAllocator* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwToolNode* algh(global::cncsim.mwToolNode* p0, global::cncsim.mwToolNode* p1, global::cncsim.mwToolNode* p2, global::NativeLayouts.ToolAllocator* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwGeometryNode* algj(global::cncsim.mwGeometryNode* p0, global::cncsim.mwGeometryNode* p1, global::cncsim.mwGeometryNode* p2, global::NativeLayouts.GeometryAllocator* p3)
    {
        return p0;
    }

    internal static bool alxo(global::cadcam.Point3* p0, global::cadcam.Point3* p1)
    {
        return false;
    }

    internal static void amtm(global::NativeLayouts.IntStorage* p0, int* p1)
    {
    }

    internal static void amtq(global::NativeLayouts.RecordStorage* p0, global::cadcam.Point3* p1)
    {
    }

    internal static void amul(global::GougeReportVector* p0)
    {
    }

    internal static void amuw(global::MeshCollisionReportVector* p0)
    {
    }

    internal static float amxp(global::MATH.NativeQuaternion* p0)
    {
        return default(float);
    }

    internal static void amxu(global::NativeMachineNode* p0)
    {
    }

    internal static void amxy(global::misc.NativeRenderingPipelineAccess* p0)
    {
    }

    internal static void amyd(global::misc.NativeWindowInvalidator* p0)
    {
    }

    internal static void amyh(global::misc.NativeTreeSyncCallback* p0)
    {
    }

    internal static void amyl(global::misc.NativeInvokeHandler* p0)
    {
    }

    internal static void amyv(global::misc.NativeObject2* p0)
    {
    }

    internal static void amyz(global::misc.NativeOpenGLContextState* p0)
    {
    }

    internal static void anam(global::cadcam.Point3* p0, global::cadcam.Point3* p1, global::cadcam.Point3* p2)
    {
    }

    internal static int* anar(int* p0, int* p1, int* p2, global::NativeLayouts.IntAllocator* p3)
    {
        return p0;
    }

    internal static int* andg(int* p0, int* p1, int* p2)
    {
        return p0;
    }

    internal static double* andl(double* p0, double* p1, double* p2)
    {
        return p0;
    }

    internal static global::cadcam.Point3* andv(global::cadcam.Point3* p0, global::cadcam.Point3* p1, global::cadcam.Point3* p2, global::NativeLayouts.PointAllocator* p3)
    {
        return p0;
    }

    internal static void anei(global::MeldeRix.GougeReport* p0, uint p1)
    {
    }

    internal static void anfn(global::NativeLayouts.RefineLayoutStorage* p0, global::NativeLayouts.RefineLayoutStorage* p1)
    {
    }

    internal static void anfx(global::NativeLayouts.RefineLayoutStorage* p0)
    {
    }

    internal static void anpw(global::NativeLayouts.dyu* p0, global::NativeLayouts.NativeBlob104Part02* p1)
    {
    }

    internal static bool anwi(global::cncsim.mwNodeType p0)
    {
        return false;
    }

    internal static void anxm(global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* p0, global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* p1)
    {
    }

    internal static void anxp(global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* p0, global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* p1)
    {
    }

    internal static void anyh(global::NativeLayouts.exk* p0, global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* p1)
    {
    }

    internal static void anym(global::NativeLayouts.exl* p0, global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* p1)
    {
    }

    internal static void anys(global::NativeLayouts.NativeDdsObject* p0, global::NativeLayouts.bmi* p1)
    {
    }

    internal static void anyu(global::NativeLayouts.bmi* p0, global::NativeLayouts.bmu* p1)
    {
    }

    internal static void aoaa(global::NativeLayouts.exk* p0)
    {
    }

    internal static void aoag(global::NativeLayouts.exl* p0)
    {
    }

    internal static long aodb(global::NativeLayouts.exu* p0)
    {
        return default(long);
    }

    internal static long aodi(global::NativeLayouts.exv* p0)
    {
        return default(long);
    }

    internal static long aodl(global::NativeLayouts.dyl* p0)
    {
        return default(long);
    }

    internal static void aodn(global::NativeLayouts.NativeBlob8Part18* p0)
    {
    }

    internal static void aodu(global::NativeLayouts.NativeBlob8Part16* p0)
    {
    }

    internal static long aofr(global::NativeLayouts.ewy* p0, global::misc.mwstring* p1)
    {
        return default(long);
    }

    internal static void aogb(global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* p0, global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* p1, global::NativeLayouts.eyc* p2)
    {
    }

    internal static void aogc(global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* p0, global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* p1, global::NativeLayouts.eyf* p2)
    {
    }

    internal static void aogp(global::NativeLayouts.ezv* p0, uint p1)
    {
    }

    internal static void aoje(global::NativeLayouts.NativeBlob8Part03* p0)
    {
    }

    internal static int* aojz(int* p0, int* p1, int* p2, global::NativeLayouts.IntAllocator* p3)
    {
        return p0;
    }

    internal static global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* aokj(global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* p0, global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* p1, global::cncsim.experimental.mwJobSetupExportNodes.StockSetupExportNodes* p2, global::NativeLayouts.eyc* p3)
    {
        return p0;
    }

    internal static global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* aokl(global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* p0, global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* p1, global::cncsim.experimental.mwJobSetupExportNodes.ToolSetupExportNodes* p2, global::NativeLayouts.eyf* p3)
    {
        return p0;
    }

    internal static global::cncsim.mwToolNode* aolu(global::cncsim.mwToolNode* p0, global::cncsim.mwToolNode* p1, global::cncsim.mwToolNode* p2, global::NativeLayouts.dbw* p3)
    {
        return p0;
    }

    internal static global::NativeLayouts.bmu* aolv(global::NativeLayouts.bmu* p0, global::NativeLayouts.bmu* p1, global::NativeLayouts.bmu* p2, global::NativeLayouts.bnl* p3)
    {
        return p0;
    }

    internal static void aoml(global::NativeLayouts.NativeBlob8Part18* p0)
    {
    }

    internal static void aoov(global::Component.Initializer* p0)
    {
    }

    internal static void aosq(global::NativeLayouts.ffz* p0, global::Component_LightingDirectional** p1)
    {
    }

    internal static void aote(global::fgk* p0, global::NativeLayouts.SizeStorage* p1)
    {
    }

    internal static void aotr(global::fgi* p0)
    {
    }

    internal static void aotv(global::NativeLayouts.ffz* p0)
    {
    }

    internal static void aouc(global::fgj* p0)
    {
    }

    internal static void aoup(global::fgk* p0)
    {
    }

    internal static void aovx(global::NativeLayouts.fgc* p0)
    {
    }

    internal static long aoww(global::NativeLayouts.fgt* p0)
    {
        return default(long);
    }

    internal static void aoxg(global::NativeBlob8Part20* p0)
    {
    }

    internal static void aoyh(global::NativeLayouts.fgc* p0, global::NativeLayouts.fgc* p1, global::NativeLayouts.fgc._Copy_tag p2)
    {
    }

    internal static void aoyq(global::NativeLayouts.SizeStorage* p0, global::NativeLayouts.SizeStorage* p1, global::NativeLayouts.fgv* p2)
    {
    }

    internal static void apae(global::fgj* p0, global::Component** p1, global::Component** p2, global::NativeLayouts.forward_iterator_tag p3)
    {
    }

    internal static void apaj(global::fgk* p0, global::NativeLayouts.SizeStorage* p1, global::NativeLayouts.SizeStorage* p2, global::NativeLayouts.forward_iterator_tag p3)
    {
    }

    internal static global::NativeLayouts.SizeStorage* apam(global::NativeLayouts.SizeStorage* p0, global::NativeLayouts.SizeStorage* p1, global::NativeLayouts.SizeStorage* p2, global::NativeLayouts.fgv* p3)
    {
        return p0;
    }

    internal static global::Component_LightingDirectional** apau(global::Component_LightingDirectional** p0, global::Component_LightingDirectional** p1, global::Component_LightingDirectional** p2, global::fgo* p3)
    {
        return p0;
    }

    internal static global::NativeLayouts.SizeStorage* apax(global::NativeLayouts.SizeStorage* p0, global::NativeLayouts.SizeStorage* p1, global::NativeLayouts.SizeStorage* p2, global::NativeLayouts.fgv* p3)
    {
        return p0;
    }

    internal static global::Component** apcc(global::Component** p0, global::Component** p1, global::Component** p2, global::fgq* p3)
    {
        return p0;
    }

    internal static global::NativeLayouts.NativeBlob72Part01* apcn(global::NativeLayouts.fgt* p0, global::NativeLayouts.fho* p1)
    {
        return null;
    }

    internal static void apea(global::NativeLayouts.bnd* p0, global::cncsim.mwStockNode* p1)
    {
    }

    internal static global::cncsim.mwStockNode* apgg(global::cncsim.mwStockNode* p0, global::cncsim.mwStockNode* p1, global::cncsim.mwStockNode* p2, global::NativeLayouts.bny* p3)
    {
        return p0;
    }

    internal static void apjm(global::NativeLayouts.RecordStorage* p0, global::cadcam.Point3* p1)
    {
    }

    internal static long apkx(global::NativeLayouts.arf* p0, long* p1)
    {
        return default(long);
    }

    internal static void aplz(global::NativeLayouts.aps* p0, global::NativeLayouts.bba* p1, long* p2)
    {
    }

    internal static global::cadcam.XlVertex* apmb(global::cadcam.XlVertex* p0, global::cadcam.XlVertex* p1, global::cadcam.XlVertex* p2, global::NativeLayouts.yg* p3)
    {
        return p0;
    }

    internal static void apmh(global::NativeLayouts.we* p0, global::cadcam.XlVertex* p1)
    {
    }

    internal static global::cadcam.XlVertex* apmz(global::cadcam.XlVertex* p0, ulong p1, global::NativeLayouts.yg* p2)
    {
        return p0;
    }

    internal static void apnr(global::NativeLayouts.NativeBlob8Part06* p0)
    {
    }

    internal static void apox(global::mi* p0)
    {
    }

    internal static void aprz(global::cadcam.hq* p0, global::cadcam.Point3* p1, ulong p2, int p3)
    {
    }

    internal static void apty(global::PointVector* p0, global::cadcam.cotangent_cost.mwTPoint3dTInd* p1)
    {
    }

    internal static void apud(global::cadcam.cotangent_cost.mwTPoint3dTInd* p0, global::cadcam.cotangent_cost.mwTPoint3dTInd* p1)
    {
    }

    internal static void apue(global::NativeLayouts.fro* p0)
    {
    }

    internal static void apuo(global::NativeLayouts.na* p0)
    {
    }

    internal static void apuw(global::NativeLayouts.frq* p0)
    {
    }

    internal static void apve(global::PointVector* p0)
    {
    }

    internal static void apws(global::FrgVector* p0, global::cadcam.cotangent_cost.FrgSegment* p1)
    {
    }

    internal static void apww(global::cadcam.cotangent_cost.FrgSegment* p0, global::cadcam.cotangent_cost.FrgSegment* p1)
    {
    }

    internal static void apyg(global::NativeLayouts.XlVertexVector* p0, global::XlVertex* p1)
    {
    }

    internal static void apyu(global::UintVector* p0, uint* p1)
    {
    }

    internal static void aqbg(global::cadcam.hq* p0)
    {
    }

    internal static void aqdt(global::cadcam.cotangent_cost.mwTPoint3dTInd* p0, global::cadcam.cotangent_cost.mwTPoint3dTInd* p1, global::cadcam.cotangent_cost.mwTPoint3dTInd* p2, global::Point3dTIndAllocator* p3)
    {
    }

    internal static global::cadcam.cotangent_cost.mwTPoint3dTInd* aqdv(global::cadcam.cotangent_cost.mwTPoint3dTInd* p0, ulong p1, global::Point3dTIndAllocator* p2)
    {
        return p0;
    }

    internal static global::cadcam.cotangent_cost.FrgSegment* aqea(global::cadcam.cotangent_cost.FrgSegment* p0, global::cadcam.cotangent_cost.FrgSegment* p1, global::cadcam.cotangent_cost.FrgSegment* p2, global::FrzContainer* p3)
    {
        return p0;
    }

    internal static void aqfz(global::FrgVector* p0, global::cadcam.cotangent_cost.FrgSegment* p1, global::cadcam.cotangent_cost.FrgSegment* p2, global::NativeLayouts.forward_iterator_tag p3)
    {
    }

    internal static global::cadcam.cotangent_cost.FrgSegment* aqgy(global::cadcam.cotangent_cost.FrgSegment* p0, global::cadcam.cotangent_cost.FrgSegment* p1, global::cadcam.cotangent_cost.FrgSegment* p2, global::FrzContainer* p3)
    {
        return p0;
    }

    internal static global::cadcam.cotangent_cost.mwTPoint3dTInd* aqgz(global::cadcam.cotangent_cost.mwTPoint3dTInd* p0, global::cadcam.cotangent_cost.mwTPoint3dTInd* p1, global::cadcam.cotangent_cost.mwTPoint3dTInd* p2, global::Point3dTIndAllocator* p3)
    {
        return p0;
    }

    internal static uint* aqha(uint* p0, uint* p1, uint* p2, global::UintAllocator* p3)
    {
        return p0;
    }

    internal static global::XlVertex* aqjr(global::XlVertex* p0, global::XlVertex* p1, global::XlVertex* p2, global::XlVertexAllocator* p3)
    {
        return p0;
    }

    internal static void aqrk(long* p0, int p1, int p2)
    {
    }

    internal static void aqsc(global::OpenGLContextState* p0)
    {
    }

    internal static void aqsg(global::MeldeRix.OpenGLContextRestorer* p0)
    {
    }

    internal static void arct(global::NativeLayouts.NativeBlob8Part01* p0)
    {
    }

    internal static long arew(global::NativeLayouts.dlc* p0)
    {
        return default(long);
    }

    internal static void arfc(global::misc.NativeFrameCache* p0)
    {
    }

    internal static void arii(global::NativeLayouts.NativeBlob8Part12* p0)
    {
    }

    internal static void arin(global::NativeLayouts.NativeBlob8Part13* p0)
    {
    }

    internal static void ariy(global::NativeLayouts.dks* p0, global::NativeLayouts.dlx* p1, bool p2, global::VerifierUtil.mwvIndexedAbstractRenderer** p3, global::NativeLayouts._Not_a_node_tag p4)
    {
    }

    internal static void arjn(global::NativeLayouts.NativeRefineLayout* p0, global::RefineBox* p1, global::RefineBox* p2, global::NativeLayouts.forward_iterator_tag p3)
    {
    }

    internal static global::RefineBox* arjq(global::RefineBox* p0, global::RefineBox* p1, global::RefineBox* p2, global::NativeLayouts.dlp* p3)
    {
        return p0;
    }

    internal static long arkg(global::NativeLayouts.ListRootRef* p0, int* p1)
    {
        return default(long);
    }

    internal static void arkt(global::NativeLayouts.NativeBlob8Part01* p0)
    {
    }

    internal static global::NativeLayouts.dla* arll(global::NativeLayouts.dlc* p0, global::VerifierUtil.mwvIndexedAbstractRenderer** p1)
    {
        return null;
    }

    internal static void armv(global::MeldeRix.SimStreamAbstractRendererNativeImpl.TriangulationData* p0)
    {
    }

    internal static void ashv(global::ud* p0)
    {
    }

    internal static double asku(global::nc* p0)
    {
        return default(double);
    }

    internal static double askv(global::nc* p0)
    {
        return default(double);
    }

    internal static bool asky(global::nc* p0)
    {
        return false;
    }

    internal static void asov(global::sl* p0)
    {
    }

    internal static global::sg* asqe(global::sf* p0)
    {
        return null;
    }

    internal static void asrp(global::auy* p0)
    {
    }

    internal static global::uo* asru(global::ur* p0, long p1, long p2)
    {
        return null;
    }

    internal static global::awg* assc(global::awi* p0, long p1, long p2)
    {
        return null;
    }

    internal static void astc(global::sk* p0)
    {
    }

    internal static void aswv(global::DoubleValue* p0, global::DoubleValue* p1)
    {
    }

    internal static void atbq(global::inl* p0)
    {
    }

    internal static void atbu(global::inm* p0)
    {
    }

    internal static void atby(global::inn* p0)
    {
    }

    internal static void atcc(global::ino* p0)
    {
    }

    internal static void atmi(global::misc.mwCriticalSection* p0)
    {
    }

    internal static global::NativeLayouts.NativeStringKey* atoi(global::cncsim.mwMachineItemNode* p0)
    {
        return null;
    }

    internal static void atpa(global::cncsim.mwSimulationOptions* p0)
    {
    }

    internal static void atpa(global::cncsim.mwSimulationOptions* p0, global::cncsim.mwSimulationOptions* p1)
    {
    }

    internal static void atpx(global::measures.mwMeasurable* p0, global::measures.mwUnitsFactory.Units p1, bool p2)
    {
    }

    internal static void atrc(global::mwToolVisitor* p0)
    {
    }

    internal static void atrm(global::misc.mwCriticalSection* p0)
    {
    }

    internal static void atrn(global::misc.mwCriticalSection* p0)
    {
    }

    internal static void atrq(global::NativeLayouts.ios_base* p0, int p1, int p2)
    {
    }

    internal static void atsv(global::thread_data_base* p0)
    {
    }

    internal static float atuy(double p0)
    {
        return default(float);
    }

    internal static void atyv(global::VerifierUtil.mwShaderRenderer.Object* p0)
    {
    }

    internal static void atyx(global::VerifierUtil.mwShaderRenderer.Object* p0, bool p1)
    {
    }

    internal static void atzc(global::VerifierUtil.mwShaderRenderer.Scene* p0)
    {
    }

    internal static void atzk(global::VerifierUtil.mwShaderRenderer.View* p0)
    {
    }

    internal static void atzq(global::VerifierUtil.mwShaderRenderer.View* p0, bool p1)
    {
    }

    internal static long aubc(global::NativeLayouts.ou* p0, char* p1, long p2)
    {
        return default(long);
    }

    internal static long aubd(global::NativeLayouts.ou* p0, char* p1, long p2)
    {
        return default(long);
    }

    internal static float aucn(double p0)
    {
        return default(float);
    }

    internal static void auld(global::winCpuTickTimer* p0)
    {
    }

    internal static void bfda(global::NativeLayouts.NativeStringKey* p0, global::NativeLayouts.NativeStringKey* p1)
    {
    }

    internal static void bfdc(global::NativeLayouts.SizeStorage* p0, global::NativeLayouts.SizeStorage* p1)
    {
    }

    internal static void bfry(global::StockSetupExportNodes* p0, global::StockSetupExportNodes* p1)
    {
    }

    internal static void bfrz(global::ToolSetupExportNodes* p0, global::ToolSetupExportNodes* p1)
    {
    }

    internal static ushort fgetwc(global::_iobuf* p0)
    {
        return 0xFFFF; // end of file: the stand-in has no files
    }

    /// <summary>
    /// The C runtime writes the character to the stream and returns WEOF on a write error. This
    /// stub writes nothing, ignores the stream and always returns the character, so every write
    /// looks successful.
    /// </summary>
    internal static int fputwc(char p0, global::_iobuf* p1)
    {
        return p0;
    }

    internal static char* memmove(sbyte* p0, sbyte* p1, ulong p2)
    {
        Buffer.MemoryCopy(p1, p0, (long)p2, (long)p2);
        return (char*)p0;
    }

    internal static char* memmove(void* p0, void* p1, ulong p2)
    {
        Buffer.MemoryCopy(p1, p0, (long)p2, (long)p2);
        return (char*)p0;
    }

    /// <summary>
    /// The C runtime pushes the character back onto the stream and returns it on success. This stub
    /// pushes nothing back and always returns 0xFFFF, the WEOF failure value, so a following fgetwc
    /// still reports end of file.
    /// </summary>
    internal static int ungetwc(ushort p0, global::_iobuf* p1)
    {
        return 0xFFFF;
    }

    private static readonly void* ProcessHeap = NativeHeap.Allocate(16);
}
