/*
 * Holds one rendered preview: a pointer to its pixel data, its pixel and real sizes, a 2D corner
 * range, and a view rotation matrix.
 */
using System;

namespace MeldeRix
{
    public struct PrintPreviewInfo
    {
        public IntPtr PixelData { get; set; }
        public System.Drawing.Size SizePixels { get; set; }
        public Point2d<int> MinCorner { get; set; }
        public Point2d<int> MaxCorner { get; set; }
        public System.Drawing.Size SizeReal { get; set; }
        public float[,] ViewRotation { get; set; }
    }
}
