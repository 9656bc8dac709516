/*
 * Wraps native geometry objects so their memory is freed through the dispose pattern. Geometry3d
 * owns a general native geometry pointer and frees it from either Dispose or the finalizer. Each
 * subclass owns a pointer to one specific native shape and overrides Dispose(bool) to free that
 * first, then calls the base in a finally block, so the base pointer is freed even if the subclass
 * cleanup throws. Geometry3dView pairs a geometry with a draw color and a line width.
 */
using MeldeRix.Machining.NCKernel;
using System;

namespace MeldeRix
{
    public abstract class Geometry3d : IDisposable
    {
        /// <summary>
        /// Owned native geometry; null means there is nothing to free.
        /// </summary>
        unsafe
        private
        misc.NativeGeometryData *m_geometry = null;

        /// <summary>
        /// If Dispose was never called, the finalizer frees native memory. Destroy ignores the
        /// disposing flag, so both paths free in the same way.
        /// </summary>
        ~Geometry3d()
        {
            Dispose(false);
        }

        /// <summary>
        /// Runs the native destroy and then releases the block, passing size 16 to the delete call.
        /// </summary>
        unsafe private void Destroy()
        {
            if (m_geometry != null)
            {
                Module1.DestroyNativeGeometryData(m_geometry);
                Module1.@delete(m_geometry, 16);
            }
            // Nulling the pointer after freeing makes a later Destroy skip the free instead of
            // freeing twice.
            m_geometry = null;
        }
        protected virtual void Dispose(bool disposing)
        {
            Destroy();
        }
        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose, the finalizer is suppressed so it does not run Destroy
            // again.
            GC.SuppressFinalize(this);
        }
    }

    public partial class Arc3d : Geometry3d
    {
        /// <summary>
        /// Owned native arc; while it is null, this class's Destroy does nothing.
        /// </summary>
        unsafe
        misc.NativeArc * ppArc = null;

        /// <summary>
        /// Can only be used by OpenGLView to create relevant geometry
        /// </summary>
        unsafe
        internal misc.NativeArc* GetMWArc()
        {
            // Hands out the raw pointer without giving up ownership; it is freed and nulled when
            // this object is disposed.
            return ppArc;
        }

        unsafe private void Destroy()
        {
            if (ppArc != null)
            {
                Module1.DestroyNativeArc(ppArc);
                Module1.@delete(ppArc, 16);
            }
            ppArc = null;
        }
        protected override void Dispose(bool disposing)
        {
            // The subclass frees its own native object before the base frees the shared geometry;
            // the finally block makes the base run even if this step throws.
            try
            {
                Destroy();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
    public class Helix3d : Geometry3d
    {
        /// <summary>
        /// Owned native helix, freed in the same subclass-then-base order as the arc.
        /// </summary>
        unsafe
        misc.NativeHelix *ppHelix = null;

        unsafe private void Destroy()
        {
            if (ppHelix != null)
            {
                Module1.DestroyNativeHelix(ppHelix);
                Module1.@delete(ppHelix, 16);
            }
            ppHelix = null;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                Destroy();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Can only be used by OpenGLView to create relevant geometry
        /// </summary>
        unsafe
        internal misc.NativeHelix* GetMWHelix()
        {
            return ppHelix;
        }
    }
    public partial class Line3d : Geometry3d
    {
        /// <summary>
        /// Owned native line; while it is null, disposal frees only the base geometry.
        /// </summary>
        unsafe
        misc.NativeLine *ppLine = null;

        /// <summary>
        /// Can only be used by OpenGLView to create relevant geometry
        /// </summary>
        unsafe
        internal misc.NativeLine* GetMWLine()
        {
            return ppLine;
        }

        unsafe private void Destroy()
        {
            if (ppLine != null)
            {
                Module1.DestroyNativeLine(ppLine);
                Module1.@delete(ppLine, 16);
            }
            ppLine = null;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                Destroy();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
    public class PolyLine3d : Geometry3d
    {
        /// <summary>
        /// Owned native polyline, released through DestroyNativePolyLine.
        /// </summary>
        unsafe
        misc.NativePolyLine *ppLine = null;

        /// <summary>
        /// Can only be used by OpenGLView to create relevant geometry
        /// </summary>
        unsafe
        internal misc.NativePolyLine* GetMWPolyLine()
        {
            return ppLine;
        }

        unsafe private void Destroy()
        {
            if (ppLine != null)
            {
                Module1.DestroyNativePolyLine(ppLine);
                Module1.@delete(ppLine, 16);
            }
            ppLine = null;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                Destroy();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
    public class Contour3d : Geometry3d
    {
        /// <summary>
        /// Owned native contour, released through DestroyNativeContour.
        /// </summary>
        unsafe
        misc.NativeContour *pContour = null;
        /// <summary>
        /// Can only be used by OpenGLView to create relevant geometry
        /// </summary>
        unsafe
        internal misc.NativeContour* GetMWContour()
        {
            return pContour;
        }

        unsafe private void Destroy()
        {
            if (pContour != null)
            {
                Module1.DestroyNativeContour(pContour);
                Module1.@delete(pContour, 16);
            }
            pContour = null;
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                Destroy();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
    public class Geometry3dView
    {
        /// <summary>
        /// Keeps only a reference to the geometry and has no disposal of its own, so whoever owns
        /// the geometry must dispose it.
        /// </summary>
        public Geometry3dView(Geometry3d geometry, System.Drawing.Color color, int width)
        {
            Geometry = geometry;
            Color = color;
            Width = width;
        }
        /// <summary>
        /// The default view draws in red with width 1 and has no geometry until one is assigned.
        /// </summary>
        public Geometry3dView()
        {
            Color = System.Drawing.Color.Red;
            Width = 1;
        }
        public Geometry3d Geometry { get; set; }
        public System.Drawing.Color Color { get; set; }
        public Int32 Width { get; set; }
    }
}
