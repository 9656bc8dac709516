// Stand-in for the native simulation engine: the native types that the managed classes use only
// through pointers, as opaque structs. The engine itself is not rebuilt.

namespace cncsim
{
    public struct mwEngine { }
    public struct mwGeometryNode { }
    public struct mwMachineDefinitionNode { }
    public struct mwMachineGeometryNode { }
    public struct mwMachineItemNode { }
    public struct mwNodeFactory { }
    public struct mwRotationAxisNode { }
    public struct mwStockNode { }
    public struct mwToolNode { }
    public struct mwTransformationNode { }
    public struct mwVirtualNode { }
}

namespace NativeLayouts
{
    public struct IntStorage { }
    public struct NativeStringKey { }
    public struct ffz { }
}

namespace misc
{
    public struct NativeArc { }
    public struct NativeBlock { }
    public struct NativeContour { }
    public struct NativeDdrObject { }
    public struct NativeEngineHandle { }
    public struct NativeGeometryData { }
    public struct NativeHelix { }
    public struct NativeInvokeHandler { }
    public struct NativeLine { }
    public struct NativeMachineGeometryPointer { }
    public struct NativeMachineItem { }
    public struct NativeMachineTreeView { }
    public struct NativeObject { }
    public struct NativeObject2 { }
    public struct NativeOpenGLContextState { }
    public struct NativePolyLine { }
    public struct NativeRenderingPipelineAccess { }
    public struct NativeStockNodePointer { }
    public struct NativeTreeSyncCallback { }
    public struct NativeWindowInvalidator { }
    public struct mwColor { }

    public struct mwstring { }
}

namespace MATH
{
    public struct MathVertex { }
    public struct NativeQuaternion { }
}

namespace cadcam
{
    public struct FloatRange { }
    public struct NativeMeshSource { }
    public struct Point3 { }
    public struct fcy { }
}

namespace mwZENNOMEXSimVisualization
{
    public struct mwIInvokeHandler { }
    public struct mwIMachineTreeSynchronizationCallback { }
    public struct mwIWindowInvalidator { }
    public struct mwMachineTreeViewModel { public enum DrawMode { kWithLighting, kPickingColor } }
    public struct mwOpenGLRenderingPipelineAccess { }
}

namespace mwZENNOMEXSimUtil
{
    public struct mwIExceptionHandler { }
}

namespace VerifierUtil
{
    public enum mwMachSimVerifierProgressHandlerJobType { Unknown }
    public struct mwvColor { }
    public struct mwvSectionPlaneRenderer { }
}

namespace MW.Rendering
{
    public struct RenderingPlaceholder { }
}

public struct GvoCriticalSectionHolder { }
public struct HINSTANCE__ { }
public struct NativeDdsObject { }
public struct NativeFrameCache { }
public struct NativeMachineNode { }
public struct NativeQualityDrawNotifier { }
public struct NativeRefineLayout { }
public struct NativeTempResults { }
public struct NativeVerifier { }
public struct NativeVisibilityMap { }
public struct SimStreamAbstractRendererNativeImpl { public struct TriangulationData { } }
public struct mwEngineListener { }
public struct mwIInvokeAction { }
public struct mwMSimCollisionChecker { }
public struct mwMachSimVerifierColorScheme { }
public struct mwMachSimVerifierProgressHandler { }
public struct mwSpaceMouseEventHandler { }
public struct winCpuTickTimer { }
public struct MyColoredShaderRendererObject { }
public struct MyFunctor { }
public struct OpenGLContextState { }
public struct MultiplexAbstractRenderer { }
public struct CachingAbstractRenderer { }

namespace VerifierUtil.mwShaderRenderer
{
    public struct ObjectVerifier { }
    public struct Scene { }
    public struct View { }
    public struct MaterialDeferredPass_Common { }
    public struct AntiAliasing { }
    public struct Component_EdgeSilhouettes { }
    public struct Component_ScreenSpaceAmbientOcclusion { }
}

namespace VerifierUtil.mwRefineHelpers
{
    public struct ViewUpdater { }
}

namespace msclr
{
    public struct ManagedCliHandle { }
}
