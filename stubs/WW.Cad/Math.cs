// Stand-in for WW.Math (points, vectors, transforms and bounds of the CAD library), with only
// what the export part (006) uses.
using System;

namespace WW.Math
{
    public struct Vector3D
    {
        public double X, Y, Z;

        public Vector3D(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public static Vector3D operator *(Vector3D v, double factor)
        {
            return new Vector3D(v.X * factor, v.Y * factor, v.Z * factor);
        }
    }

    public struct Point3D
    {
        public double X, Y, Z;

        public Point3D(double x, double y, double z)
        {
            X = x; Y = y; Z = z;
        }

        public Point3D(Vector3D v) : this(v.X, v.Y, v.Z)
        {
        }
    }

    /// <summary>An affine transform in the XY plane (Z passes through); a new one is the identity.</summary>
    public class Matrix4D
    {
        internal double M00 = 1, M01, M03, M10, M11 = 1, M13;

        public static Matrix4D Identity
        {
            get { return new Matrix4D(); }
        }

        internal Point3D Transform(Point3D p)
        {
            return new Point3D(M00 * p.X + M01 * p.Y + M03, M10 * p.X + M11 * p.Y + M13, p.Z);
        }

        /// <summary>How lengths (text heights, widths) scale under this transform.</summary>
        internal double LengthScale
        {
            get { return System.Math.Sqrt(System.Math.Abs(M00 * M11 - M01 * M10)); }
        }
    }

    /// <summary>Axis-aligned bounds; Corner1 is the minimum corner and Corner2 the maximum.</summary>
    public class Bounds3D
    {
        private Point3D min, max;

        internal bool Initialized { get; private set; }

        public Point3D Corner1 { get { return min; } }

        public Point3D Corner2 { get { return max; } }

        public Point3D Center
        {
            get { return new Point3D((min.X + max.X) / 2, (min.Y + max.Y) / 2, (min.Z + max.Z) / 2); }
        }

        internal void Update(Point3D p)
        {
            if (!Initialized)
            {
                min = max = p;
                Initialized = true;
                return;
            }
            min = new Point3D(System.Math.Min(min.X, p.X), System.Math.Min(min.Y, p.Y), System.Math.Min(min.Z, p.Z));
            max = new Point3D(System.Math.Max(max.X, p.X), System.Math.Max(max.Y, p.Y), System.Math.Max(max.Z, p.Z));
        }
    }
}
