using System;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    /// <summary>
    /// Comparisons within a tolerance and angle conversion.
    /// </summary>
    public static partial class MathUtil
    {
        public static bool IsEq(float a, float b, float tolerance)
        {
            return System.Math.Abs(a - b) <= tolerance;
        }

        public static bool IsEq(float a, float b)
        {
            return IsEq(a, b, 1e-6f);
        }

        public static bool IsEq(double a, double b)
        {
            return System.Math.Abs(a - b) <= 1e-9;
        }

        /// <summary>
        /// The point of the plane through <paramref name="pointOnPlane"/> with normal
        /// <paramref name="normal"/> that is nearest to <paramref name="origin"/>.
        /// </summary>
        public static void pbase_Plane(Vectorf origin, Vectorf normal, Vectorf pointOnPlane, ref Vectorf basePoint)
        {
            Vectorf n = normal.Normalized();
            basePoint = origin + n * Vectorf.DotProduct(pointOnPlane - origin, n);
        }

        /// <summary>
        /// True when <paramref name="a"/> exceeds <paramref name="b"/> by more than the tolerance.
        /// </summary>
        public static bool IsGt(float a, float b, float tolerance)
        {
            return a - b > tolerance;
        }

        public static double ToDegrees(double radians)
        {
            return radians * 180.0 / System.Math.PI;
        }

        public static double ToRadians(double degrees)
        {
            return degrees * System.Math.PI / 180.0;
        }
    }

    /// <summary>
    /// Interpolation of machine axis values.
    /// </summary>
    public static class MachineMoveUtils
    {
        /// <summary>
        /// Each axis of <paramref name="to"/> at <paramref name="factor"/> of the way from its value
        /// in <paramref name="from"/>; an axis missing in <paramref name="from"/> keeps its end value.
        /// </summary>
        public static List<AxisValue> GetInterpolatedAxisValues(List<AxisValue> from, List<AxisValue> to, float factor)
        {
            var result = new List<AxisValue>(to.Count);
            foreach (AxisValue end in to)
            {
                AxisValue start = from.Find(v => v.Name == end.Name);
                double value = start == null ? end.Value : start.Value + (end.Value - start.Value) * factor;
                result.Add(new AxisValue(end.Name, value));
            }
            return result;
        }
    }

    /// <summary>
    /// Interpolation of tool positions along linear, arc and helix moves. Arc angles are in
    /// degrees; a clockwise arc turns against its normal.
    /// </summary>
    public static class TAMath
    {
        /// <summary>
        /// Length of the arc (helix) that starts at <paramref name="from"/>.
        /// </summary>
        public static float MoveLengthForArcData(ZENNOMEXData from, ArcData arc)
        {
            Vectorf radial = InPlane(from.Position - arc.Center, arc.Normal);
            double r0 = radial.Length;
            double r1 = r0 + arc.RadiusChange;
            double sweep = System.Math.Abs(arc.SweepAngle) * System.Math.PI / 180.0;
            double planar = sweep * (r0 + r1) / 2.0;
            return (float)System.Math.Sqrt(planar * planar + arc.HeightChange * arc.HeightChange);
        }

        /// <summary>
        /// Straight-line interpolation of position and orientation; the feed and rapid state are
        /// those of the end.
        /// </summary>
        public static ZENNOMEXData ComputeInterpolatedZENNOMEXData(ZENNOMEXData from, ZENNOMEXData to, float factor)
        {
            ZENNOMEXData result = to.Clone();
            result.Position = from.Position + (to.Position - from.Position) * factor;
            result.Orientation = Lerp(from.Orientation, to.Orientation, factor);
            return result;
        }

        /// <summary>
        /// The point at <paramref name="factor"/> of an arc move, and the arc data of the part of
        /// the move up to that point.
        /// </summary>
        public static Tuple<ZENNOMEXData, ArcData> ComputeInterpolatedArcDataAndEndZENNOMEXData(ZENNOMEXData from, ZENNOMEXData to, ArcData arc, float factor)
        {
            ZENNOMEXData result = to.Clone();
            Vectorf normal = arc.Normal.Normalized();
            Vectorf radial = InPlane(from.Position - arc.Center, normal);
            float r0 = radial.Length;
            float angle = (arc.IsClockwise ? -System.Math.Abs(arc.SweepAngle) : System.Math.Abs(arc.SweepAngle)) * factor;
            var rotation = TransformationMatrixManaged.Create3dRotation(normal, new Vectorf(), angle, AngleUnit.AU_Degrees);
            Vectorf turned = radial.TransformedVector(rotation);
            if (r0 > 0)
            {
                turned = turned * ((r0 + arc.RadiusChange * factor) / r0);
            }
            Vectorf axial = (from.Position - arc.Center) - radial;
            result.Position = arc.Center + axial + turned + normal * (arc.HeightChange * factor);
            result.Orientation = Lerp(from.Orientation, to.Orientation, factor);

            ArcData part = arc.Clone();
            part.SweepAngle = arc.SweepAngle * factor;
            part.RadiusChange = arc.RadiusChange * factor;
            part.HeightChange = arc.HeightChange * factor;
            return Tuple.Create(result, part);
        }

        static Vectorf InPlane(Vectorf v, Vectorf normal)
        {
            Vectorf n = normal.Normalized();
            return v - n * Vectorf.DotProduct(v, n);
        }

        static Vectorf Lerp(Vectorf a, Vectorf b, float t)
        {
            if (a == null || b == null)
            {
                return b ?? a;
            }
            Vectorf r = a + (b - a) * t;
            return r.Length > 0 ? r.Normalized() * ((1 - t) * a.Length + t * b.Length) : r;
        }
    }
}
