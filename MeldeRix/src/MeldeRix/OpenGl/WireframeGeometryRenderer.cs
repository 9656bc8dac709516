/*
 * Draws a wireframe geometry with OpenGL inside a saved attribute state. Lighting and color
 * material are turned off, the geometry's color is applied when state changes are allowed, and
 * point size and line width are set from the geometry width. The geometry is then drawn from a
 * stored display list if one exists, and otherwise through DrawUsingGlVertex. The constructor
 * subscribes to the geometry's change event so that any change requests a context update.
 */
using System;
using MeldeRix.Graphics;
using System.Drawing;


namespace MeldeRix.OpenGl
{
    public partial class WireframeGeometryRenderer : MeldeRix.Graphics.Renderer
    {
        ISimStreamParameterAdapter paramAdapter;
        private WireframeGeometry geometry;
        private int glList;


        /// <summary>
        /// If subscribing to CollectionChanged throws, the finally block disposes the half-built
        /// renderer before the exception propagates.
        /// </summary>
        public WireframeGeometryRenderer(WireframeGeometry wireframeGeometries, ISimStreamParameterAdapter paramAdapter)
        {
            this.paramAdapter = paramAdapter;
            geometry = wireframeGeometries;
            glList = 0;
            bool complete = false;
            try
            {
                wireframeGeometries.CollectionChanged += OnCollectionChanged;
                complete = true;
            }
            finally
            {
                if(!complete)
                {
                    Dispose();
                }
            }
        }

        protected override void InternalDoRendering()
        {
            if (geometry != null)
            {
                // Pushing all attribute bits here and popping them at the end undoes every state
                // change below, so the color, lighting and widths set here do not carry over into
                // later drawing.
                global::Module1.glPushAttrib(Misc.GL_ALL_ATTRIB_BITS);
                global::Module1.glDisable(Misc.GL_LIGHTING);
                global::Module1.glDisable(Misc.GL_COLOR_MATERIAL);

                // set up the color of the geometry.
                if (CanChangeState)
                {
                    Color clr = geometry.Color;
                    {
                        global::Module1.glColor3ub(clr.R, clr.G, clr.B);
                    }
                }

                global::Module1.aqsn();

                // Point size and line width both use GetLineWidthScale. For example, Width 2 with
                // scale 1.5 gives 3.0 for both.
                double pointWidthScale = paramAdapter.GetLineWidthScale();
                {
                    global::Module1.glPointSize((float)(((float)(this.geometry.Width)) * pointWidthScale));
                }

                double lineWidthScale = paramAdapter.GetLineWidthScale();
                {
                    global::Module1.glLineWidth((float)(((float)(this.geometry.Width)) * lineWidthScale));
                }

                // A glList value of zero means no display list is held, so the vertex drawing path
                // is used instead.
                int targetGlList = glList;
                // draw geometry lines
                if (targetGlList != 0)
                {
                    global::Module1.glCallList((uint)targetGlList);
                }
                else
                {
                    DrawUsingGlVertex();
                }

                global::Module1.aqso();
                global::Module1.glPopAttrib();
            }
        }

        protected override void InternalPreprocessObject()
        {
        }

        /// <summary>
        /// Setting glList back to zero after the delete keeps InternalDoRendering from calling a
        /// deleted list, and a second call does nothing.
        /// </summary>
        protected override void InternalFreeResources()
        {
            int targetGlList = glList;
            if (targetGlList != 0)
            {
                global::Module1.glDeleteLists((uint)targetGlList, 1);
                glList = 0;
            }
        }

        protected override void InternalDispose()
        {
        }

        /// <summary>
        /// A change in the geometry does not redraw directly; it asks for a context update.
        /// </summary>
        private void OnCollectionChanged(object sender, EventArgs args)
        {
            TriggerUpdateContext();
        }
    }
}
