/*
 * Converts transformation matrices between the program's managed matrix types and OpenTK's
 * Matrix4, turns a System.Drawing color into a native color struct, and looks after OpenGL display
 * lists and buffer objects. Handles are tracked with sentinel values: 0 means no display list and
 * -1 means no buffer. The Safe helpers act only when the handle is in the matching state and then
 * reset it, so calling them twice does nothing the second time. The Check helpers log to DebugWin
 * when a handle still holds a resource, and CheckForOpenGlError logs the text and code of a
 * pending GL error.
 */
using System;
using MeldeRix.Util;
using MeldeRix;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace MeldeRix.OpenGl
{
    public unsafe partial class OglUtilitiesMan
    {
        /// <summary>
        /// Passes the native matrix pointer of source on to the overload that takes that pointer
        /// and fills matrix.
        /// </summary>
        internal static void MatrixHomogenousToOpenGL(ManagedTransformationMatrixd source, double* matrix)
        {
            MatrixHomogenousToOpenGL(source.GetMWMatrixPtr(), matrix);
        }

        internal static void MatrixHomogenousToOpenGL(ManagedTransformationMatrix source, float* matrix)
        {
            MatrixHomogenousToOpenGL(source.GetMWMatrixPtr(), matrix);
        }

        /**
       * <p>
       * This method can be used to convert the double precision transformation matrix
       * into a matrix for OpenGL.
       *
       * @param source double precision transformation matrix
       * @param matrix OpenGL transformation matrix
       */
        public static void MatrixHomogenousToOpenGL(ManagedTransformationMatrixd source, ref OpenTK.Matrix4 matrix)
        {

            // The mapping is transposed: source[r, c] goes to field M(c+1)(r+1), so source[0, 3]
            // lands in M41 and each source row becomes a Matrix4 column. Every double is narrowed
            // to float, so precision beyond single precision is lost.
            matrix.M11 = (float)(((ManagedTransformationMatrixd)source)[0, 0]);
            matrix.M21 = (float)(((ManagedTransformationMatrixd)source)[0, 1]);
            matrix.M31 = (float)(((ManagedTransformationMatrixd)source)[0, 2]);
            matrix.M41 = (float)(((ManagedTransformationMatrixd)source)[0, 3]);

            matrix.M12 = (float)(((ManagedTransformationMatrixd)source)[1, 0]);
            matrix.M22 = (float)(((ManagedTransformationMatrixd)source)[1, 1]);
            matrix.M32 = (float)(((ManagedTransformationMatrixd)source)[1, 2]);
            matrix.M42 = (float)(((ManagedTransformationMatrixd)source)[1, 3]);

            matrix.M13 = (float)(((ManagedTransformationMatrixd)source)[2, 0]);
            matrix.M23 = (float)(((ManagedTransformationMatrixd)source)[2, 1]);
            matrix.M33 = (float)(((ManagedTransformationMatrixd)source)[2, 2]);
            matrix.M43 = (float)(((ManagedTransformationMatrixd)source)[2, 3]);

            matrix.M14 = (float)(((ManagedTransformationMatrixd)source)[3, 0]);
            matrix.M24 = (float)(((ManagedTransformationMatrixd)source)[3, 1]);
            matrix.M34 = (float)(((ManagedTransformationMatrixd)source)[3, 2]);
            matrix.M44 = (float)(((ManagedTransformationMatrixd)source)[3, 3]);
        }

        /**
         * <p>
         * This method can be used to convert the single precision transformation matrix
         * into a matrix for OpenGL.
         *
         * @param source single precision transformation matrix
         * @param matrix OpenGL transformation matrix
         */
        public static void MatrixHomogenousToOpenGL(ManagedTransformationMatrix source, ref OpenTK.Matrix4 matrix)
        {
            // Uses the same transposed mapping as the double version, with no narrowing because
            // the source already holds floats.
            matrix.M11 = ((ManagedTransformationMatrix)source)[0, 0];
            matrix.M21 = ((ManagedTransformationMatrix)source)[0, 1];
            matrix.M31 = ((ManagedTransformationMatrix)source)[0, 2];
            matrix.M41 = ((ManagedTransformationMatrix)source)[0, 3];

            matrix.M12 = ((ManagedTransformationMatrix)source)[1, 0];
            matrix.M22 = ((ManagedTransformationMatrix)source)[1, 1];
            matrix.M32 = ((ManagedTransformationMatrix)source)[1, 2];
            matrix.M42 = ((ManagedTransformationMatrix)source)[1, 3];

            matrix.M13 = ((ManagedTransformationMatrix)source)[2, 0];
            matrix.M23 = ((ManagedTransformationMatrix)source)[2, 1];
            matrix.M33 = ((ManagedTransformationMatrix)source)[2, 2];
            matrix.M43 = ((ManagedTransformationMatrix)source)[2, 3];

            matrix.M14 = ((ManagedTransformationMatrix)source)[3, 0];
            matrix.M24 = ((ManagedTransformationMatrix)source)[3, 1];
            matrix.M34 = ((ManagedTransformationMatrix)source)[3, 2];
            matrix.M44 = ((ManagedTransformationMatrix)source)[3, 3];
        }

        /**
         * <p>
         * This method can be used to convert an OpenGL matrix to a single precision
         * transformation matrix.
         *
         * @param source OpenGL transformation matrix
         * @param matrix single precision transformation matrix
         */
        public static void MatrixOpenGLToHomogenous(ref OpenTK.Matrix4 source, ManagedTransformationMatrix matrix)
        {

            // Reverses the transposed mapping, so M41 returns to [0, 3] and converting a matrix to
            // OpenTK and back gives the same values.
            matrix[0, 0] = source.M11;
            matrix[0, 1] = source.M21;
            matrix[0, 2] = source.M31;
            matrix[0, 3] = source.M41;

            matrix[1, 0] = source.M12;
            matrix[1, 1] = source.M22;
            matrix[1, 2] = source.M32;
            matrix[1, 3] = source.M42;

            matrix[2, 0] = source.M13;
            matrix[2, 1] = source.M23;
            matrix[2, 2] = source.M33;
            matrix[2, 3] = source.M43;

            matrix[3, 0] = source.M14;
            matrix[3, 1] = source.M24;
            matrix[3, 2] = source.M34;
            matrix[3, 3] = source.M44;
        }

        internal static void ConvertColor(misc.mwColor* natColor, System.Drawing.Color manColor)
        {
            // Each channel is divided by 255 to map 0..255 onto 0..1, for example R = 128 gives
            // about 0.502. Alpha is not passed on.
            Module1.agce(natColor, manColor.R / 255f);
            Module1.agcf(natColor, manColor.G / 255f);
            Module1.agcg(natColor, manColor.B / 255f);
        }

        internal static void SafeCreateDisplayList(ref int displayList)
        {
            // Allocates only when no list is held, so repeated calls keep the existing list.
            // glGenLists returns 0 when it cannot allocate, which leaves the handle in its unset
            // state.
            if (displayList == 0)
            {
                displayList = (int)Module1.glGenLists(1);
            }
        }

        internal static void SafeDeleteDisplayList(ref int displayList)
        {
            if (displayList != 0)
            {
                Module1.glDeleteLists((uint)displayList, 1);
                // Resetting to 0 makes a second delete do nothing and lets
                // CheckDisplayListReleased treat the list as released.
                displayList = 0;
            }
        }

        internal static void SafeDeleteVertexBufferObject(ref int vboIndex)
        {
            // Buffers use -1 as their unset value, unlike display lists, which use 0.
            if (vboIndex != -1)
            {
                GL.DeleteBuffers(1, ref vboIndex);
                // Reset so later calls and CheckVertexBufferObject see the buffer as released.
                vboIndex = -1;
            }
        }

        internal static void CheckDisplayListReleased(int displayList)
        {
            if (displayList != 0)
            {
                // Only logs; the list is not freed here.
                DebugWin.WriteLine("DisplayList was not released");
            }
        }

        internal static void CheckVertexBufferObject(int vbo)
        {
            if (vbo != -1)
            {
                DebugWin.WriteLine("VertexBufferObject was not released");
            }
        }

        internal static void CheckForOpenGlError()
        {
            // glGetError returns one recorded error flag and clears it, so a call reads at most
            // one error and leaves any others for later calls.
            int error = (int)Module1.glGetError();
            if (error != (int)ErrorCode.NoError)
            {
                // gluErrorString returns a pointer to a null-terminated byte string, which the
                // sbyte* constructor turns into a managed string.
                String text = new string((sbyte*)Module1.gluErrorString((uint)error));
                DebugWin.WriteLine("OpenGlError occurred: " + text + "[" + error + "]");

            }
        }
    }
}
