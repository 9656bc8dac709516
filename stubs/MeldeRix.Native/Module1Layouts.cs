// Stand-in for the native layouts that the Module1 pieces use through pointers: opaque structs in the
// namespaces the pieces name. The pieces read them at literal offsets, so no fields are needed.

public partial struct Block24Slot01 { }
public partial struct Block24Slot02 { }
public partial struct Block24Slot16 { }
public partial struct Block24Slot36 { }
public partial struct Block24Slot37 { }
public partial struct Block24Slot41 { }
public partial struct Block24Slot42 { }
public partial struct Block24Slot47 { }
public partial struct Block24Slot51 { }
public partial struct Block24Slot52 { }
public partial struct Block24Slot54 { }
public partial struct Block24Slot57 { }
public partial struct Block24Slot58 { }
public partial struct Block24Slot59 { }
public partial struct Block24Slot63 { }
public partial struct Block24Slot64 { }
public partial struct Block8Slot01 { }
public partial struct Block8Slot03 { }
public partial struct Block8Slot06 { }
public partial struct Block8Slot07 { }
public partial struct Block8Slot20 { }
public partial struct Block8Slot25 { }
public partial struct Block8Slot33 { }
public partial struct Block8Slot35 { }
public partial struct Block8Slot36 { }
public partial struct Block8Slot38 { }
public partial struct Block8Slot50 { }
public partial struct Block8Slot51 { }
public partial struct Block8Slot56 { }
public partial struct Block8Slot63 { }
public partial struct CheckPixelFunctor { }
public partial struct Component { }
public partial struct Component_LightingDirectional { }
public partial struct DktHandle { }
public partial struct DkuHandle { }
public partial struct DkvHandle { }
public partial struct DoubleValue { }
public partial struct EdgeInfoAllocator { }
public partial struct EdgeInfoVector { }
public partial struct EdgeInfoVectorVal { }
public partial struct ElementAllocator { }
public partial struct ElementStorage { }
public partial struct EngineHandleHolder { }
public partial struct EngineHandleTuple { }
public partial struct EngineMachineItemNodeCallbackHandle { }
public partial struct FlagHolder { }
public partial struct FloatContainerA { }
public partial struct FloatContainerB { }
public partial struct FrgVector { }
public partial struct FrgVectorVal { }
public partial struct FrzContainer { }
public partial struct GcHandleRef { }
public partial struct GeneralPointerTag { }
public partial struct GeneralTag { }
public partial struct GeometryNodeAllocator { }
public partial struct GeometryNodeCallbackHandle { }
public partial struct GeometryNodeStorage { }
public partial struct GougeReportAllocator { }
public partial struct GougeReportVector { }
public partial struct HandleList { }
public partial struct HandleSlot { }
public partial struct HandleSlotAllocator { }
public partial struct HandleSlotStorage { }
public partial struct KeyedMap { }
public partial struct KeyedMapEntry { }
public partial struct MachSimVerifierPointer { }
public partial struct MachineItemVectorStorage { }
public partial struct MachineTreeCallbackHandle { }
public partial struct MachineTreeStateCallbackHandle { }
public partial struct ManagedStringStream { }
public partial struct MeshCollisionReport { }
public partial struct MeshCollisionReportAllocator { }
public partial struct MeshCollisionReportVector { }
public partial struct MeshPredicate { }
public partial struct NativeAllocatorA { }
public partial struct NativeAllocatorB { }
public partial struct NativeBlob16Part20 { }
public partial struct NativeBlob16Part21 { }
public partial struct NativeBlob24Part11 { }
public partial struct NativeBlob24Part12 { }
public partial struct NativeBlob24Part32 { }
public partial struct NativeBlob24Part37 { }
public partial struct NativeBlob24Part42 { }
public partial struct NativeBlob24Part43 { }
public partial struct NativeBlob24Part46 { }
public partial struct NativeBlob24Part47 { }
public partial struct NativeBlob24Part49 { }
public partial struct NativeBlob24Part52 { }
public partial struct NativeBlob24Part53 { }
public partial struct NativeBlob24Part54 { }
public partial struct NativeBlob24Part58 { }
public partial struct NativeBlob24Part59 { }
public partial struct NativeBlob24Part69 { }
public partial struct NativeBlob64Part02 { }
public partial struct NativeBlob8Part20 { }
public partial struct NativeBlob8Part21 { }
public partial struct NativeBlob8Part28 { }
public partial struct NativeBlock02 { }
public partial struct NativeBlock03 { }
public partial struct NativeBlock04 { }
public partial struct NativeBlock05 { }
public partial struct NativeBlock107 { }
public partial struct NativeBlock108 { }
public partial struct NativeBlock109 { }
public partial struct NativeBlock110 { }
public partial struct NativeBlock114 { }
public partial struct NativeBlock115 { }
public partial struct NativeBlock120 { }
public partial struct NativeBlock123 { }
public partial struct NativeBlock13 { }
public partial struct NativeBlock14 { }
public partial struct NativeBlock19 { }
public partial struct NativeBlock20 { }
public partial struct NativeBlock21 { }
public partial struct NativeBlock25 { }
public partial struct NativeBlock26 { }
public partial struct NativeBlock35 { }
public partial struct NativeBlock36 { }
public partial struct NativeBlock37 { }
public partial struct NativeBlock38 { }
public partial struct NativeBlock55 { }
public partial struct NativeBlock79 { }
public partial struct NativeBlock80 { }
public partial struct NativeEntry { }
public partial struct NodeCursor { }
public partial struct NodeIterator { }
public partial struct NodeIteratorSource { }
public partial struct NodeList { }
public partial struct NodeListBase { }
public partial struct NodePairContainerHolder { }
public partial struct NodePairContainerTuple { }
public partial struct NodePairListEnd { }
public partial struct NodePairStorage { }
public partial struct NodePayload { }
public partial struct OperationListHandle { }
public partial struct ParameterAdapterHandle { }
public partial struct Point3Handle { }
public partial struct Point3dTIndAllocator { }
public partial struct PointCopyGuard { }
public partial struct PointVector { }
public partial struct PointVectorVal { }
public partial struct RecordAllocator { }
public partial struct RecordRef { }
public partial struct RecordVector { }
public partial struct RefineBox { }
public partial struct RefineNotifier { }
public partial struct ScalarPointerTag { }
public partial struct ScalarTag { }
public partial struct SimStreamAbstractRendererNativeImpl { }
public partial struct SimulationOptionsHolder { }
public partial struct SimulationOptionsTuple { }
public partial struct StockNodeAllocator { }
public partial struct StockNodeCallbackHandle { }
public partial struct StockNodeStorage { }
public partial struct StockSetupExportNodes { }
public partial struct ToolNodeCallbackHandle { }
public partial struct ToolSetupExportNodes { }
public partial struct UintAllocator { }
public partial struct UintVector { }
public partial struct UintVectorVal { }
public partial struct Vector3 { }
public partial struct VertexData_ColorRGBA { }
public partial struct VoidCallbackHandle { }
public partial struct XlVertex { }
public partial struct XlVertexAllocator { }
public partial struct XlVertexStorage { }
public partial struct _GUID { }
public partial struct _SECURITY_ATTRIBUTES { }
public partial struct _iobuf { }
public partial struct ahw { }
public partial struct aoe { }
public partial struct aoh { }
public partial struct arz { }
public partial struct asc { }
public partial struct auq { }
public partial struct auw { }
public partial struct auy { }
public partial struct awf { }
public partial struct awg { }
public partial struct awh { }
public partial struct awi { }
public partial struct axd { }
public partial struct axt { }
public partial struct axz { }
public partial struct bak { }
public partial struct bal { }
public partial struct boost_foreach_argument_dependent_lookup_hack { }
public partial struct cgr { }
public partial struct cik { }
public partial struct cil { }
public partial struct cin { }
public partial struct cio { }
public partial struct cip { }
public partial struct ciy { }
public partial struct cjn { }
public partial struct cju { }
public partial struct cjx { }
public partial struct cki { }
public partial struct ckj { }
public partial struct ckm { }
public partial struct clj { }
public partial struct clk { }
public partial struct cll { }
public partial struct clm { }
public partial struct cmm { }
public partial struct cnj { }
public partial struct cnl { }
public partial struct cnm { }
public partial struct cnn { }
public partial struct coi { }
public partial struct com { }
public partial struct cotangent_cost { }
public partial struct cou { }
public partial struct cow { }
public partial struct cpi { }
public partial struct cqv { }
public partial struct cqw { }
public partial struct crw { }
public partial struct crx { }
public partial struct default_barrier_reseter { }
public partial struct dju { }
public partial struct error_code { }
public partial struct error_info_container { }
public enum event_type {  }
public partial struct fgb { }
public partial struct fgd { }
public partial struct fge { }
public partial struct fgf { }
public partial struct fgi { }
public partial struct fgj { }
public partial struct fgk { }
public partial struct fgo { }
public partial struct fgq { }
public partial struct fhc { }
public partial struct fhh { }
public partial struct fhj { }
public partial struct function_base { }
public partial struct geoDef { }
public partial struct handle_manager { }
public partial struct hi { }
public partial struct hz { }
public partial struct inh { }
public partial struct ini { }
public enum initial_event_state {  }
public partial struct inj { }
public partial struct ink { }
public partial struct inl { }
public partial struct inm { }
public partial struct inn { }
public partial struct ino { }
public partial struct jbv { }
public partial struct measures { }
public partial struct mi { }
public partial struct mwAxisNode { }
public partial struct mwBinStream { }
public partial struct mwMSimCollisionCheckerNotificationHandler { }
public partial struct mwMSimProximityEvent { }
public partial struct mwMachSimVerifier { }
public partial struct mwNodePair { }
public partial struct mwRefineBox { }
public partial struct mwRefineHelpers { }
public partial struct mwRefineLayout { }
public partial struct mwSetAxesResult { }
public partial struct mwSetToolParameters { }
public partial struct mwSimulationTool { }
public partial struct mwToolLoggerVisitor { }
public partial struct mwToolVisitor { }
public partial struct mwWarningMessage { }
public partial struct mwcadcamException { }
public partial struct mwmiscException { }
public partial struct nb { }
public partial struct nc { }
public partial struct ni { }
public partial struct nk { }
public partial struct ru { }
public partial struct sb { }
public partial struct sf { }
public partial struct sg { }
public partial struct shared_count { }
public partial struct sj { }
public partial struct sk { }
public partial struct sl { }
public partial struct sp_any_pointer { }
public partial struct sp_counted_base { }
public partial struct tagACTCTXW { }
public partial struct tagACTCTX_SECTION_KEYED_DATA { }
public partial struct thread_data_base { }
public partial struct type_info { }
public partial struct ud { }
public partial struct ul { }
public partial struct un { }
public partial struct uo { }
public partial struct uq { }
public partial struct ur { }
public partial struct vn { }
public partial struct vo { }
public partial struct vr { }
public partial struct vw { }

namespace MeldeRix
{
    public partial struct AddAxisToController { }
    public partial struct CachingAbstractRenderer { }
    public partial struct CheckPixelFunctor { }
    public partial struct ManagedRootA { }
    public partial struct ManagedRootB { }
    public partial struct ManagedRootC { }
    public partial struct ManagedRootD { }
    public partial struct ManagedRootE { }
    public partial struct ManagedRootF { }
    public partial struct MeldeRixDetailB { }
    public partial struct MeldeRixDetailC { }
    public partial struct MeldeRixDetailD { }
    public partial struct MeldeRixDetailE { }
    public partial struct MeldeRixDetailF { }
    public partial struct MeldeRixDetailG { }
    public partial struct MeldeRixDetailH { }
    public partial struct MeldeRixDetailI { }
    public partial struct MeldeRixDetailJ { }
    public partial struct MeldeRixDetailK { }
    public partial struct MyColoredShaderRendererObject { }
    public partial struct MyToolBranchVisitor { }
    public partial struct NodeHasName { }
    public partial struct OpenGLBoundingBoxHelper { }
    public partial struct OpenGLContextRestorer { }
    public partial struct ScopedDisableSpindles { }
    public partial struct SimStreamAbstractRendererNativeImpl { }
    public partial struct ValidateReflectionTexture { }
    public partial struct WelrivikCollisionNotifier { }
    public partial struct aa { }
    public partial struct ab { }
    public partial struct ac { }
    public partial struct ad { }
    public partial struct aj { }
    public partial struct ak { }
    public partial struct hdw { }
    public partial struct hdx { }
    public partial struct k { }
    public partial struct mwExpGrowthMemoryIOStream { }
}

namespace MeldeRix.Util
{

}

namespace NativeLayouts
{
    public partial struct AllocatorTag { }
    public partial struct AxisContainer { }
    public partial struct AxisListBase { }
    public partial struct AxisListEnd { }
    public partial struct AxisSetHandle { }
    public partial struct Block24Slot05 { }
    public partial struct Block24Slot07 { }
    public partial struct Block24Slot08 { }
    public partial struct Block24Slot09 { }
    public partial struct Block24Slot10 { }
    public partial struct Block24Slot11 { }
    public partial struct Block24Slot12 { }
    public partial struct Block24Slot13 { }
    public partial struct Block24Slot14 { }
    public partial struct Block24Slot15 { }
    public partial struct Block24Slot17 { }
    public partial struct Block24Slot18 { }
    public partial struct Block24Slot19 { }
    public partial struct Block24Slot21 { }
    public partial struct Block24Slot22 { }
    public partial struct Block24Slot23 { }
    public partial struct Block24Slot24 { }
    public partial struct Block24Slot26 { }
    public partial struct Block24Slot28 { }
    public partial struct Block24Slot30 { }
    public partial struct Block24Slot31 { }
    public partial struct Block24Slot33 { }
    public partial struct Block24Slot34 { }
    public partial struct Block24Slot38 { }
    public partial struct Block24Slot39 { }
    public partial struct Block24Slot40 { }
    public partial struct Block24Slot43 { }
    public partial struct Block24Slot44 { }
    public partial struct Block24Slot46 { }
    public partial struct Block24Slot49 { }
    public partial struct Block24Slot53 { }
    public partial struct Block8Slot02 { }
    public partial struct Block8Slot09 { }
    public partial struct Block8Slot11 { }
    public partial struct Block8Slot14 { }
    public partial struct Block8Slot16 { }
    public partial struct GeometryIterator { }
    public partial struct AxisControllerIterator { }
    public partial struct Block8Slot19 { }
    public partial struct Block8Slot22 { }
    public partial struct ToolIterator { }
    public partial struct TranslationAxisIterator { }
    public partial struct Block8Slot26 { }
    public partial struct Block8Slot31 { }
    public partial struct Block8Slot40 { }
    public partial struct Block8Slot42 { }
    public partial struct Block8Slot45 { }
    public partial struct Block8Slot47 { }
    public partial struct Block8Slot48 { }
    public partial struct Block8Slot53 { }
    public partial struct Block8Slot54 { }
    public partial struct Block8Slot55 { }
    public partial struct Block8Slot61 { }
    public partial struct ByteAllocator { }
    public partial struct ByteStorage { }
    public partial struct ByteVector { }
    public partial struct ByteVectorBase { }
    public partial struct CharAllocator { }
    public partial struct CharHandle { }
    public partial struct CheckedFileSet { }
    public partial struct CollisionAllocator { }
    public partial struct ContainerBase { }
    public partial struct DequeAllocator { }
    public partial struct DequeAllocatorBase { }
    public partial struct DequeBaseCompound { }
    public partial struct DequeIterator { }
    public partial struct DequeIteratorBase { }
    public partial struct DequeNode { }
    public partial struct DequeValueRef { }
    public partial struct DpContainer { }
    public partial struct Element16Allocator { }
    public partial struct Element16Iterator { }
    public partial struct Element16VectorBase { }
    public partial struct EntryVector { }
    public partial struct ForwardedValue { }
    public partial struct GeometryAllocator { }
    public partial struct GeometryNodeIter { }
    public partial struct GeometryNodeSource { }
    public partial struct GeometryVector { }
    public partial struct IndexAllocator { }
    public partial struct InsertResult { }
    public partial struct IntAllocator { }
    public partial struct IntHandle { }
    public partial struct IntrusiveBase { }
    public partial struct ItemListBase { }
    public partial struct ItemNode { }
    public partial struct ItemVectorEnd { }
    public partial struct IteratorBase { }
    public partial struct IteratorCategoryTag { }
    public partial struct ListAllocator { }
    public partial struct ListAllocatorBase { }
    public partial struct ListBase { }
    public partial struct ListBaseCompound { }
    public partial struct ListContainer { }
    public partial struct ListIterator { }
    public partial struct ListIteratorSource { }
    public partial struct ListNode { }
    public partial struct ListNode2 { }
    public partial struct ListNodeBase { }
    public partial struct ListNodeLink { }
    public partial struct ListNodeRefSource { }
    public partial struct ListNodeStorage { }
    public partial struct ListRootRef { }
    public partial struct ListStorage { }
    public partial struct MachineGeometryNodeRef { }
    public partial struct MachineItemContainer { }
    public partial struct MapCore { }
    public partial struct MapLowerBoundResult { }
    public partial struct MultiMapCore { }
    public partial struct MultiMapLowerBoundResult { }
    public partial struct NativeBlob104Part01 { }
    public partial struct NativeBlob104Part02 { }
    public partial struct NativeBlob128Part01 { }
    public partial struct NativeBlob16Part01 { }
    public partial struct NativeBlob16Part02 { }
    public partial struct NativeBlob16Part03 { }
    public partial struct NativeBlob16Part04 { }
    public partial struct NativeBlob16Part06 { }
    public partial struct NativeBlob16Part11 { }
    public partial struct NativeBlob16Part12 { }
    public partial struct NativeBlob16Part13 { }
    public partial struct NativeBlob16Part15 { }
    public partial struct NativeBlob16Part16 { }
    public partial struct NativeBlob16Part18 { }
    public partial struct NativeBlob16Part19 { }
    public partial struct NativeBlob16Part22 { }
    public partial struct NativeBlob24Part01 { }
    public partial struct NativeBlob24Part02 { }
    public partial struct NativeBlob24Part03 { }
    public partial struct NativeBlob24Part15 { }
    public partial struct NativeBlob24Part16 { }
    public partial struct NativeBlob24Part17 { }
    public partial struct NativeBlob24Part18 { }
    public partial struct NativeBlob24Part27 { }
    public partial struct NativeBlob24Part39 { }
    public partial struct NativeBlob24Part40 { }
    public partial struct NativeBlob24Part44 { }
    public partial struct NativeBlob24Part48 { }
    public partial struct NativeBlob24Part67 { }
    public partial struct NativeBlob24Part68 { }
    public partial struct NativeBlob48Part01 { }
    public partial struct NativeBlob56Part01 { }
    public partial struct NativeBlob72Part01 { }
    public partial struct NativeBlob8Part01 { }
    public partial struct NativeBlob8Part02 { }
    public partial struct NativeBlob8Part03 { }
    public partial struct NativeBlob8Part04 { }
    public partial struct NativeBlob8Part06 { }
    public partial struct NativeBlob8Part11 { }
    public partial struct NativeBlob8Part12 { }
    public partial struct NativeBlob8Part13 { }
    public partial struct NativeBlob8Part15 { }
    public partial struct NativeBlob8Part16 { }
    public partial struct NativeBlob8Part18 { }
    public partial struct NativeBlob8Part19 { }
    public partial struct NativeBlob8Part22 { }
    public partial struct NativeBlob8Part25 { }
    public partial struct NativeBlob8Part26 { }
    public partial struct NativeBlob8Part27 { }
    public partial struct NativeBlob8Part29 { }
    public partial struct NativeBlock10 { }
    public partial struct NativeBlock100 { }
    public partial struct NativeBlock102 { }
    public partial struct NativeBlock103 { }
    public partial struct NativeBlock105 { }
    public partial struct NativeBlock106 { }
    public partial struct NativeBlock11 { }
    public partial struct NativeBlock111 { }
    public partial struct NativeBlock112 { }
    public partial struct NativeBlock113 { }
    public partial struct NativeBlock116 { }
    public partial struct NativeBlock117 { }
    public partial struct NativeBlock119 { }
    public partial struct NativeBlock122 { }
    public partial struct NativeBlock124 { }
    public partial struct NativeBlock125 { }
    public partial struct NativeBlock127 { }
    public partial struct NativeBlock130 { }
    public partial struct NativeBlock15 { }
    public partial struct NativeBlock34 { }
    public partial struct NativeBlock40 { }
    public partial struct NativeBlock42 { }
    public partial struct NativeBlock44 { }
    public partial struct NativeBlock45 { }
    public partial struct NativeBlock48 { }
    public partial struct NativeBlock49 { }
    public partial struct NativeBlock50 { }
    public partial struct NativeBlock51 { }
    public partial struct NativeBlock52 { }
    public partial struct NativeBlock53 { }
    public partial struct NativeBlock54 { }
    public partial struct NativeBlock56 { }
    public partial struct NativeBlock57 { }
    public partial struct NativeBlock58 { }
    public partial struct NativeBlock60 { }
    public partial struct NativeBlock61 { }
    public partial struct NativeBlock62 { }
    public partial struct NativeBlock63 { }
    public partial struct NativeBlock65 { }
    public partial struct NativeBlock67 { }
    public partial struct NativeBlock69 { }
    public partial struct NativeBlock70 { }
    public partial struct NativeBlock72 { }
    public partial struct NativeBlock73 { }
    public partial struct NativeBlock77 { }
    public partial struct NativeBlock78 { }
    public partial struct NativeBlock88 { }
    public partial struct NativeBlock89 { }
    public partial struct NativeBlock90 { }
    public partial struct NativeBlock91 { }
    public partial struct NativeBlock93 { }
    public partial struct NativeBlock98 { }
    public partial struct NativeBlock99 { }
    public partial struct NativeDdsObject { }
    public partial struct NativeHolder24 { }
    public partial struct NativeRefineLayout { }
    public partial struct NativeVisibilityMap { }
    public partial struct NodeAllocator { }
    public partial struct NodeHandle { }
    public partial struct NodeHeader { }
    public partial struct NodePairAllocator { }
    public partial struct NodePairContainer { }
    public partial struct NodePairList { }
    public partial struct NodePointer { }
    public partial struct NodeSetHandle { }
    public partial struct NodeStorage { }
    public partial struct NodeTreeHandle { }
    public partial struct NodeValueSlot { }
    public partial struct OrderedHandle { }
    public partial struct PointAllocator { }
    public partial struct PointHandleBase { }
    public partial struct PointerHandle { }
    public partial struct RecordHandle { }
    public partial struct RecordStorage { }
    public partial struct RefineBoxAllocator { }
    public partial struct RefineBoxVectorBase { }
    public partial struct RefineBoxVectorData { }
    public partial struct RefineLayoutStorage { }
    public partial struct RotationAxisListBase { }
    public partial struct RotationAxisSource { }
    public partial struct SbyteAllocator { }
    public partial struct SbyteHandle { }
    public partial struct SbyteVectorBase { }
    public partial struct SetAxesListBase { }
    public partial struct SetAxesResultContainer { }
    public partial struct SetLowerBoundResult { }
    public partial struct SizeStorage { }
    public partial struct SqAllocatorBase { }
    public partial struct SqIter { }
    public partial struct SqNode { }
    public partial struct SqVector { }
    public partial struct StAllocatorBase { }
    public partial struct StIter { }
    public partial struct StNode { }
    public partial struct StVector { }
    public partial struct StockAllocator { }
    public partial struct StockContainer { }
    public partial struct StockIterable { }
    public partial struct StockListEnd { }
    public partial struct StringKeyComparer { }
    public partial struct StringKeyTuple { }
    public partial struct StringLessComparer { }
    public partial struct StringMap { }
    public partial struct StringMapConstIterator { }
    public partial struct StringMapEntry { }
    public partial struct StringMapIterator { }
    public partial struct StringMapLookupResult { }
    public partial struct StringMapNodeAllocator { }
    public partial struct StringMapTree { }
    public partial struct StringMapTreeHolder { }
    public partial struct StringMapTreeStorage { }
    public partial struct SvAllocatorBase { }
    public partial struct SvIter { }
    public partial struct SvNode { }
    public partial struct SvVector { }
    public partial struct ThreadDataAllocator { }
    public partial struct ThreadDataHandle { }
    public partial struct ThreadDataStorage { }
    public partial struct ToolAllocator { }
    public partial struct ToolNodeIter { }
    public partial struct ToolNodeVector { }
    public partial struct ToolVector { }
    public partial struct TouchingInfoAllocatorBase { }
    public partial struct TouchingInfoIter { }
    public partial struct TouchingInfoVector { }
    public partial struct TranslationAxisAllocator { }
    public partial struct TranslationAxisNodeIter { }
    public partial struct TranslationAxisVector { }
    public partial struct TreeNodeRef { }
    public partial struct TreeNodeRefB { }
    public partial struct ULongAllocator { }
    public partial struct ValueBox { }
    public partial struct VectorAllocator { }
    public partial struct VectorAllocatorBase { }
    public partial struct VectorBaseCompound { }
    public partial struct VectorIterator { }
    public partial struct VectorIteratorBase { }
    public partial struct VectorNode { }
    public partial struct VectorValueRef { }
    public partial struct VertexAllocator { }
    public partial struct VertexStorage { }
    public partial struct XlVertexVector { }
    public partial struct _Container_base0 { }
    public partial struct _Container_base12 { }
    public partial struct _Container_proxy { }
    public partial struct _Exact_args_t { }
    public partial struct _Facet_base { }
    public partial struct _Iterator_base0 { }
    public partial struct _Iterator_base12 { }
    public partial struct _Not_a_node_tag { }
    public partial struct _One_then_variadic_args_t { }
    public partial struct _Unused_parameter { }
    public partial struct _Zero_then_variadic_args_t { }
    public partial struct akj { }
    public partial struct akl { }
    public partial struct akm { }
    public partial struct amz { }
    public partial struct ana { }
    public partial struct ans { }
    public partial struct aoa { }
    public partial struct aog { }
    public partial struct aoi { }
    public partial struct aoj { }
    public partial struct aps { }
    public partial struct ara { }
    public partial struct arf { }
    public partial struct asf { }
    public partial struct asg { }
    public partial struct ash { }
    public partial struct asi { }
    public partial struct asj { }
    public partial struct ask { }
    public partial struct atz { }
    public partial struct auc { }
    public partial struct aug { }
    public partial struct avh { }
    public partial struct avw { }
    public partial struct avx { }
    public partial struct avz { }
    public partial struct awy { }
    public partial struct axg { }
    public partial struct axj { }
    public partial struct azi { }
    public partial struct bap { }
    public partial struct baq { }
    public partial struct bar { }
    public partial struct bas { }
    public partial struct baw { }
    public partial struct bba { }
    public partial struct bcg { }
    public partial struct bge { }
    public partial struct bkn { }
    public partial struct bko { }
    public partial struct bkp { }
    public partial struct bkq { }
    public partial struct bkr { }
    public partial struct bks { }
    public partial struct bkt { }
    public partial struct bkv { }
    public partial struct bkx { }
    public partial struct blp { }
    public partial struct bmi { }
    public partial struct bmj { }
    public partial struct bmk { }
    public partial struct bml { }
    public partial struct bmm { }
    public partial struct bmn { }
    public partial struct bmo { }
    public partial struct bms { }
    public partial struct bmu { }
    public partial struct bmv { }
    public partial struct bmw { }
    public partial struct bmx { }
    public partial struct bnd { }
    public partial struct bnf { }
    public partial struct bnl { }
    public partial struct bnm { }
    public partial struct bnn { }
    public partial struct bno { }
    public partial struct bnq { }
    public partial struct bnv { }
    public partial struct bny { }
    public partial struct boa { }
    public partial struct bok { }
    public partial struct bol { }
    public partial struct bop { }
    public partial struct bor { }
    public partial struct bou { }
    public partial struct bpd { }
    public partial struct bsj { }
    public partial struct bsm { }
    public partial struct bsp { }
    public partial struct bsq { }
    public partial struct bss { }
    public partial struct bsv { }
    public partial struct bty { }
    public partial struct cc { }
    public partial struct ce { }
    public partial struct dbh { }
    public partial struct dbw { }
    public partial struct dfy { }
    public partial struct dgh { }
    public partial struct djt { }
    public partial struct djz { }
    public partial struct dks { }
    public partial struct dla { }
    public partial struct dlc { }
    public partial struct dle { }
    public partial struct dlp { }
    public partial struct dlt { }
    public partial struct dlx { }
    public partial struct dm { }
    public partial struct dyf { }
    public partial struct dyl { }
    public partial struct dyu { }
    public partial struct ewf { }
    public partial struct ewg { }
    public partial struct ewk { }
    public partial struct ewv { }
    public partial struct eww { }
    public partial struct ewx { }
    public partial struct ewy { }
    public partial struct ewz { }
    public partial struct exception { }
    public partial struct exception_ptr { }
    public partial struct exg { }
    public partial struct exi { }
    public partial struct exk { }
    public partial struct exl { }
    public partial struct exu { }
    public partial struct exv { }
    public partial struct eyc { }
    public partial struct eyf { }
    public partial struct eyg { }
    public partial struct eyh { }
    public partial struct eyi { }
    public partial struct eym { }
    public partial struct eyt { }
    public partial struct eyv { }
    public partial struct eyz { }
    public partial struct eza { }
    public partial struct ezc { }
    public partial struct ezv { }
    public partial struct fab { }
    public partial struct fac { }
    public partial struct fae { }
    public partial struct faf { }
    public partial struct fah { }
    public partial struct fgc { }
    public partial struct fgs { }
    public partial struct fgt { }
    public partial struct fgv { }
    public partial struct fhf { }
    public partial struct fho { }
    public partial struct forward_iterator_tag { }
    public partial struct frm { }
    public partial struct frn { }
    public partial struct fro { }
    public partial struct frq { }
    public partial struct gh { }
    public partial struct hdv { }
    public partial struct hh { }
    public partial struct hl { }
    public partial struct ie { }
    public partial struct ik { }
    public partial struct ios_base { }
    public partial struct jm { }
    public partial struct na { }
    public partial struct ot { }
    public partial struct ou { }
    public partial struct piecewise_construct_t { }
    public partial struct random_access_iterator_tag { }
    public partial struct rq { }
    public partial struct sc { }
    public partial struct we { }
    public partial struct wj { }
    public partial struct xg { }
    public partial struct xy { }
    public partial struct ye { }
    public partial struct yg { }
    public partial struct yi { }
    public partial struct yj { }
    public partial struct yk { }
    public partial struct yl { }
    public partial struct yx { }
    public partial struct yy { }
    public partial struct zw { }
}

namespace NativeLayouts.cg
{
    internal static class NamespaceAnchor { }
}

namespace NativeLayouts.cg.__l2
{
    internal static class NamespaceAnchor { }
}

namespace VerifierUtil
{
    public partial struct AbstractRendererAttributes { }
    public partial struct LabelAppearance { }
    public partial struct MeshCollisionReport { }
    public partial struct mwvAbstractRendererBase { }
    public partial struct mwvIndexedAbstractRenderer { }
}

namespace VerifierUtil.mwShaderRenderer
{
    public partial struct Component { }
    public partial struct Component_LightingDirectional { }
    public partial struct Object { }
}

namespace VerifierUtil.mwvAbstractRendererPrimitives
{
    public partial struct TriangleVertex { }
}

namespace boost
{
    public partial struct BoostPlaceholder { }
    public partial struct BoostRef { }
    public partial struct _bi { }
    public partial struct _mfi { }
    public partial struct condition_variable { }
    public partial struct fit { }
    public partial struct fja { }
    public partial struct fjc { }
    public partial struct @foreach { }
    public partial struct mutex { }
    public partial struct none_t { }
    public partial struct thread { }
}

namespace boost.detail
{
    internal static class NamespaceAnchor { }
}

namespace boost.detail.function
{
    public partial struct cmp { }
}

namespace boost.detail.win32
{
    internal static class NamespaceAnchor { }
}

namespace boost.exception_detail
{
    internal static class NamespaceAnchor { }
}

namespace boost.foreach_detail_
{
    public partial struct auto_any_base { }
    public partial struct fiz { }
    public partial struct fjb { }
}

namespace boost.mpl
{
    public partial struct ews { }
    public partial struct fiv { }
    public partial struct fix { }
    public partial struct fiy { }
}

namespace boost.optional_ns
{
    public partial struct in_place_init_if_t { }
    public partial struct in_place_init_t { }
}

namespace boost.system
{
    internal static class NamespaceAnchor { }
}

namespace boost.thread_detail
{
    internal static class NamespaceAnchor { }
}

namespace boost.winapi
{
    public partial struct _SECURITY_ATTRIBUTES { }
}

namespace cadcam
{
    public partial struct AngleRange { }
    public partial struct ColorHandle { }
    public partial struct CoordinateSpan { }
    public partial struct DoubleBuffer { }
    public partial struct DoubleHandle { }
    public partial struct DoubleValue { }
    public partial struct FloatBuffer { }
    public partial struct FloatHandle { }
    public partial struct FloatValue { }
    public partial struct IntValue { }
    public partial struct IntValueHolder { }
    public partial struct NormalHandle { }
    public partial struct NormalStorage { }
    public partial struct Point3Handle { }
    public partial struct PointHandle { }
    public partial struct PointIterator { }
    public partial struct Vector3 { }
    public partial struct Vector3Handle { }
    public partial struct XiHandle { }
    public partial struct XlVertex { }
    public partial struct aft { }
    public partial struct arp { }
    public partial struct ata { }
    public partial struct bud { }
    public partial struct cotangent_cost { }
    public partial struct hq { }
    public partial struct mwChainSawTool { }
    public partial struct mwExtrudedTool { }
    public partial struct mwGenericExtrudedTool { }
    public partial struct mwGenericSawingTool { }
    public partial struct mwGenericTool { }
    public partial struct mwRevolvedTool { }
    public partial struct mwSawingTool { }
    public partial struct mwTPSectionFit { }
    public partial struct mwTool { }
    public partial struct mwToolBranchVisitor { }
    public partial struct mwWireTool { }
    public partial struct nc { }
    public partial struct oj { }
}

namespace cadcam.mwMeshBasedEdgedetecion
{
    public partial struct mwTriangleEdgeInfo { }
}

namespace cadcam.mwToolCaster
{
    public partial struct mwCasting2RevolvedChecker { }
}

namespace cncsim
{
    public partial struct GeometryCollector { }
    public partial struct NodeFilterContext { }
    public partial struct NotType3Or13Or14Filter { }
    public partial struct NotType5Or15Or16Filter { }
    public partial struct OtherTypeFilter { }
    public partial struct RotationAxisCollector { }
    public partial struct StockCollector { }
    public partial struct TransformationCollector { }
    public partial struct Type0Or1Filter { }
    public partial struct Type4Filter { }
    public partial struct Type6Filter { }
    public partial struct an { }
    public partial struct ap { }
    public partial struct au { }
    public partial struct av { }
    public partial struct ay { }
    public partial struct ba { }
    public partial struct bd { }
    public partial struct be { }
    public partial struct bg { }
    public partial struct bh { }
    public partial struct bqk { }
    public partial struct bqp { }
    public partial struct faj { }
    public partial struct fjg { }
    public partial struct mwChannelOptions { }
    public partial struct mwCollisionInfo { }
    public partial struct mwNodePair { }
    public enum mwNodeType { Tool, Stock, mwMachineNode, mwMachineNodeLocalFrame }
    public partial struct mwRefineBox { }
    public partial struct mwSimulationOptions { }
    public partial struct mwSpindleState { }
    public partial struct mwTouchingInfo { }
    public partial struct mwTranslationAxisNode { }
}

namespace cncsim.experimental
{
    internal static class NamespaceAnchor { }
}

namespace cncsim.experimental.mwJobSetupExportNodes
{
    public partial struct StockSetupExportNodes { }
    public partial struct ToolSetupExportNodes { }
}

namespace misc
{
    public partial struct Element16 { }
    public partial struct MwExceptionHandle { }
    public partial struct NativeFrameCache { }
    public partial struct NativeHandleArray { }
    public partial struct NativeIndexArray { }
    public partial struct NativeResource16A { }
    public partial struct NativeResource16B { }
    public partial struct TreeNode { }
    public partial struct amt { }
    public partial struct amw { }
    public partial struct amx { }
    public partial struct aoo { }
    public partial struct asc { }
    public partial struct autoPtrData { }
    public partial struct ayo { }
    public partial struct exh { }
    public partial struct exj { }
    public partial struct mwAutoCriticalSection { }
    public partial struct mwAutoPointerBase { }
    public partial struct mwBILostData { }
    public partial struct mwBinOutputStream { }
    public partial struct mwException { }
    public partial struct mwFinalBase { }
    public partial struct mwMathException { }
    public partial struct mwMemoryIOStream { }
    public partial struct mwNullOpt { }
    public partial struct mwOFStream { }
    public partial struct mwParserException { }
    public partial struct vy { }
    public partial struct xo { }
}

namespace misc.apg
{
    public partial struct const_iterator { }
    public partial struct iterator { }
}

namespace misc.detail_
{
    public partial struct deleterBase { }
}

namespace misc.mwMemoryMultiAllocator
{
    public partial struct ThreadData { }
}

namespace msclr
{
    public partial struct AxisControllerHandle { }
    public partial struct GawHandle { }
    public partial struct GcHandleHolder { }
    public partial struct GcRoot { }
    public partial struct GcRootHolderA { }
    public partial struct GcRootHolderB { }
    public partial struct GcRootHolderC { }
    public partial struct GcRootHolderD { }
    public partial struct GcRootHolderE { }
    public partial struct HblHandle { }
    public partial struct ManagedHandleA { }
    public partial struct ManagedHandleB { }
    public partial struct ManagedHandleC { }
    public partial struct ManagedHandleD { }
    public partial struct ManagedHandleE { }
    public partial struct ManagedHandleF { }
    public partial struct ManagedHandleG { }
    public partial struct ManagedHandleH { }
    public partial struct ManagedHandleI { }
    public partial struct ManagedHandleJ { }
    public partial struct ManagedStringListHandle { }
    public partial struct OperationListRoot { }
    public partial struct ParameterAdapterRoot { }
    public partial struct akh { }
    public partial struct aki { }
    public partial struct bmz { }
    public partial struct bna { }
    public partial struct bsn { }
    public partial struct dyg { }
    public partial struct hdy { }
    public partial struct hdz { }
    public partial struct hea { }
}

namespace mwZENNOMEXSimVisualization
{
    public partial struct mwSectionPlaneConfiguration { }
    public partial struct mwSectionPlanesOptions { }
}

public partial struct @foreach { public partial struct fiu { } public partial struct fiw { } }

namespace VerifierUtil
{
    public partial struct AbstractRendererAttributes { public partial struct VertexAttributes { } }
}

namespace NativeLayouts
{
    public partial struct ByteVector { public partial struct ByteVectorBuffer { } }
}

namespace NativeLayouts
{
    public partial struct ByteVectorBase { public partial struct ByteVectorBufferBase { } }
}

namespace MeldeRix
{
    public partial struct CachingAbstractRenderer { public partial struct AbstractRendererCall { } }
}

public partial struct Component { public partial struct Initializer { } }

namespace VerifierUtil.mwShaderRenderer
{
    public partial struct Component { public partial struct Initializer { } }
}

namespace VerifierUtil.mwShaderRenderer
{
    public partial struct Component_EdgeSilhouettes { public partial struct Initializer { } }
}

public partial struct Component_LightingDirectional { public partial struct Initializer { } }

namespace VerifierUtil.mwShaderRenderer
{
    public partial struct Component_LightingDirectional { public partial struct Initializer { } }
}

namespace VerifierUtil.mwShaderRenderer
{
    public partial struct Component_ScreenSpaceAmbientOcclusion { public partial struct Initializer { } }
}

namespace cncsim
{
    public partial struct GeometryCollector { public partial struct Lambdas { } }
}

namespace cncsim
{
    public partial struct GeometryCollector { public partial struct Lambdas { public partial struct GeometryPredicate { } } }
}

namespace VerifierUtil.mwShaderRenderer
{
    public partial struct ObjectVerifier { public partial struct ffy { } }
}

namespace cncsim
{
    public partial struct RotationAxisCollector { public partial struct Lambdas { } }
}

namespace cncsim
{
    public partial struct RotationAxisCollector { public partial struct Lambdas { public partial struct RotationAxisPredicate { } } }
}

namespace VerifierUtil.mwShaderRenderer
{
    public partial struct Scene { public partial struct Initializer { } }
}

namespace MeldeRix
{
    public partial struct SimStreamAbstractRendererNativeImpl { public partial struct TriangulationData { } }
}

public partial struct SimStreamAbstractRendererNativeImpl { public partial struct TriangulationData { } }

namespace cncsim
{
    public partial struct StockCollector { public partial struct Lambdas { } }
}

namespace cncsim
{
    public partial struct StockCollector { public partial struct Lambdas { public partial struct StockPredicate { } } }
}

namespace cncsim
{
    public partial struct TransformationCollector { public partial struct Lambdas { } }
}

namespace cncsim
{
    public partial struct TransformationCollector { public partial struct Lambdas { public partial struct TransformationPredicate { } } }
}

namespace VerifierUtil.mwShaderRenderer
{
    public partial struct View { public partial struct Initializer { } }
}

namespace boost
{
    public partial struct _bi { public partial struct BindListA { } public partial struct BindListB { } public partial struct BoundInt { } public partial struct BoundStockNode { } public partial struct ToolNodeBindList { } }
}

namespace boost
{
    public partial struct _mfi { public partial struct MemberFunctionRef { } }
}

namespace MeldeRix
{
    public partial struct aa { public partial struct __l2 { } }
}

namespace MeldeRix
{
    public partial struct aa { public partial struct __l2 { public partial struct ShrinkFunctor { } } }
}

namespace MeldeRix
{
    public partial struct ab { public partial struct __l2 { } }
}

namespace MeldeRix
{
    public partial struct ab { public partial struct __l2 { public partial struct bln { } } }
}

namespace MeldeRix
{
    public partial struct ac { public partial struct __l2 { } }
}

namespace MeldeRix
{
    public partial struct ac { public partial struct __l2 { public partial struct ckg { } } }
}

namespace MeldeRix
{
    public partial struct ad { public partial struct __l2 { } }
}

namespace MeldeRix
{
    public partial struct ad { public partial struct __l2 { public partial struct blo { } } }
}

namespace MeldeRix
{
    public partial struct aj { public partial struct __l4 { } }
}

namespace MeldeRix
{
    public partial struct aj { public partial struct __l4 { public partial struct ckh { } } }
}

namespace MeldeRix
{
    public partial struct ak { public partial struct __l2 { } }
}

namespace MeldeRix
{
    public partial struct ak { public partial struct __l2 { public partial struct hdt { } } }
}

namespace cncsim
{
    public partial struct an { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct an { public partial struct __l2 { public partial struct TranslationAxisAcceptorAlt { } } }
}

namespace cncsim
{
    public partial struct ap { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct ap { public partial struct __l2 { public partial struct GeometryNodeAcceptor { } } }
}

namespace cncsim
{
    public partial struct au { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct au { public partial struct __l2 { public partial struct ToolNodeAcceptorAlt { } } }
}

namespace cncsim
{
    public partial struct av { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct av { public partial struct __l2 { public partial struct GeometryNodeAcceptorAlt { } } }
}

namespace cncsim
{
    public partial struct ay { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct ay { public partial struct __l2 { public partial struct TranslationAxisAcceptor { } } }
}

namespace cncsim
{
    public partial struct ba { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct ba { public partial struct __l2 { public partial struct ewi { } } }
}

namespace cncsim
{
    public partial struct bd { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct bd { public partial struct __l2 { public partial struct GeometryNodeAcceptor { } } }
}

namespace cncsim
{
    public partial struct be { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct be { public partial struct __l2 { public partial struct MachineGeometryNodeAcceptor { } } }
}

namespace cncsim
{
    public partial struct bg { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct bg { public partial struct __l2 { public partial struct ToolNodeAcceptor { } } }
}

namespace cncsim
{
    public partial struct bh { public partial struct __l2 { } }
}

namespace cncsim
{
    public partial struct bh { public partial struct __l2 { public partial struct TranslationAxisAcceptorAlt2 { } } }
}

namespace NativeLayouts
{
    public partial struct cc { public partial struct __l2 { } }
}

namespace NativeLayouts
{
    public partial struct cc { public partial struct __l2 { public partial struct ia { } } }
}

namespace NativeLayouts
{
    public partial struct ce { public partial struct __l2 { } }
}

namespace NativeLayouts
{
    public partial struct ce { public partial struct __l2 { public partial struct aom { } } }
}

namespace cadcam
{
    public partial struct cotangent_cost { public partial struct FrgSegment { } public partial struct mwTPoint3dTInd { } }
}

public partial struct cotangent_cost { public partial struct FrgSegment { } public partial struct mwTPoint3dTInd { } }

namespace cadcam
{
    public partial struct fcy { public partial struct EdgeList { } public partial struct FrgSegment { } }
}

namespace NativeLayouts
{
    public partial struct fgc { public partial struct _Copy_tag { } }
}

namespace boost
{
    public partial struct @foreach { public partial struct fiu { } public partial struct fiw { } }
}

public partial struct geoDef { public partial struct aoz { } }

namespace boost.optional_ns
{
    public partial struct in_place_init_if_t { public partial struct init_tag { } }
}

namespace boost.optional_ns
{
    public partial struct in_place_init_t { public partial struct init_tag { } }
}

namespace MeldeRix
{
    public partial struct k { public partial struct __l2 { } }
}

namespace MeldeRix
{
    public partial struct k { public partial struct __l2 { public partial struct ShrinkFunctorAlt { } } }
}

public partial struct measures { public partial struct mwMeasurable { } public partial struct mwUnitsFactory { } }

public partial struct measures { public partial struct mwUnitsFactory { public partial struct Units { } } }

namespace cadcam
{
    public partial struct mwGenericTool { public partial struct ArborPositionedPart { } public partial struct CuttingPositionedPart { } public partial struct HolderPositionedPart { } public partial struct NonCuttingPositionedPart { } }
}

public partial struct mwRefineHelpers { public partial struct ViewUpdater { } }

namespace boost
{
    public partial struct none_t { public partial struct init_tag { } }
}

namespace boost
{
    public partial struct thread { public partial struct id { } }
}
