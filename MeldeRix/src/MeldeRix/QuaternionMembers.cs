/*
 * Builds quaternions kept as four floats, w then x, y, z, in a 16-byte native block, and converts
 * between them, directions with roll, and rotation matrices given as columns. Every method reads
 * the floats through a float* cast in the order the constructor writes them. Equals treats q and
 * -q alike, as both give one rotation.
 */
using System;

namespace MeldeRix
{
    /// <summary>
    /// Construction and conversions of a unit quaternion. The four floats are the scalar part
    /// followed by the vector part.
    /// </summary>
    public partial class Quaternion
    {
        public unsafe Quaternion(float w, float x, float y, float z)
        {
            // 16 bytes hold exactly the four floats written below.
            pQuaternion = (MATH.NativeQuaternion*)Module1.@new(16ul);
            float* q = (float*)pQuaternion;
            q[0] = w;
            q[1] = x;
            q[2] = y;
            q[3] = z;
        }

        ~Quaternion()
        {
            Dispose(false);
        }

        public unsafe bool Equals(Quaternion other, double tolerance)
        {
            if (other is null)
            {
                return false;
            }
            float* a = (float*)pQuaternion;
            float* b = (float*)other.pQuaternion;
            // A match of every component, or of every negated component, counts as equal. For
            // example, (1,0,0,0) and (-1,0,0,0) are equal even with zero tolerance.
            bool same = true, opposite = true;
            for (int i = 0; i < 4; i++)
            {
                same &= System.Math.Abs(a[i] - b[i]) <= tolerance;
                opposite &= System.Math.Abs(a[i] + b[i]) <= tolerance;
            }
            return same || opposite;
        }

        public override int GetHashCode()
        {
            // Every quaternion hashes to 0, so quaternions that Equals accepts within a tolerance,
            // or as q and -q, always share a hash.
            return 0;
        }

        /// <summary>
        /// The rotation that turns the Z axis onto <paramref name="orientation"/>, preceded by a
        /// turn of <paramref name="rollDegrees"/> about Z.
        /// </summary>
        public static Quaternion OrientationToQuaternion(Vectorf orientation, float rollDegrees)
        {
            Vectorf z = Vectorf.UnitZ;
            // A zero-length orientation falls back to +Z, giving no swing.
            Vectorf d = orientation.Length == 0 ? z : orientation.Normalized();
            float dot = Vectorf.DotProduct(z, d);
            double w, x, y, zz;
            // Near the opposite direction both 1 + dot and the cross product approach zero, and
            // the normalisation below would divide by almost nothing. A half turn about X takes Z
            // to -Z instead.
            if (dot < -0.999999f)
            {
                // Opposite direction: half a turn about X.
                w = 0; x = 1; y = 0; zz = 0;
            }
            else
            {
                Vectorf c = Vectorf.CrossProduct(z, d);
                // (1 + cos, Z × d) normalised is the shortest turn from Z to d. For d = +X, dot is
                // 0 and the cross product is (0,1,0), giving (0.707, 0, 0.707, 0), a quarter turn
                // about Y.
                w = 1 + dot; x = c.X; y = c.Y; zz = c.Z;
                double n = System.Math.Sqrt(w * w + x * x + y * y + zz * zz);
                w /= n; x /= n; y /= n; zz /= n;
            }
            // Degrees are turned into the half angle in radians: 90° gives π/4, so rw = rz ≈
            // 0.707.
            double half = rollDegrees * System.Math.PI / 360.0;
            double rw = System.Math.Cos(half), rz = System.Math.Sin(half);
            // swing * roll, the roll being about Z.
            return new Quaternion(
                (float)(w * rw - zz * rz),
                (float)(x * rw + y * rz),
                (float)(y * rw - x * rz),
                (float)(zz * rw + w * rz));
        }

        /// <summary>
        /// The columns of the rotation matrix of <paramref name="q"/>.
        /// </summary>
        public static unsafe void QuaternionToSO3(Quaternion q, out Vectorf r1, out Vectorf r2, out Vectorf r3)
        {
            float* p = (float*)q.pQuaternion;
            float w = p[0], x = p[1], y = p[2], z = p[3];
            // The out names aside, r1, r2 and r3 are matrix columns. The identity (1,0,0,0) gives
            // the unit axes.
            r1 = new Vectorf(1 - 2 * (y * y + z * z), 2 * (x * y + w * z), 2 * (x * z - w * y));
            r2 = new Vectorf(2 * (x * y - w * z), 1 - 2 * (x * x + z * z), 2 * (y * z + w * x));
            r3 = new Vectorf(2 * (x * z + w * y), 2 * (y * z - w * x), 1 - 2 * (x * x + y * y));
        }

        /// <summary>
        /// The quaternion of the rotation matrix whose columns are given.
        /// </summary>
        public static Quaternion SO3ToQuaternion(Vectorf r1, Vectorf r2, Vectorf r3)
        {
            double m00 = r1.X, m10 = r1.Y, m20 = r1.Z;
            double m01 = r2.X, m11 = r2.Y, m21 = r2.Z;
            double m02 = r3.X, m12 = r3.Y, m22 = r3.Z;
            double trace = m00 + m11 + m22, w, x, y, z;
            // Each branch divides by an s built from the largest of the trace and the diagonal,
            // keeping s away from zero. The identity takes this branch with s = 4 and w = 1. A
            // half turn about X has trace -1 and m00 = 1, so the next branch gives s = 4, x = 1
            // and w = 0.
            if (trace > 0)
            {
                double s = System.Math.Sqrt(trace + 1.0) * 2;
                w = 0.25 * s; x = (m21 - m12) / s; y = (m02 - m20) / s; z = (m10 - m01) / s;
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = System.Math.Sqrt(1.0 + m00 - m11 - m22) * 2;
                w = (m21 - m12) / s; x = 0.25 * s; y = (m01 + m10) / s; z = (m02 + m20) / s;
            }
            else if (m11 > m22)
            {
                double s = System.Math.Sqrt(1.0 + m11 - m00 - m22) * 2;
                w = (m02 - m20) / s; x = (m01 + m10) / s; y = 0.25 * s; z = (m12 + m21) / s;
            }
            else
            {
                double s = System.Math.Sqrt(1.0 + m22 - m00 - m11) * 2;
                w = (m10 - m01) / s; x = (m02 + m20) / s; y = (m12 + m21) / s; z = 0.25 * s;
            }
            return new Quaternion((float)w, (float)x, (float)y, (float)z);
        }

        /// <summary>
        /// Works on the raw four floats and expects a unit quaternion. For example,
        /// (0.707,0,0,0.707), a quarter turn about Z, takes (1,0,0) to (0,1,0).
        /// </summary>
        internal static unsafe Vectorf Rotate(float* q, Vectorf v)
        {
            float w = q[0], x = q[1], y = q[2], z = q[3];
            // v + 2w(u x v) + 2 u x (u x v), u being the vector part.
            float cx = y * v.Z - z * v.Y, cy = z * v.X - x * v.Z, cz = x * v.Y - y * v.X;
            float ccx = y * cz - z * cy, ccy = z * cx - x * cz, ccz = x * cy - y * cx;
            return new Vectorf(v.X + 2 * (w * cx + ccx), v.Y + 2 * (w * cy + ccy), v.Z + 2 * (w * cz + ccz));
        }
    }
}
