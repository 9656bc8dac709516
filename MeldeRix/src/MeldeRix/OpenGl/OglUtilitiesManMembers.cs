namespace MeldeRix.OpenGl
{
    public unsafe partial class OglUtilitiesMan
    {
        /// <summary>
        /// Writes a native matrix into a 16-element OpenGL (column-major) array.
        /// </summary>
        internal static void MatrixHomogenousToOpenGL(misc.NativeMatrix* source, float* matrix)
        {
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                    matrix[col * 4 + row] = (*source)[row, col];
        }

        /// <summary>
        /// Writes a native double matrix into a 16-element OpenGL (column-major) array.
        /// </summary>
        internal static void MatrixHomogenousToOpenGL(misc.NativeMatrixD* source, double* matrix)
        {
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                    matrix[col * 4 + row] = (*source)[row, col];
        }
    }
}
