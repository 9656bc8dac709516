// The simulation classes import these namespaces, which hold no type of their own in this part;
// each needs one declaration to exist.

namespace MeldeRix.Math
{
    internal static class NamespaceAnchor { }
}

namespace MeldeRix.ZennomexSim
{
    internal static class NamespaceAnchor { }
}

namespace MeldeRix.Machining.NCKernel
{
    internal static class NamespaceAnchor { }
}

namespace MeldeRix.Threading
{
    internal static class NamespaceAnchor { }
}

namespace MeldeRix.GeometricPrimitives
{
    internal static class NamespaceAnchor { }
}

namespace MeldeRix.Graphics.OpenGL.ImmediateModeRenderer
{
    internal static class NamespaceAnchor { }
}

namespace MeldeRix.Graphics.OpenGL.AttribPointerRenderer
{
    internal static class NamespaceAnchor { }
}

namespace Gat.Controls.SimulationWpf.BusinessLayer.MathUtil
{
    internal static class NamespaceAnchor { }
}
