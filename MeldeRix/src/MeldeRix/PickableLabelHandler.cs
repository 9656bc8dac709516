/*
 * Wraps a single public ILabelHandler field and has no behaviour of its own.
 */
using MeldeRix.Graphics.OpenGL;
using MeldeRix.Graphics.OpenGL.AttribPointerRenderer;
using MeldeRix.Graphics.OpenGL.ImmediateModeRenderer;
using MeldeRix.Graphics.OpenGL.Wrapper;

namespace MeldeRix
{
    public class PickableLabelHandler
    {
        public ILabelHandler labelHandler;
    }
}
