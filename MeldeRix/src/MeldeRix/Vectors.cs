/*
 * Defines float and double 3D vectors, generic 2D and 3D point structs, and an axis-aligned float
 * box. Vectorf and Vectord are mutable classes whose arithmetic operators return new instances and
 * leave their operands alone. Equals compares coordinates exactly, while == is not overloaded and
 * so compares references. Both vectors convert implicitly to a Point3d of matching element type by
 * copying coordinates. BoundingBoxf grows by copying added points into fresh corner vectors.
 */
using System;

namespace MeldeRix
{
    /// <summary>
    /// A 3D vector of floats.
    /// </summary>
    [Serializable]
    public partial class Vectorf : IEquatable<Vectorf>
    {
        /// <summary>
        /// Starts at the origin (0, 0, 0).
        /// </summary>
        public Vectorf()
        {
        }

        public Vectorf(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        /// <summary>
        /// Each read returns a new instance, so changing one does not change later reads.
        /// </summary>
        public static Vectorf UnitX { get { return new Vectorf(1, 0, 0); } }
        public static Vectorf UnitY { get { return new Vectorf(0, 1, 0); } }
        public static Vectorf UnitZ { get { return new Vectorf(0, 0, 1); } }

        public float Length
        {
            // Squares are summed in float, so coordinates beyond about 1.8e19 overflow to
            // infinity.
            get { return (float)System.Math.Sqrt(X * X + Y * Y + Z * Z); }
        }

        public Vectorf Normalized()
        {
            float len = Length;
            // A zero vector has no direction, so a copy is returned instead of dividing by zero,
            // giving (0,0,0) rather than NaN.
            return len == 0 ? new Vectorf(X, Y, Z) : new Vectorf(X / len, Y / len, Z / len);
        }

        public static float DotProduct(Vectorf a, Vectorf b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static Vectorf CrossProduct(Vectorf a, Vectorf b)
        {
            // Right-handed: CrossProduct(UnitX, UnitY) is UnitZ.
            return new Vectorf(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        public static Vectorf operator +(Vectorf a, Vectorf b)
        {
            return new Vectorf(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vectorf operator -(Vectorf a, Vectorf b)
        {
            return new Vectorf(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Vectorf operator -(Vectorf a)
        {
            return new Vectorf(-a.X, -a.Y, -a.Z);
        }

        public static Vectorf operator *(Vectorf a, float s)
        {
            return new Vectorf(a.X * s, a.Y * s, a.Z * s);
        }

        public static Vectorf operator *(float s, Vectorf a)
        {
            return a * s;
        }

        public static Vectorf operator /(Vectorf a, float s)
        {
            // Dividing by 0 follows float rules, giving infinity, or NaN for a zero coordinate.
            return new Vectorf(a.X / s, a.Y / s, a.Z / s);
        }

        public static implicit operator Point3d<float>(Vectorf v)
        {
            return new Point3d<float>(v.X, v.Y, v.Z);
        }

        public bool Equals(Vectorf other)
        {
            // Exact float comparison, so values that differ only by rounding are unequal;
            // MathUtil.IsEq compares with a tolerance.
            return !(other is null) && X == other.X && Y == other.Y && Z == other.Z;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Vectorf);
        }

        public override int GetHashCode()
        {
            // Multiplying Y and Z before the XOR makes the hash depend on which axis holds a
            // value, so (1,2,3) and (2,1,3) are not forced to collide as a plain XOR would make
            // them.
            return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            // Invariant culture keeps the decimal point a dot, e.g. "(1.5, 0, -2)" on any machine.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
        }
    }

    /// <summary>
    /// A 3D vector of doubles.
    /// </summary>
    [Serializable]
    public class Vectord : IEquatable<Vectord>
    {
        public Vectord()
        {
        }

        public Vectord(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double Length
        {
            get { return System.Math.Sqrt(X * X + Y * Y + Z * Z); }
        }

        public static Vectord operator +(Vectord a, Vectord b)
        {
            return new Vectord(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vectord operator -(Vectord a, Vectord b)
        {
            return new Vectord(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static implicit operator Point3d<double>(Vectord v)
        {
            return new Point3d<double>(v.X, v.Y, v.Z);
        }

        public bool Equals(Vectord other)
        {
            return !(other is null) && X == other.X && Y == other.Y && Z == other.Z;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Vectord);
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
        }
    }

    /// <summary>
    /// A 2D point.
    /// </summary>
    [Serializable]
    public struct Point2d<T>
    {
        public Point2d(T x, T y)
        {
            X = x;
            Y = y;
        }

        public T X { get; set; }
        public T Y { get; set; }

        public override string ToString()
        {
            // Concatenation uses each element's own ToString, so unlike the vectors this output
            // follows the current culture for floating types.
            return "(" + X + ", " + Y + ")";
        }
    }

    /// <summary>
    /// A 3D point.
    /// </summary>
    [Serializable]
    public struct Point3d<T>
    {
        public Point3d(T x, T y, T z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public T X { get; set; }
        public T Y { get; set; }
        public T Z { get; set; }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }
    }

    /// <summary>
    /// An axis-aligned box. A new box is empty until a point or box is added.
    /// </summary>
    [Serializable]
    public class BoundingBoxf
    {
        public BoundingBoxf()
        {
            // An empty box has zero corners, so Center reads (0,0,0) until a point is added.
            IsEmpty = true;
            LowerLeft = new Vectorf();
            UpperRight = new Vectorf();
        }

        public BoundingBoxf(Vectorf lowerLeft, Vectorf upperRight)
        {
            IsEmpty = false;
            // Keeps the passed vectors themselves, not copies, so changing them afterwards moves
            // the box.
            LowerLeft = lowerLeft;
            UpperRight = upperRight;
        }

        public bool IsEmpty { get; private set; }
        public Vectorf LowerLeft { get; private set; }
        public Vectorf UpperRight { get; private set; }

        public Vectorf Center
        {
            get { return (LowerLeft + UpperRight) * 0.5f; }
        }

        public void Add(Vectorf p)
        {
            if (IsEmpty)
            {
                // The first point becomes both corners, copied so that later changes to p do not
                // move the box.
                LowerLeft = new Vectorf(p.X, p.Y, p.Z);
                UpperRight = new Vectorf(p.X, p.Y, p.Z);
                IsEmpty = false;
                return;
            }
            // Replaces the corners with new vectors rather than changing them, so a corner read
            // earlier keeps its old values. For example, box (0,0,0)-(1,1,1) plus point (2,-1,0)
            // becomes (0,-1,0)-(2,1,1).
            LowerLeft = new Vectorf(System.Math.Min(LowerLeft.X, p.X), System.Math.Min(LowerLeft.Y, p.Y), System.Math.Min(LowerLeft.Z, p.Z));
            UpperRight = new Vectorf(System.Math.Max(UpperRight.X, p.X), System.Math.Max(UpperRight.Y, p.Y), System.Math.Max(UpperRight.Z, p.Z));
        }

        public void Add(BoundingBoxf box)
        {
            // A null or empty box adds nothing, so merging it into an empty box leaves that box
            // empty.
            if (box == null || box.IsEmpty)
            {
                return;
            }
            // Adding the two corners is enough, since every other point of the box lies between
            // them.
            Add(box.LowerLeft);
            Add(box.UpperRight);
        }

        public override string ToString()
        {
            return IsEmpty ? "empty" : LowerLeft + " - " + UpperRight;
        }
    }
}
