// Stands in for the CAD host's API (Tekla.Structures.Model): the host is a CAD program that is not
// on these machines and is not rebuilt. Parts with a real body: Beam (a box along start->end) and
// ContourPlate (the contour extruded by the plate's thickness).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Profile
    {
        public string ProfileString = "";

        /// <summary>The numbers of the profile string in order ("PL200" -> 200, "200*3000" -> 200, 3000).</summary>
        internal double[] Numbers()
        {
            var list = new List<double>();
            foreach (Match m in Regex.Matches(ProfileString ?? "", @"\d+(\.\d+)?"))
                list.Add(double.Parse(m.Value, CultureInfo.InvariantCulture));
            return list.ToArray();
        }
    }

    public class Material
    {
        public string MaterialString = "";
    }

    public abstract class Part : ModelObject
    {
        public string Class = "";
        public string Name = "";
        public Profile Profile = new Profile();
        public Material Material = new Material();

        /// <summary>The body as faces, global positions; called on a copy that holds global positions.</summary>
        internal abstract List<List<Point>> GlobalFaces();

        /// <summary>The part's own system, global; called on a copy that holds global positions.</summary>
        internal abstract CoordinateSystem GlobalCoordinateSystem();

        public Solid GetSolid() { return GetSolid(Solid.SolidCreationTypeEnum.NORMAL); }

        /// <summary>The body (booleans ignored) of the stored part, or of this one if it is not stored.</summary>
        public Solid GetSolid(Solid.SolidCreationTypeEnum type) { return new Solid(GlobalPart().GlobalFaces()); }

        /// <summary>The part's coordinate system in the current plane.</summary>
        public CoordinateSystem GetCoordinateSystem()
        {
            CoordinateSystem cs = GlobalPart().GlobalCoordinateSystem();
            Point o = Model.ToLocal(cs.Origin);
            return new CoordinateSystem(o, new Vector(Model.ToLocal(cs.Origin + cs.AxisX) - o), new Vector(Model.ToLocal(cs.Origin + cs.AxisY) - o));
        }

        /// <summary>The booleans inserted with this part as their father, read in the current plane.</summary>
        public ModelObjectEnumerator GetBooleans()
        {
            var list = new List<ModelObject>();
            foreach (var pair in new List<KeyValuePair<int, ModelObject>>(Model.Store))
                if (pair.Value is Boolean && pair.Value.StoredFatherId == Identifier.ID) list.Add(Model.Read(pair.Key));
            return new ModelObjectEnumerator(list);
        }

        private Part GlobalPart()
        {
            ModelObject stored;
            if (Identifier != null && Model.Store.TryGetValue(Identifier.ID, out stored) && stored.GetType() == GetType())
                return (Part)stored;
            var copy = (Part)Clone();
            copy.Transform(Model.CurrentPlane.TransformationMatrixToGlobal);
            return copy;
        }

        internal override void CopyFrom(ModelObject other)
        {
            base.CopyFrom(other);
            var p = (Part)other;
            Class = p.Class; Name = p.Name;
            Profile = new Profile { ProfileString = p.Profile.ProfileString };
            Material = new Material { MaterialString = p.Material.MaterialString };
        }

        /// <summary>
        /// The faces of a prism: the base loop (counter-clockwise seen from the extrusion direction)
        /// and the base moved by the extrusion, each face an outward-facing closed loop.
        /// </summary>
        internal static List<List<Point>> Prism(List<Point> bottom, Vector extrusion)
        {
            var top = new List<Point>();
            foreach (Point p in bottom) top.Add(p + extrusion);
            var faces = new List<List<Point>>();
            var cap = new List<Point>(bottom);
            cap.Reverse();
            faces.Add(cap);
            faces.Add(top);
            for (int i = 0; i < bottom.Count; i++)
            {
                int j = (i + 1) % bottom.Count;
                faces.Add(new List<Point> { new Point(bottom[i]), new Point(bottom[j]), new Point(top[j]), new Point(top[i]) });
            }
            return faces;
        }
    }

    /// <summary>
    /// A straight part. Convention of this stand-in: local X runs from StartPoint to EndPoint; local Y
    /// is the profile's height direction: global Z made square to X (for a vertical beam global X);
    /// local Z = X x Y. Profile "W*H" (e.g. "200*3000") is width*height: height along local Y, width
    /// along local Z, both centred on the start-end line (the host's middle/middle default). So a
    /// beam (0,0,0)->(6000,0,0) with "200*3000" is a vertical wall: X 0..6000, Y -100..100,
    /// Z -1500..1500. A profile with one number is square.
    /// </summary>
    public class Beam : Part
    {
        public Point StartPoint = new Point();
        public Point EndPoint = new Point();

        internal override CoordinateSystem GlobalCoordinateSystem()
        {
            var x = new Vector(EndPoint - StartPoint);
            x.Normalize();
            var up = new Vector(0, 0, 1);
            var y = up - x * Vector.Dot(up, x);
            if (y.GetLength() < 1e-9) y = new Vector(1, 0, 0);
            y.Normalize();
            return new CoordinateSystem(StartPoint, x, y);
        }

        internal override List<List<Point>> GlobalFaces()
        {
            double[] n = Profile.Numbers();
            double width = n.Length > 0 ? n[0] : 0, height = n.Length > 1 ? n[1] : width;
            CoordinateSystem cs = GlobalCoordinateSystem();
            Vector x = cs.AxisX, y = cs.AxisY, z = Vector.Cross(x, y);
            var bottom = new List<Point>();
            double[,] yz = { { -height / 2, -width / 2 }, { height / 2, -width / 2 }, { height / 2, width / 2 }, { -height / 2, width / 2 } };
            for (int i = 0; i < 4; i++) bottom.Add(StartPoint + y * yz[i, 0] + z * yz[i, 1]);
            return Prism(bottom, x * new Vector(EndPoint - StartPoint).GetLength());
        }

        internal override void CopyFrom(ModelObject other)
        {
            base.CopyFrom(other);
            var b = (Beam)other;
            StartPoint = new Point(b.StartPoint); EndPoint = new Point(b.EndPoint);
        }

        internal override void Transform(Matrix matrix)
        {
            TransformInPlace(StartPoint, matrix); TransformInPlace(EndPoint, matrix);
        }
    }

    public class Chamfer { }

    public class ContourPoint : Point
    {
        public Chamfer Chamfer;

        public ContourPoint() { }
        public ContourPoint(Point point, Chamfer chamfer) : base(point) { Chamfer = chamfer; }
    }

    public class Contour
    {
        public ArrayList ContourPoints = new ArrayList();

        public void AddContourPoint(ContourPoint point) { ContourPoints.Add(point); }
    }

    /// <summary>
    /// A plate. Convention of this stand-in: the thickness is the first number of the profile
    /// ("PL200" or "200"), centred on the contour's plane. Local X runs from the first contour point
    /// to the second, local Z is the contour's normal (the contour runs counter-clockwise about it),
    /// local Y = Z x X, origin the first contour point.
    /// </summary>
    public class ContourPlate : Part
    {
        public Contour Contour = new Contour();

        private List<Point> Points()
        {
            var list = new List<Point>();
            foreach (object o in Contour.ContourPoints) list.Add(new Point((Point)o));
            return list;
        }

        private static Vector Normal(List<Point> pts)
        {
            var n = new Vector();
            for (int i = 0; i < pts.Count; i++)
            {
                Point a = pts[i], b = pts[(i + 1) % pts.Count];
                n.X += (a.Y - b.Y) * (a.Z + b.Z);
                n.Y += (a.Z - b.Z) * (a.X + b.X);
                n.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            n.Normalize();
            return n;
        }

        internal override CoordinateSystem GlobalCoordinateSystem()
        {
            List<Point> pts = Points();
            if (pts.Count < 2) return new CoordinateSystem(pts.Count > 0 ? pts[0] : new Point(), new Vector(1, 0, 0), new Vector(0, 1, 0));
            var x = new Vector(pts[1] - pts[0]);
            x.Normalize();
            Vector y = Vector.Cross(Normal(pts), x);
            return new CoordinateSystem(pts[0], x, y);
        }

        internal override List<List<Point>> GlobalFaces()
        {
            double[] n = Profile.Numbers();
            double t = n.Length > 0 ? n[0] : 0;
            List<Point> pts = Points();
            Vector normal = Normal(pts);
            var bottom = new List<Point>();
            foreach (Point p in pts) bottom.Add(p - normal * (t / 2));
            return Prism(bottom, normal * t);
        }

        internal override void CopyFrom(ModelObject other)
        {
            base.CopyFrom(other);
            Contour = new Contour();
            foreach (object o in ((ContourPlate)other).Contour.ContourPoints)
            {
                var cp = o as ContourPoint;
                Contour.ContourPoints.Add(cp != null ? new ContourPoint(cp, cp.Chamfer) : new Point((Point)o));
            }
        }

        internal override void Transform(Matrix matrix)
        {
            foreach (object o in Contour.ContourPoints) TransformInPlace((Point)o, matrix);
        }
    }
}
