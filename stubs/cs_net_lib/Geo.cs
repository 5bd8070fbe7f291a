// Replaces cs_net_lib.Geo of the vendor helper library: point, segment and polygon helpers. "2D"
// means in the XY plane of the current work plane (Z is ignored by the test). Written from its
// callers in src/.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace cs_net_lib
{
    public static class Geo
    {
        /// <summary>
        /// True when p lies inside the polygon in XY. A point on the border (within the tolerance)
        /// counts as inside only when withBorder is true.
        /// </summary>
        public static bool IsPointInsidePolygon2D(List<Point> polygon, Point p, bool withBorder)
        {
            int n = polygon.Count;
            for (int i = 0; i < n; i++)
            {
                if (IsPointInLineSegment2D(polygon[i], polygon[(i + 1) % n], p))
                    return withBorder;
            }

            bool inside = false;
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                Point a = polygon[i];
                Point b = polygon[j];
                if ((a.Y > p.Y) != (b.Y > p.Y))
                {
                    double x = a.X + (p.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y);
                    if (p.X < x)
                        inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>True when p lies on the segment from p1 to p2 in XY (ends included, within the tolerance).</summary>
        public static bool IsPointInLineSegment2D(Point p1, Point p2, Point p)
        {
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            double len2 = dx * dx + dy * dy;
            double t = len2 > 0 ? ((p.X - p1.X) * dx + (p.Y - p1.Y) * dy) / len2 : 0.0;
            t = Math.Max(0.0, Math.Min(1.0, t));
            double ex = p1.X + t * dx - p.X;
            double ey = p1.Y + t * dy - p.Y;
            return Math.Sqrt(ex * ex + ey * ey) <= Constants.CS_EPSILON;
        }

        /// <summary>
        /// Cuts the segment by the polygon in XY and returns the pieces inside it (inside true) or
        /// outside it (inside false), as new segments of fresh points, ordered from Point1 and each
        /// running in the segment's direction; Z is interpolated along the segment. A piece that runs
        /// along the polygon's border counts as inside only when borderInside is true (otherwise as
        /// outside). Neighbouring pieces of the same kind are joined, so a segment that only touches
        /// the polygon comes back whole as one outside piece.
        /// </summary>
        public static List<LineSegment> CutLineByPolygon2D(LineSegment segment, List<Point> polygon, bool inside, bool borderInside)
        {
            Point a = segment.Point1;
            Point b = segment.Point2;
            List<LineSegment> result = new List<LineSegment>();
            double dx = b.X - a.X;
            double dy = b.Y - a.Y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            if (len <= Constants.CS_EPSILON)
            {
                if (IsPointInsidePolygon2D(polygon, a, borderInside) == inside)
                    result.Add(new LineSegment(new Point(a), new Point(b)));
                return result;
            }

            // Parameters (0..1 along the segment) where the kind of the segment may change.
            List<double> cuts = new List<double> { 0.0, 1.0 };
            int n = polygon.Count;
            for (int i = 0; i < n; i++)
            {
                Point c = polygon[i];
                Point d = polygon[(i + 1) % n];
                AddCut(cuts, a, dx, dy, len, c);
                double ex = d.X - c.X;
                double ey = d.Y - c.Y;
                double den = dx * ey - dy * ex;
                if (Math.Abs(den) <= 1e-12 * len * Math.Sqrt(ex * ex + ey * ey))
                    continue;
                double t = ((c.X - a.X) * ey - (c.Y - a.Y) * ex) / den;
                double u = ((c.X - a.X) * dy - (c.Y - a.Y) * dx) / den;
                if (u >= 0.0 && u <= 1.0 && t > 0.0 && t < 1.0)
                    cuts.Add(t);
            }
            cuts.Sort();

            double start = -1.0;
            double end = -1.0;
            for (int i = 0; i + 1 < cuts.Count; i++)
            {
                double t0 = cuts[i];
                double t1 = cuts[i + 1];
                if ((t1 - t0) * len <= Constants.CS_EPSILON)
                    continue;
                Point mid = new Point(a.X + dx * (t0 + t1) / 2, a.Y + dy * (t0 + t1) / 2, 0.0);
                if (IsPointInsidePolygon2D(polygon, mid, borderInside) == inside)
                {
                    if (start < 0.0)
                        start = t0;
                    end = t1;
                }
                else if (start >= 0.0)
                {
                    result.Add(Piece(a, b, start, end));
                    start = -1.0;
                }
            }
            if (start >= 0.0)
                result.Add(Piece(a, b, start, end));
            return result;
        }

        private static void AddCut(List<double> cuts, Point a, double dx, double dy, double len, Point p)
        {
            double t = ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / (len * len);
            if (t > 0.0 && t < 1.0 && IsPointInLineSegment2D(a, new Point(a.X + dx, a.Y + dy, 0.0), p))
                cuts.Add(t);
        }

        private static LineSegment Piece(Point a, Point b, double t0, double t1)
        {
            return new LineSegment(
                new Point(a.X + (b.X - a.X) * t0, a.Y + (b.Y - a.Y) * t0, a.Z + (b.Z - a.Z) * t0),
                new Point(a.X + (b.X - a.X) * t1, a.Y + (b.Y - a.Y) * t1, a.Z + (b.Z - a.Z) * t1));
        }

        /// <summary>The midpoint of p1 and p2 in XY, at Z 0.</summary>
        public static Point GetCenterPoint2D(Point p1, Point p2)
        {
            return new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2, 0.0);
        }

        public static Point GetCenterPoint3D(Point p1, Point p2)
        {
            return new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2, (p1.Z + p2.Z) / 2);
        }

        /// <summary>The vector from p1 to p2 (not normalised: its length is the distance).</summary>
        public static Vector GetVectorLineSegment(Point p1, Point p2)
        {
            return new Vector(p2.X - p1.X, p2.Y - p1.Y, p2.Z - p1.Z);
        }

        /// <summary>The vector from Point1 to Point2 (not normalised).</summary>
        public static Vector GetVectorLineSegment(LineSegment segment)
        {
            return GetVectorLineSegment(segment.Point1, segment.Point2);
        }

        /// <summary>The points are at the same place in XY, within the tolerance.</summary>
        public static bool CompareTwoPoints2D(Point p1, Point p2)
        {
            return GetDistanceBeetveenTwoPoints2D(p1, p2) <= Constants.CS_EPSILON;
        }

        public static bool CompareTwoPoints3D(Point p1, Point p2)
        {
            return GetDistanceBeetveenTwoPoints3D(p1, p2) <= Constants.CS_EPSILON;
        }

        public static double GetDistanceBeetveenTwoPoints2D(Point p1, Point p2)
        {
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static double GetDistanceBeetveenTwoPoints3D(Point p1, Point p2)
        {
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            double dz = p2.Z - p1.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>Sets target's X, Y and Z to those of source (target keeps its identity).</summary>
        public static void CopyPointPosition(Point target, Point source)
        {
            target.X = source.X;
            target.Y = source.Y;
            target.Z = source.Z;
        }

        /// <summary>A new point at the given distance from start towards toward (negative: away from it).</summary>
        public static Point MovePointOnLine(Point start, Point toward, double distance)
        {
            Vector v = GetVectorLineSegment(start, toward);
            v.Normalize();
            return new Point(start.X + v.X * distance, start.Y + v.Y * distance, start.Z + v.Z * distance);
        }
    }
}
