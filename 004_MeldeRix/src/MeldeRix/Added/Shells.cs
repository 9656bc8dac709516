using System;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    public class JobQueueThread<T> {}
    public class ExceptionCache {}
    public class ObjectCache<TKey, TValue> {}
}

namespace MeldeRix
{
    public class DualDictionary<T1, T2> {}
    public class ArmOrTurretAxisGroup {}
    public class ArmOrTurretStockPair {}
    public class SpindleAxisGroup {}
    public class PairAndKindOfIgnorance {}
    public class IOFMoveAttributes {}
    public class WrappedMemoryStream {}
    public class AxisController {}
    public class MultiVerifier {}
    public class ToolMeshRendererContainer {}
    public abstract class ToolpathSliceRenderer {}
    public abstract class ToolpathSliceVectorRenderer {}
    public static class VerifierUtilStandIn {}
    public interface IDispatcher {}
    public interface ILabelHandler {}
    public interface IMachineDisplayAttributes {}
    public interface IMachineLabel {}
    public interface IMachineLabelHandler {}
    public interface IOpenGLUtilities {}
    public interface IPickableStock {}
    public interface IPickingColorTable {}
    public interface IQuickVerifyCreator {}
    public interface IRenderDataHandler {}
    public interface ISimStreamParameterAdapter {}
    public interface ISimulationWithMachineLabelHandler {}
    public interface IToolpathLineCreator {}
    public interface IToolpathPointCreator {}
    public interface IToolpathRenderer {}
    public interface IToolpathVectorCreator {}
    public interface IToolpathWireVectorCreator {}
    public interface IVerifyLabelHandler {}
}

namespace MeldeRix.Graphics
{
    public interface IRedrawRequiredNotifier {}
    public class RedrawRequiredBroadcaster {}
}

namespace MeldeRix.ZennomexSim
{
    public static class ZennomexSimPlaceholder {}
}

namespace MeldeRix.Machining.NCKernel
{
    public static class NCKernelPlaceholder {}
}

namespace MeldeRix.Threading
{
    public static class ThreadingPlaceholder {}
}

namespace MeldeRix.ToolpathCreation
{
    public class Request {}
}

namespace MeldeRix.GeometricPrimitives
{
    public static class GeometricPrimitivesPlaceholder {}
}

namespace MeldeRix.Graphics.OpenGL.Wrapper
{
    public static class GL {}
}

namespace MeldeRix.Graphics.OpenGL.ImmediateModeRenderer
{
    public static class ImmediateModePlaceholder {}
}

namespace MeldeRix.Graphics.OpenGL.AttribPointerRenderer
{
    public static class AttribPointerPlaceholder {}
}

namespace Gat.Controls.SimulationWpf.BusinessLayer.MathUtil
{
    public static class GatPlaceholder {}
}

