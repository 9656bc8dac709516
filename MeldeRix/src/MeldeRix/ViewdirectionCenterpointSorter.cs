/*
 * Orders renderable items and GL data by projecting their center points onto a view direction,
 * placing the larger projection first. The direction is either passed in or taken from
 * OpenGLUtilities, and it is fixed at construction.
 */
using System.Collections.Generic;
using MeldeRix.Graphics.OpenGL;

namespace MeldeRix
{
    internal class ViewdirectionCenterpointSorter : IComparer<RenderableItem>, IComparer<GlData>
    {
        private readonly Vectorf m_viewDirection;

        /// <summary>
        /// Create a sorter with a fixed view direction.
        /// </summary>
        /// <param name="viewDir">The view direction.</param>
        public ViewdirectionCenterpointSorter(Vectorf viewDir)
        {
            m_viewDirection = viewDir;
        }

        /// <summary>
        /// Reads the current view direction once, so later view changes do not affect this sorter.
        /// </summary>
        public ViewdirectionCenterpointSorter()
        {
            m_viewDirection = OpenGLUtilities.GetInstance().GetViewDirection();
        }

        public virtual int Compare(Vectorf aPt, Vectorf bPt)
        {
            // If either center is null the two items compare as equal, and their relative order is
            // left to the sort algorithm.
            if ((object)aPt != null && (object)bPt != null)
            {
                float aDist = aPt * m_viewDirection;
                float bDist = bPt * m_viewDirection;
                // The arguments are reversed to sort in descending order. With aDist 2 and bDist 5
                // the result is positive, so b sorts before a.
                return bDist.CompareTo(aDist);
            }
            return 0;
        }

        public virtual int Compare(GlData a, GlData b)
        {
            return Compare(a.center, b.center);
        }

        public virtual int Compare(RenderableItem a, RenderableItem b)
        {
            return Compare(a.GetCenterPoint(), b.GetCenterPoint());
        }
    }
}
