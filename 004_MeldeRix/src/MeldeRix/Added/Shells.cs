using System;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    public class ExceptionCache {}
}

namespace MeldeRix
{
    public class DualDictionary<T1, T2> {}
    public class ArmOrTurretAxisGroup {}
    public class SpindleAxisGroup {}
    public class PairAndKindOfIgnorance {}
    public class IOFMoveAttributes {}
    public static class VerifierUtilStandIn {}
    public interface IDispatcher {}
    public interface ILabelHandler {}
    public interface IMachineDisplayAttributes {}
    public interface IPickableStock {}
    public interface IVerifyLabelHandler {}
}

namespace MeldeRix.Math
{
    public static class MathNamespaceAnchor {}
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

namespace MeldeRix.GeometricPrimitives
{
    public static class GeometricPrimitivesPlaceholder {}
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

