// Replaces cs_net_lib.PolygonOperation of the vendor helper library: offsetting a polygon's edges
// in XY. Written from its callers in src/.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace cs_net_lib
{
    public static class PolygonOperation
    {
        /// <summary>Offsets every edge by the same distance: positive grows the polygon, negative shrinks it.</summary>
        public static List<Point> ResizePolygon(List<Point> polygon, double offset)
        {
            List<double> offsets = new List<double>(polygon.Count);
            for (int i = 0; i < polygon.Count; i++)
                offsets.Add(offset);
            return ResizePolygon(polygon, offsets);
        }

        /// <summary>
        /// Offsets edge i (from point i to point i+1, the last one closing back to point 0) by
        /// offsets[i] in XY: positive moves it outwards (grows), negative inwards (shrinks), whatever
        /// the polygon's winding; an edge with no entry stays. Each new point i is where the offset
        /// edges before and after point i meet (a fresh point keeping point i's Z), so the result has
        /// the same points in the same order.
        /// </summary>
        public static List<Point> ResizePolygon(List<Point> polygon, List<double> offsets)
        {
            int n = polygon.Count;
            List<Point> result = new List<Point>(n);
            if (n < 3)
            {
                foreach (Point p in polygon)
                    result.Add(new Point(p));
                return result;
            }

            double area = 0.0;
            for (int i = 0; i < n; i++)
            {
                Point a = polygon[i];
                Point b = polygon[(i + 1) % n];
                area += a.X * b.Y - b.X * a.Y;
            }
            double outward = area >= 0.0 ? 1.0 : -1.0;

            // Unit outward normal of every edge times its offset.
            double[] sx = new double[n];
            double[] sy = new double[n];
            for (int i = 0; i < n; i++)
            {
                Point a = polygon[i];
                Point b = polygon[(i + 1) % n];
                double dx = b.X - a.X;
                double dy = b.Y - a.Y;
                double len = Math.Sqrt(dx * dx + dy * dy);
                double o = i < offsets.Count ? offsets[i] : 0.0;
                if (len > 0.0)
                {
                    sx[i] = outward * dy / len * o;
                    sy[i] = -outward * dx / len * o;
                }
            }

            for (int i = 0; i < n; i++)
            {
                int prev = (i + n - 1) % n;
                Point p = polygon[i];
                Point pp = polygon[prev];
                Point pn = polygon[(i + 1) % n];
                // Offset edge before: through p + s[prev] along (p - pp); offset edge after: through
                // p + s[i] along (pn - p).
                double d1x = p.X - pp.X, d1y = p.Y - pp.Y;
                double d2x = pn.X - p.X, d2y = pn.Y - p.Y;
                double den = d1x * d2y - d1y * d2x;
                double l1 = Math.Sqrt(d1x * d1x + d1y * d1y);
                double l2 = Math.Sqrt(d2x * d2x + d2y * d2y);
                if (Math.Abs(den) <= 1e-9 * l1 * l2 || l1 == 0.0 || l2 == 0.0)
                {
                    // The edges run on in one line: the point moves with the edge after it.
                    result.Add(new Point(p.X + sx[i], p.Y + sy[i], p.Z));
                    continue;
                }
                double qx = sx[i] - sx[prev];
                double qy = sy[i] - sy[prev];
                double t = (qx * d2y - qy * d2x) / den;
                result.Add(new Point(p.X + sx[prev] + t * d1x, p.Y + sy[prev] + t * d1y, p.Z));
            }
            return result;
        }
    }
}
