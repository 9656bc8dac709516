using System;

namespace MeldeRix
{
    /// <summary>
    /// Construction and rotation of a frame: a position and a rotation kept in one native block,
    /// three floats of position followed by the four floats of the rotation.
    /// </summary>
    public partial class Frame
    {
        public unsafe Frame(Vectorf position, Quaternion rotation)
        {
            pFrame = (MATH.MathVertex*)Module1.@new(28ul);
            SetPosition(position);
            float* q = (float*)pFrame + 3;
            float* src = (float*)rotation.GetMWQuaternion();
            for (int i = 0; i < 4; i++)
            {
                q[i] = src[i];
            }
        }

        ~Frame()
        {
            Dispose(false);
        }

        unsafe void SetPosition(Vectorf position)
        {
            float* p = (float*)pFrame;
            p[0] = position.X;
            p[1] = position.Y;
            p[2] = position.Z;
        }

        /// <summary>
        /// The vector turned by the frame's rotation.
        /// </summary>
        public unsafe Vectorf Rotate(Vectorf v)
        {
            return Quaternion.Rotate((float*)pFrame + 3, v);
        }

        public override string ToString()
        {
            return "Frame " + Position;
        }
    }
}
