/*
 * Sorts profiling entries by descending GetTscSum: the ascending comparison result is negated, so
 * the largest sums come first.
 */
using MeldeRix.Graphics.OpenGL.Wrapper;
using System;
using System.Collections.Generic;

namespace MeldeRix.Graphics.OpenGL
{
    internal class ProfileAreaComparer : IComparer<ProfilingScopeInfo>
    {

        public int Compare(ProfilingScopeInfo x, ProfilingScopeInfo y)
        {
            return -x.GetTscSum().CompareTo(y.GetTscSum());
        }
    }
}
