// Stands in for the CAD host's API (Tekla.Structures.Geometry3d): the host is a CAD program that is
// not on these machines and is not rebuilt. Coordinate systems and the matrices to and from them.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class CoordinateSystem
    {
        public Point Origin { get; set; }
        public Vector AxisX { get; set; }
        public Vector AxisY { get; set; }

        public CoordinateSystem() : this(new Point(), new Vector(1, 0, 0), new Vector(0, 1, 0)) { }
        public CoordinateSystem(Point origin, Vector axisX, Vector axisY)
        {
            Origin = new Point(origin); AxisX = new Vector(axisX); AxisY = new Vector(axisY);
        }
    }

    /// <summary>
    /// An affine map: rows 0..2 are the images of the unit axes (the rotation), row 3 the translation,
    /// so p' = p.X*row0 + p.Y*row1 + p.Z*row2 + row3.
    /// </summary>
    public class Matrix
    {
        private readonly double[,] m = new double[4, 3];

        public Matrix() { m[0, 0] = 1; m[1, 1] = 1; m[2, 2] = 1; }

        public double this[int row, int column]
        {
            get { return m[row, column]; }
            set { m[row, column] = value; }
        }

        public Point Transform(Point p)
        {
            return new Point(
                p.X * m[0, 0] + p.Y * m[1, 0] + p.Z * m[2, 0] + m[3, 0],
                p.X * m[0, 1] + p.Y * m[1, 1] + p.Z * m[2, 1] + m[3, 1],
                p.X * m[0, 2] + p.Y * m[1, 2] + p.Z * m[2, 2] + m[3, 2]);
        }

        public static Point operator *(Matrix matrix, Point p) { return matrix.Transform(p); }

        /// <summary>Applies a, then b.</summary>
        public static Matrix operator *(Matrix a, Matrix b)
        {
            var r = new Matrix();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 3; j++)
                {
                    double s = i == 3 ? b[3, j] : 0;
                    for (int k = 0; k < 3; k++) s += a[i, k] * b[k, j];
                    r[i, j] = s;
                }
            return r;
        }
    }

    public static class MatrixFactory
    {
        /// <summary>The orthonormal axes of a coordinate system: X, Y (made square to X in the X-Y plane), Z = X x Y.</summary>
        internal static Vector[] Axes(CoordinateSystem cs)
        {
            var x = new Vector(cs.AxisX); x.Normalize();
            var z = Vector.Cross(x, cs.AxisY); z.Normalize();
            var y = Vector.Cross(z, x); y.Normalize();
            return new[] { x, y, z };
        }

        /// <summary>Maps global coordinates to coordinates in the given system.</summary>
        public static Matrix ToCoordinateSystem(CoordinateSystem cs)
        {
            Vector[] a = Axes(cs);
            var r = new Matrix();
            for (int j = 0; j < 3; j++)
            {
                r[0, j] = a[j].X;
                r[1, j] = a[j].Y;
                r[2, j] = a[j].Z;
                r[3, j] = -(cs.Origin.X * a[j].X + cs.Origin.Y * a[j].Y + cs.Origin.Z * a[j].Z);
            }
            return r;
        }

        /// <summary>Maps coordinates in the given system to global coordinates.</summary>
        public static Matrix FromCoordinateSystem(CoordinateSystem cs)
        {
            Vector[] a = Axes(cs);
            var r = new Matrix();
            for (int i = 0; i < 3; i++)
            {
                r[i, 0] = a[i].X; r[i, 1] = a[i].Y; r[i, 2] = a[i].Z;
            }
            r[3, 0] = cs.Origin.X; r[3, 1] = cs.Origin.Y; r[3, 2] = cs.Origin.Z;
            return r;
        }
    }
}
