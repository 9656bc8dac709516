/*
 * Holds 4x4 homogeneous transforms in float and double form. The float matrix stores elements by
 * [row, column] with the translation in column 3 and multiplies as the ordinary matrix product. It
 * builds rotations about an arbitrary axis through a base point and prints itself in invariant
 * culture. The rotation builder fills a matrix supplied by the caller, so one instance can be
 * refilled, and the creating overload wraps it. The double matrix offers only identity
 * construction and element access.
 */
using System;

namespace MeldeRix
{
    /// <summary>
    /// The unit of an angle.
    /// </summary>
    public enum AngleUnit
    {
        AU_Radians,
        AU_Degrees,
        /// <summary>
        /// An alias with the same value as AU_Degrees. Create3dRotation treats every value other
        /// than AU_Radians as degrees.
        /// </summary>
        Degree = AU_Degrees
    }

    /// <summary>
    /// A 4x4 homogeneous transformation held in managed memory. Element [row, column]; points are
    /// column vectors, so the translation sits in column 3.
    /// </summary>
    [Serializable]
    public class TransformationMatrixManaged
    {
        private readonly float[,] m = new float[4, 4];

        /// <summary>
        /// Creates the identity.
        /// </summary>
        public TransformationMatrixManaged()
        {
            LoadIdentity();
        }

        public float this[int row, int column]
        {
            get { return m[row, column]; }
            set { m[row, column] = value; }
        }

        public void LoadIdentity()
        {
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    m[i, j] = i == j ? 1f : 0f;
        }

        /// <summary>
        /// The product a*b applies b first and then a to a column vector. For example, T*R rotates
        /// first and then translates. Every element of r is overwritten, so its identity start does
        /// not matter.
        /// </summary>
        public static TransformationMatrixManaged operator *(TransformationMatrixManaged a, TransformationMatrixManaged b)
        {
            var r = new TransformationMatrixManaged();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    float s = 0;
                    for (int k = 0; k < 4; k++)
                        s += a.m[i, k] * b.m[k, j];
                    r.m[i, j] = s;
                }
            return r;
        }

        /// <summary>
        /// A rotation by <paramref name="angle"/> about the axis through <paramref name="basePoint"/>.
        /// </summary>
        public static TransformationMatrixManaged Create3dRotation(Vectorf axis, Vectorf basePoint, float angle, AngleUnit unit)
        {
            var result = new TransformationMatrixManaged();
            Create3dRotation(result, axis, basePoint, angle, unit);
            return result;
        }

        /// <summary>
        /// Fills <paramref name="target"/> with the rotation by <paramref name="angle"/> about the
        /// axis through <paramref name="basePoint"/>.
        /// </summary>
        public static void Create3dRotation(TransformationMatrixManaged target, Vectorf axis, Vectorf basePoint, float angle, AngleUnit unit)
        {
            // For example, 90 degrees becomes pi/2, about 1.5708 radians.
            double a = unit == AngleUnit.AU_Radians ? angle : angle * System.Math.PI / 180.0;
            // The axis is normalized so that its length does not scale the rotation.
            Vectorf n = axis.Normalized();
            double c = System.Math.Cos(a), s = System.Math.Sin(a), t = 1 - c;
            double x = n.X, y = n.Y, z = n.Z;
            // This is the Rodrigues rotation: a positive angle turns counterclockwise when looking
            // down the axis. With axis Z and 90 degrees, c=0 and s=1 give the rows (0,-1,0),
            // (1,0,0), (0,0,1), which take X to Y.
            double[,] r =
            {
                { t * x * x + c, t * x * y - s * z, t * x * z + s * y },
                { t * x * y + s * z, t * y * y + c, t * y * z - s * x },
                { t * x * z - s * y, t * y * z + s * x, t * z * z + c },
            };
            double[] p = { basePoint.X, basePoint.Y, basePoint.Z };
            // The reset makes row 3 (0,0,0,1), since the loop below fills only rows 0 to 2.
            target.LoadIdentity();
            for (int i = 0; i < 3; i++)
            {
                double shift = p[i];
                for (int j = 0; j < 3; j++)
                {
                    target.m[i, j] = (float)r[i, j];
                    // The translation is p - R·p, so the base point maps to itself. For a 90
                    // degree turn about Z through (1,0,0), R·p is (0,1,0) and the shift is
                    // (1,-1,0), so (1,0,0) stays in place.
                    shift -= r[i, j] * p[j];
                }
                target.m[i, 3] = (float)shift;
            }
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < 4; i++)
            {
                sb.Append(i == 0 ? "[" : " ");
                for (int j = 0; j < 4; j++)
                    sb.Append(m[i, j].ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)).Append(j < 3 ? ", " : (i < 3 ? ";" : "]"));
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// A 4x4 homogeneous transformation of doubles held in managed memory.
    /// </summary>
    [Serializable]
    public class TransformationMatrixManagedD
    {
        private readonly double[,] m = new double[4, 4];

        public TransformationMatrixManagedD()
        {
            // A new double array starts at zero, so setting only the diagonal gives the identity.
            for (int i = 0; i < 4; i++)
                m[i, i] = 1.0;
        }

        public double this[int row, int column]
        {
            get { return m[row, column]; }
            set { m[row, column] = value; }
        }
    }
}
