/*
 * Plain data record: a section plane definition with a stock id and a primary flag, all in public
 * fields.
 */
using MeldeRix.Graphics.OpenGL.Wrapper;
using MeldeRix.Graphics.OpenGL;
using MeldeRix.Graphics.OpenGL.ImmediateModeRenderer;
using MeldeRix.Util;
using MW.Rendering;

namespace MeldeRix
{
    public class PickableSectionPlane
    {
        public SectionPlaneDefinition Definition;
        public int StockId;
        public bool IsPrimary;
    }
}
