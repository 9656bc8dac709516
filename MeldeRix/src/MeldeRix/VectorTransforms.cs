namespace MeldeRix
{
    /// <summary>
    /// Transformations and in-place operations of a vector.
    /// </summary>
    public partial class Vectorf
    {
        public Vectorf(Vectorf other)
            : this(other.X, other.Y, other.Z)
        {
        }

        /// <summary>
        /// Adds <paramref name="other"/> to this vector in place.
        /// </summary>
        public void AddThis(Vectorf other)
        {
            X += other.X;
            Y += other.Y;
            Z += other.Z;
        }

        /// <summary>
        /// The point transformed by <paramref name="m"/>, translation included.
        /// </summary>
        public Vectorf TransformedPoint(TransformationMatrixManaged m)
        {
            return new Vectorf(
                m[0, 0] * X + m[0, 1] * Y + m[0, 2] * Z + m[0, 3],
                m[1, 0] * X + m[1, 1] * Y + m[1, 2] * Z + m[1, 3],
                m[2, 0] * X + m[2, 1] * Y + m[2, 2] * Z + m[2, 3]);
        }

        /// <summary>
        /// The direction transformed by <paramref name="m"/>, translation left out.
        /// </summary>
        public Vectorf TransformedVector(TransformationMatrixManaged m)
        {
            return new Vectorf(
                m[0, 0] * X + m[0, 1] * Y + m[0, 2] * Z,
                m[1, 0] * X + m[1, 1] * Y + m[1, 2] * Z,
                m[2, 0] * X + m[2, 1] * Y + m[2, 2] * Z);
        }

        /// <summary>
        /// Transforms this point in place.
        /// </summary>
        public void TransformPoint(TransformationMatrixManaged m)
        {
            Vectorf r = TransformedPoint(m);
            X = r.X;
            Y = r.Y;
            Z = r.Z;
        }
    }
}

namespace MeldeRix
{
    public partial class Vectorf
    {
        /// <summary>
        /// Scales this vector to unit length in place; a zero vector stays zero.
        /// </summary>
        public void Normalize()
        {
            float len = Length;
            if (len > 0)
            {
                X /= len;
                Y /= len;
                Z /= len;
            }
        }
    }
}
