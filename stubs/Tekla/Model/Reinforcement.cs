// Stands in for the CAD host's API (Tekla.Structures.Model): the host is a CAD program that is not
// on these machines and is not rebuilt. Rebar groups: the bar shape (polygons) repeated from
// StartPoint to EndPoint by the spacings; stored with global positions.
using System;
using System.Collections;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    /// <summary>
    /// Rebar groups here are plain data. CopyFrom copies the points, polygons, lists and numbering
    /// series into new objects, keeps Father as the same reference and records its identifier as
    /// the stored father id (0 when there is none). Transform moves StartPoint, EndPoint and, for
    /// RebarGroup, each polygon point, in place.
    /// </summary>
    public class Polygon
    {
        public ArrayList Points = new ArrayList();
    }

    public class NumberingSeries
    {
        public string Prefix = "";
        public int StartNumber;

        public NumberingSeries() { }
        public NumberingSeries(string prefix, int startNumber) { Prefix = prefix; StartNumber = startNumber; }
    }

    public abstract class BaseRebarGroup : ModelObject
    {
        public enum RebarGroupSpacingTypeEnum
        {
            SPACING_TYPE_UNDEFINED, SPACING_TYPE_EXACT_SPACINGS, SPACING_TYPE_EXACT_NUMBER,
            SPACING_TYPE_TARGET_SPACE, SPACING_TYPE_EXACT_SPACE_FLEX_AT_START, SPACING_TYPE_EXACT_SPACE_FLEX_AT_END,
            SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH, SPACING_TYPE_EXACT_SPACE_FLEX_AT_MIDDLE
        }

        public enum ExcludeTypeEnum { EXCLUDE_TYPE_NONE, EXCLUDE_TYPE_FIRST, EXCLUDE_TYPE_LAST, EXCLUDE_TYPE_BOTH }

        public int Class;
        public string Name = "";
        public string Grade = "";
        public string Size = "";
        public ModelObject Father;
        public double FromPlaneOffset;
        public ArrayList RadiusValues = new ArrayList();
        public NumberingSeries NumberingSeries = new NumberingSeries();
        public Point StartPoint = new Point();
        public Point EndPoint = new Point();
        public ArrayList Spacings = new ArrayList();
        public RebarGroupSpacingTypeEnum SpacingType;
        public ExcludeTypeEnum ExcludeType;

        private int fatherId;

        internal override int StoredFatherId { get { return fatherId; } }

        internal override void CopyFrom(ModelObject other)
        {
            base.CopyFrom(other);
            var g = (BaseRebarGroup)other;
            Class = g.Class; Name = g.Name; Grade = g.Grade; Size = g.Size;
            Father = g.Father;
            fatherId = Father != null && Father.Identifier != null ? Father.Identifier.ID : 0;
            FromPlaneOffset = g.FromPlaneOffset;
            RadiusValues = new ArrayList(g.RadiusValues);
            NumberingSeries = new NumberingSeries(g.NumberingSeries.Prefix, g.NumberingSeries.StartNumber);
            StartPoint = new Point(g.StartPoint); EndPoint = new Point(g.EndPoint);
            Spacings = new ArrayList(g.Spacings);
            SpacingType = g.SpacingType; ExcludeType = g.ExcludeType;
        }

        internal override void Transform(Matrix matrix)
        {
            TransformInPlace(StartPoint, matrix); TransformInPlace(EndPoint, matrix);
        }
    }

    public class RebarGroup : BaseRebarGroup
    {
        public ArrayList Polygons = new ArrayList();

        internal override void CopyFrom(ModelObject other)
        {
            base.CopyFrom(other);
            Polygons = new ArrayList();
            foreach (Polygon source in ((RebarGroup)other).Polygons)
            {
                var polygon = new Polygon();
                foreach (Point p in source.Points) polygon.Points.Add(new Point(p));
                Polygons.Add(polygon);
            }
        }

        internal override void Transform(Matrix matrix)
        {
            base.Transform(matrix);
            foreach (Polygon polygon in Polygons)
                foreach (Point p in polygon.Points) TransformInPlace(p, matrix);
        }
    }
}
