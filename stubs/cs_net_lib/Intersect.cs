// Replaces cs_net_lib.Intersect of the vendor helper library: a part's faces as point loops, segment
// and line crossings, and the crossings of a line or a plane with a body given by its faces. All
// positions are in the current work plane. Written from its callers in src/.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace cs_net_lib
{
    public static class Intersect
    {
        /// <summary>One point loop per face of the part's body (current plane, first point not repeated).</summary>
        public static List<List<Point>> GetPartFacesPoints(Part part, Solid.SolidCreationTypeEnum creationType)
        {
            return part.GetSolid(creationType).FaceLoops();
        }

        /// <summary>
        /// True when the two segments meet in space (within the tolerance). points becomes a new list
        /// with the meeting point, or, for collinear segments that overlap along a stretch, the two
        /// ends of the overlap (ordered from first.Point1).
        /// </summary>
        public static bool IntersectLineSegmentToLineSegment3D(LineSegment first, LineSegment second, ref List<Point> points)
        {
            points = new List<Point>();
            Point a = first.Point1;
            Vector d1 = Geo.GetVectorLineSegment(first);
            Vector d2 = Geo.GetVectorLineSegment(second);
            double l1 = d1.GetLength();
            double l2 = d2.GetLength();
            if (l1 <= Constants.CS_EPSILON || l2 <= Constants.CS_EPSILON)
            {
                Point p = l1 <= Constants.CS_EPSILON ? first.Point1 : second.Point1;
                LineSegment other = l1 <= Constants.CS_EPSILON ? second : first;
                if (Geo.GetDistanceBeetveenTwoPoints3D(p, ClosestOnSegment(other, p)) <= Constants.CS_EPSILON)
                    points.Add(new Point(p));
                return points.Count > 0;
            }

            Vector w = Geo.GetVectorLineSegment(second.Point1, a);
            Vector cross = Vector.Cross(d1, d2);
            if (cross.GetLength() <= 1e-9 * l1 * l2)
            {
                // Parallel: they meet only when collinear.
                if (Geo.GetDistanceBeetveenTwoPoints3D(second.Point1, ClosestOnLine(a, d1, second.Point1)) > Constants.CS_EPSILON)
                    return false;
                double ta = Param(a, d1, second.Point1);
                double tb = Param(a, d1, second.Point2);
                double lo = Math.Max(0.0, Math.Min(ta, tb));
                double hi = Math.Min(1.0, Math.Max(ta, tb));
                if ((hi - lo) * l1 < -Constants.CS_EPSILON)
                    return false;
                points.Add(At(a, d1, Math.Min(lo, hi)));
                if ((hi - lo) * l1 > Constants.CS_EPSILON)
                    points.Add(At(a, d1, hi));
                return true;
            }

            double aa = Vector.Dot(d1, d1), bb = Vector.Dot(d1, d2), cc = Vector.Dot(d2, d2);
            double dd = Vector.Dot(d1, w), ee = Vector.Dot(d2, w);
            double den = aa * cc - bb * bb;
            double s = (bb * ee - cc * dd) / den;
            double t = (aa * ee - bb * dd) / den;
            if (s * l1 < -Constants.CS_EPSILON || (s - 1.0) * l1 > Constants.CS_EPSILON
                || t * l2 < -Constants.CS_EPSILON || (t - 1.0) * l2 > Constants.CS_EPSILON)
                return false;
            s = Math.Max(0.0, Math.Min(1.0, s));
            t = Math.Max(0.0, Math.Min(1.0, t));
            Point p1 = At(a, d1, s);
            if (Geo.GetDistanceBeetveenTwoPoints3D(p1, At(second.Point1, d2, t)) > Constants.CS_EPSILON)
                return false;
            points.Add(p1);
            return true;
        }

        /// <summary>
        /// True when the (endless) line crosses the segment in XY. points becomes a new list with the
        /// crossing point (a fresh point on the line, Z taken from the line there), or, when the
        /// segment lies on the line, fresh copies of the segment's two ends.
        /// </summary>
        public static bool IntersectLineToLineSegment2D(Line line, LineSegment segment, ref List<Point> points)
        {
            points = new List<Point>();
            Point o = line.Origin;
            Vector d = line.Direction;
            Point c = segment.Point1;
            double ex = segment.Point2.X - c.X;
            double ey = segment.Point2.Y - c.Y;
            double dl = Math.Sqrt(d.X * d.X + d.Y * d.Y);
            double el = Math.Sqrt(ex * ex + ey * ey);
            if (dl == 0.0)
                return false;
            double den = d.X * ey - d.Y * ex;
            if (el <= Constants.CS_EPSILON || Math.Abs(den) <= 1e-9 * dl * el)
            {
                // Parallel (or a point): it meets the line only when it lies on it.
                double off = Math.Abs((c.X - o.X) * d.Y - (c.Y - o.Y) * d.X) / dl;
                if (off > Constants.CS_EPSILON)
                    return false;
                points.Add(new Point(segment.Point1));
                if (el > Constants.CS_EPSILON)
                    points.Add(new Point(segment.Point2));
                return true;
            }
            double t = ((c.X - o.X) * ey - (c.Y - o.Y) * ex) / den;
            double u = ((c.X - o.X) * d.Y - (c.Y - o.Y) * d.X) / den;
            if (u * el < -Constants.CS_EPSILON || (u - 1.0) * el > Constants.CS_EPSILON)
                return false;
            points.Add(At(o, d, t));
            return true;
        }

        /// <summary>Crossings of a line with the planar face loops of a body.</summary>
        public class LineSolidIntersect
        {
            /// <summary>The faces handed in are already in the current plane; the model is not read.</summary>
            public LineSolidIntersect(Model model) { }

            /// <summary>
            /// The points where the endless line through begin and end crosses the faces (borders
            /// included), as fresh points ordered along the line from begin towards end, each place
            /// once. A face the line runs in is not counted.
            /// </summary>
            public List<Point> LineIntersect(List<List<Point>> faces, Point begin, Point end)
            {
                Vector d = Geo.GetVectorLineSegment(begin, end);
                double len = d.GetLength();
                List<KeyValuePair<double, Point>> found = new List<KeyValuePair<double, Point>>();
                if (len == 0.0)
                    return new List<Point>();
                foreach (List<Point> face in faces)
                {
                    Vector n = Normal(face);
                    if (n.GetLength() == 0.0)
                        continue;
                    double den = Vector.Dot(n, d);
                    if (Math.Abs(den) <= 1e-9 * len)
                        continue;
                    double t = Vector.Dot(n, Geo.GetVectorLineSegment(begin, face[0])) / den;
                    Point p = At(begin, d, t);
                    if (InsideFace(face, n, p))
                        found.Add(new KeyValuePair<double, Point>(t, p));
                }
                found.Sort((x, y) => x.Key.CompareTo(y.Key));

                List<Point> result = new List<Point>();
                foreach (KeyValuePair<double, Point> f in found)
                {
                    if (result.Count == 0 || !Geo.CompareTwoPoints3D(result[result.Count - 1], f.Value))
                        result.Add(f.Value);
                }
                return result;
            }
        }

        /// <summary>Sections of a body (given by its planar face loops) by a plane.</summary>
        public class PlaneSolidIntersect
        {
            /// <summary>The faces handed in are already in the current plane; the model is not read.</summary>
            public PlaneSolidIntersect(Model model) { }

            /// <summary>
            /// The closed loops where the plane through p1, p2, p3 cuts the body: each face is cut
            /// along the plane, and the cut segments are chained end to end. Each loop is a list of
            /// fresh points (first not repeated, no point in the middle of a straight run), winding
            /// counter-clockwise seen from the side that (p2 - p1) x (p3 - p1) points to. Loops come
            /// largest area first, so [0] is the outline. Faces lying in the plane are not cut, and
            /// chains that do not close are dropped. Empty when the plane misses the body.
            /// </summary>
            public List<List<Point>> PlaneIntersectList(List<List<Point>> faces, Point p1, Point p2, Point p3)
            {
                Vector n = Vector.Cross(Geo.GetVectorLineSegment(p1, p2), Geo.GetVectorLineSegment(p1, p3));
                n.Normalize();
                List<LineSegment> segments = new List<LineSegment>();
                if (n.GetLength() == 0.0)
                    return new List<List<Point>>();
                foreach (List<Point> face in faces)
                    CutFace(face, p1, n, segments);
                return Chain(segments, n);
            }

            private static void CutFace(List<Point> face, Point origin, Vector n, List<LineSegment> segments)
            {
                int count = face.Count;
                Vector fn = Normal(face);
                if (count < 3 || fn.GetLength() == 0.0)
                    return;
                double[] dist = new double[count];
                int[] side = new int[count];
                bool allOn = true;
                for (int i = 0; i < count; i++)
                {
                    dist[i] = Vector.Dot(n, Geo.GetVectorLineSegment(origin, face[i]));
                    side[i] = dist[i] > Constants.CS_EPSILON ? 1 : (dist[i] < -Constants.CS_EPSILON ? -1 : 0);
                    allOn &= side[i] == 0;
                }
                if (allOn)
                    return;

                // Points of the face's border that lie in the plane.
                List<Point> candidates = new List<Point>();
                for (int i = 0; i < count; i++)
                {
                    int j = (i + 1) % count;
                    if (side[i] == 0)
                        candidates.Add(new Point(face[i]));
                    if (side[i] * side[j] < 0)
                        candidates.Add(At(face[i], Geo.GetVectorLineSegment(face[i], face[j]), dist[i] / (dist[i] - dist[j])));
                }
                if (candidates.Count < 2)
                    return;

                // Along the line where the face's plane meets the cutting plane, the stretches between
                // neighbouring candidates that lie on the face make the cut.
                Vector along = Vector.Cross(n, fn);
                candidates.Sort((x, y) => Vector.Dot(along, new Vector(x)).CompareTo(Vector.Dot(along, new Vector(y))));
                Point start = null;
                Point last = null;
                for (int i = 0; i + 1 < candidates.Count; i++)
                {
                    Point a = candidates[i];
                    Point b = candidates[i + 1];
                    if (Geo.CompareTwoPoints3D(a, b))
                        continue;
                    if (InsideFace(face, fn, Geo.GetCenterPoint3D(a, b)))
                    {
                        if (start == null)
                            start = a;
                        last = b;
                    }
                    else if (start != null)
                    {
                        segments.Add(new LineSegment(new Point(start), new Point(last)));
                        start = null;
                    }
                }
                if (start != null)
                    segments.Add(new LineSegment(new Point(start), new Point(last)));
            }

            private static List<List<Point>> Chain(List<LineSegment> segments, Vector n)
            {
                // A border run shared by two cut faces gives the same segment twice.
                for (int i = 0; i < segments.Count; i++)
                    for (int j = segments.Count - 1; j > i; j--)
                        if ((Geo.CompareTwoPoints3D(segments[i].Point1, segments[j].Point1) && Geo.CompareTwoPoints3D(segments[i].Point2, segments[j].Point2))
                            || (Geo.CompareTwoPoints3D(segments[i].Point1, segments[j].Point2) && Geo.CompareTwoPoints3D(segments[i].Point2, segments[j].Point1)))
                            segments.RemoveAt(j);

                List<KeyValuePair<double, List<Point>>> loops = new List<KeyValuePair<double, List<Point>>>();
                bool[] used = new bool[segments.Count];
                for (int i = 0; i < segments.Count; i++)
                {
                    if (used[i])
                        continue;
                    used[i] = true;
                    List<Point> loop = new List<Point> { segments[i].Point1, segments[i].Point2 };
                    bool closed = false;
                    while (!closed)
                    {
                        Point tail = loop[loop.Count - 1];
                        int next = -1;
                        Point other = null;
                        for (int j = 0; j < segments.Count && next < 0; j++)
                        {
                            if (used[j])
                                continue;
                            if (Geo.CompareTwoPoints3D(segments[j].Point1, tail)) { next = j; other = segments[j].Point2; }
                            else if (Geo.CompareTwoPoints3D(segments[j].Point2, tail)) { next = j; other = segments[j].Point1; }
                        }
                        if (next < 0)
                            break;
                        used[next] = true;
                        if (Geo.CompareTwoPoints3D(other, loop[0]))
                            closed = true;
                        else
                            loop.Add(other);
                    }
                    if (!closed)
                        continue;

                    RemoveStraightRuns(loop);
                    if (loop.Count < 3)
                        continue;
                    double area = Vector.Dot(AreaVector(loop), n);
                    if (area < 0.0)
                        loop.Reverse();
                    loops.Add(new KeyValuePair<double, List<Point>>(Math.Abs(area), loop));
                }

                loops.Sort((x, y) => y.Key.CompareTo(x.Key));
                List<List<Point>> result = new List<List<Point>>(loops.Count);
                foreach (KeyValuePair<double, List<Point>> l in loops)
                    result.Add(l.Value);
                return result;
            }

            private static void RemoveStraightRuns(List<Point> loop)
            {
                for (int i = 0; i < loop.Count && loop.Count > 2; )
                {
                    Point prev = loop[(i + loop.Count - 1) % loop.Count];
                    Point next = loop[(i + 1) % loop.Count];
                    LineSegment chord = new LineSegment(prev, next);
                    if (Geo.GetDistanceBeetveenTwoPoints3D(loop[i], ClosestOnSegment(chord, loop[i])) <= Constants.CS_EPSILON)
                        loop.RemoveAt(i);
                    else
                        i++;
                }
            }
        }

        /// <summary>Newell's area vector of a loop: normal to its plane (right-hand winding), its length the enclosed area.</summary>
        private static Vector AreaVector(List<Point> loop)
        {
            Vector v = new Vector();
            for (int i = 0; i < loop.Count; i++)
            {
                Point a = loop[i];
                Point b = loop[(i + 1) % loop.Count];
                v.X += (a.Y - b.Y) * (a.Z + b.Z);
                v.Y += (a.Z - b.Z) * (a.X + b.X);
                v.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            return new Vector(v.X / 2, v.Y / 2, v.Z / 2);
        }

        /// <summary>The unit normal of a face loop (zero for a degenerate loop).</summary>
        private static Vector Normal(List<Point> face)
        {
            Vector n = AreaVector(face);
            n.Normalize();
            return n;
        }

        /// <summary>p (on the face's plane) lies on the face, border included; tested in the plane of the face.</summary>
        private static bool InsideFace(List<Point> face, Vector normal, Point p)
        {
            double ax = Math.Abs(normal.X), ay = Math.Abs(normal.Y), az = Math.Abs(normal.Z);
            List<Point> flat = new List<Point>(face.Count);
            foreach (Point q in face)
                flat.Add(Flatten(q, ax, ay, az));
            return Geo.IsPointInsidePolygon2D(flat, Flatten(p, ax, ay, az), true);
        }

        private static Point Flatten(Point p, double ax, double ay, double az)
        {
            if (az >= ax && az >= ay)
                return new Point(p.X, p.Y, 0.0);
            if (ay >= ax)
                return new Point(p.Z, p.X, 0.0);
            return new Point(p.Y, p.Z, 0.0);
        }

        private static Point At(Point origin, Vector d, double t)
        {
            return new Point(origin.X + d.X * t, origin.Y + d.Y * t, origin.Z + d.Z * t);
        }

        private static double Param(Point origin, Vector d, Point p)
        {
            return Vector.Dot(d, Geo.GetVectorLineSegment(origin, p)) / Vector.Dot(d, d);
        }

        private static Point ClosestOnLine(Point origin, Vector d, Point p)
        {
            return At(origin, d, Param(origin, d, p));
        }

        private static Point ClosestOnSegment(LineSegment segment, Point p)
        {
            Vector d = Geo.GetVectorLineSegment(segment);
            if (Vector.Dot(d, d) == 0.0)
                return new Point(segment.Point1);
            return At(segment.Point1, d, Math.Max(0.0, Math.Min(1.0, Param(segment.Point1, d, p))));
        }
    }
}
