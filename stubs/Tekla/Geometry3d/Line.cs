// Stands in for the CAD host's API (Tekla.Structures.Geometry3d): the host is a CAD program that is
// not on these machines and is not rebuilt. Lines, segments, projection and intersection, computed.
using System;

namespace Tekla.Structures.Geometry3d
{
    public class LineSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }

        public LineSegment() { Point1 = new Point(); Point2 = new Point(); }
        public LineSegment(Point point1, Point point2) { Point1 = point1; Point2 = point2; }

        public double Length()
        {
            return GetDirectionVector().GetLength();
        }

        public Vector GetDirectionVector()
        {
            return new Vector(Point2.X - Point1.X, Point2.Y - Point1.Y, Point2.Z - Point1.Z);
        }
    }

    public class Line
    {
        public Point Origin { get; set; }
        public Vector Direction { get; set; }

        public Line() { Origin = new Point(); Direction = new Vector(); }
        public Line(Point p1, Point p2)
        {
            Origin = new Point(p1);
            Direction = new Vector(p2.X - p1.X, p2.Y - p1.Y, p2.Z - p1.Z);
        }
        public Line(Point p, Vector direction) { Origin = new Point(p); Direction = new Vector(direction); }
        public Line(LineSegment segment) : this(segment.Point1, segment.Point2) { }
    }

    public static class Projection
    {
        /// <summary>The foot of the perpendicular from the point to the line (the origin for a zero direction).</summary>
        public static Point PointToLine(Point point, Line line)
        {
            Vector d = line.Direction;
            double dd = Vector.Dot(d, d);
            if (dd == 0) return new Point(line.Origin);
            double t = ((point.X - line.Origin.X) * d.X + (point.Y - line.Origin.Y) * d.Y + (point.Z - line.Origin.Z) * d.Z) / dd;
            return new Point(line.Origin.X + t * d.X, line.Origin.Y + t * d.Y, line.Origin.Z + t * d.Z);
        }
    }

    public static class Intersection
    {
        /// <summary>
        /// The shortest segment between two lines: Point1 on line1, Point2 on line2 (the same place
        /// when they cross). Null for parallel lines or a zero direction.
        /// </summary>
        public static LineSegment LineToLine(Line line1, Line line2)
        {
            Vector d1 = line1.Direction, d2 = line2.Direction;
            Vector w = new Vector(line1.Origin.X - line2.Origin.X, line1.Origin.Y - line2.Origin.Y, line1.Origin.Z - line2.Origin.Z);
            double a = Vector.Dot(d1, d1), b = Vector.Dot(d1, d2), c = Vector.Dot(d2, d2);
            double d = Vector.Dot(d1, w), e = Vector.Dot(d2, w);
            double den = a * c - b * b;
            if (a == 0 || c == 0 || Math.Abs(den) <= 1e-10 * a * c) return null;
            double s = (b * e - c * d) / den;
            double t = (a * e - b * d) / den;
            return new LineSegment(
                new Point(line1.Origin.X + s * d1.X, line1.Origin.Y + s * d1.Y, line1.Origin.Z + s * d1.Z),
                new Point(line2.Origin.X + t * d2.X, line2.Origin.Y + t * d2.Y, line2.Origin.Z + t * d2.Z));
        }
    }
}
