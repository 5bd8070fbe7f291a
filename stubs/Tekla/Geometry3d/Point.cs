// Stands in for the CAD host's API (Tekla.Structures.Geometry3d): the host is a CAD program that is
// not on these machines and is not rebuilt. Points and vectors in millimetres, computed for real.
using System;
using System.Globalization;

namespace Tekla.Structures.Geometry3d
{
    public class Point
    {
        public double X;
        public double Y;
        public double Z;

        public Point() { }
        public Point(Point p) { X = p.X; Y = p.Y; Z = p.Z; }
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static Point operator +(Point a, Point b) { return new Point(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Point operator -(Point a, Point b) { return new Point(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Point operator *(Point a, double k) { return new Point(a.X * k, a.Y * k, a.Z * k); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", X, Y, Z);
        }
    }

    public class Vector : Point
    {
        public Vector() { }
        public Vector(Point p) : base(p) { }
        public Vector(double x, double y, double z) : base(x, y, z) { }

        public double GetLength() { return Math.Sqrt(X * X + Y * Y + Z * Z); }

        /// <summary>Makes this vector unit length in place; returns the old length (0 leaves it as it is).</summary>
        public double Normalize()
        {
            double l = GetLength();
            if (l > 0) { X /= l; Y /= l; Z /= l; }
            return l;
        }

        public Vector Cross(Vector v) { return Cross(this, v); }
        public double Dot(Vector v) { return Dot(this, v); }

        public static Vector Cross(Vector a, Vector b)
        {
            return new Vector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }
        public static double Dot(Vector a, Vector b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }

        public static Vector operator *(Vector v, double k) { return new Vector(v.X * k, v.Y * k, v.Z * k); }
        public static Vector operator *(double k, Vector v) { return new Vector(v.X * k, v.Y * k, v.Z * k); }
        public static Vector operator +(Vector a, Vector b) { return new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector operator -(Vector a, Vector b) { return new Vector(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
    }
}
