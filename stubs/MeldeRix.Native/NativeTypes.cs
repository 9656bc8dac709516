// Stand-in for the native simulation engine: the native types that the managed classes use only
// through pointers, as opaque structs. The engine itself is not rebuilt.

namespace cncsim
{
    public partial struct mwEngine { }
    public partial struct mwGeometryNode { }
    public partial struct mwMachineDefinitionNode { }
    public partial struct mwMachineGeometryNode { }
    public partial struct mwMachineItemNode { }
    public partial struct mwNodeFactory { }
    public partial struct mwRotationAxisNode { }
    public partial struct mwStockNode { }
    public partial struct mwToolNode { }
    public partial struct mwTransformationNode { }
    public partial struct mwVirtualNode { }
}

namespace NativeLayouts
{
    public partial struct IntStorage { }
    public partial struct NativeStringKey { }
    public partial struct ffz { }
}

namespace misc
{
    public partial struct NativeArc { }
    public partial struct NativeBlock { }
    public partial struct NativeContour { }
    public partial struct NativeDdrObject { }
    public partial struct NativeEngineHandle { }
    public partial struct NativeGeometryData { }
    public partial struct NativeHelix { }
    public partial struct NativeInvokeHandler { }
    public partial struct NativeLine { }
    public partial struct NativeMachineGeometryPointer { }
    public partial struct NativeMachineItem { }
    public partial struct NativeMachineTreeView { }
    public partial struct NativeObject { }
    public partial struct NativeObject2 { }
    public partial struct NativeOpenGLContextState { }
    public partial struct NativePolyLine { }
    public partial struct NativeRenderingPipelineAccess { }
    public partial struct NativeStockNodePointer { }
    public partial struct NativeTreeSyncCallback { }
    public partial struct NativeWindowInvalidator { }
    public partial struct mwColor { }

    public partial struct mwstring { }
}

namespace MATH
{
    public partial struct MathVertex { }
    public partial struct NativeQuaternion { }
}

namespace cadcam
{
    public partial struct FloatRange { }
    public partial struct NativeMeshSource { }
    public partial struct Point3 { }
    public partial struct fcy { }
}

namespace mwZENNOMEXSimVisualization
{
    public partial struct mwIInvokeHandler { }
    public partial struct mwIMachineTreeSynchronizationCallback { }
    public partial struct mwIWindowInvalidator { }
    public partial struct mwMachineTreeViewModel { public enum DrawMode { kWithLighting, kPickingColor } }
    public partial struct mwOpenGLRenderingPipelineAccess { }
}

namespace mwZENNOMEXSimUtil
{
    public partial struct mwIExceptionHandler { }
}

namespace VerifierUtil
{
    public enum mwMachSimVerifierProgressHandlerJobType { Unknown }
    public partial struct mwvColor { }
    public partial struct mwvSectionPlaneRenderer { }
}

namespace MW.Rendering
{
    public partial struct RenderingPlaceholder { }
}

public partial struct GvoCriticalSectionHolder { }
public partial struct HINSTANCE__ { }
public partial struct NativeDdsObject { }
public partial struct NativeFrameCache { }
public partial struct NativeMachineNode { }
public partial struct NativeQualityDrawNotifier { }

public partial struct NativeTempResults { }
public partial struct NativeVerifier { }
public partial struct NativeVisibilityMap { }

public partial struct mwEngineListener { }
public partial struct mwIInvokeAction { }
public partial struct mwMSimCollisionChecker { }
public partial struct mwMachSimVerifierColorScheme { }
public partial struct mwMachSimVerifierProgressHandler { }
public partial struct mwSpaceMouseEventHandler { }
public partial struct winCpuTickTimer { }

public partial struct MyFunctor { }
public partial struct OpenGLContextState { }
public partial struct MultiplexAbstractRenderer { }


namespace VerifierUtil.mwShaderRenderer
{
    public partial struct ObjectVerifier { }
    public partial struct Scene { }
    public partial struct View { }
    public partial struct MaterialDeferredPass_Common { }
    public partial struct AntiAliasing { }
    public partial struct Component_EdgeSilhouettes { }
    public partial struct Component_ScreenSpaceAmbientOcclusion { }
}

namespace VerifierUtil.mwRefineHelpers
{
    public partial struct ViewUpdater { }
}

namespace msclr
{
    public partial struct ManagedCliHandle { }
}

namespace MeldeRix
{
    public partial struct SimStreamAbstractRendererNativeImpl { public partial struct TriangulationData { } }
    public partial struct CachingAbstractRenderer { }
    public partial struct MyColoredShaderRendererObject { }
}
