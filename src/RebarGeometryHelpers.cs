/*
 * Geometry helpers for rebar work: a 2D overlap test for segments, a partial copy of a rebar
 * group, in-place moving of a segment's endpoints along X, and rounding of points and vectors; the
 * methods share no state.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using cs_net_lib;
using TSM = Tekla.Structures.Model;

internal static class RebarGeometryHelpers
{
	/// <summary>
	/// Reports true when any endpoint of either segment lies on the other, so segments that cross
	/// without touching an endpoint give false.
	/// </summary>
	public static bool SegmentsOverlap(LineSegment _Ref_Line, LineSegment _Line)
	{
		bool result = Geo.IsPointInLineSegment2D(_Ref_Line.Point1, _Ref_Line.Point2, _Line.Point1);
		if (!result)
		{
			result |= Geo.IsPointInLineSegment2D(_Ref_Line.Point1, _Ref_Line.Point2, _Line.Point2);
		}
		if (!result)
		{
			result |= Geo.IsPointInLineSegment2D(_Line.Point1, _Line.Point2, _Ref_Line.Point1);
		}
		if (!result)
		{
			result |= Geo.IsPointInLineSegment2D(_Line.Point1, _Line.Point2, _Ref_Line.Point2);
		}
		return result;
	}

	public static RebarGroup CloneRebarGroup(RebarGroup rebarGroup)
	{
		RebarGroup rebarGroup2 = new RebarGroup();
		rebarGroup2.Class = rebarGroup.Class;
		rebarGroup2.Father = rebarGroup.Father;
		rebarGroup2.Grade = rebarGroup.Grade;
		rebarGroup2.Name = rebarGroup.Name;
		// The source must hold at least one radius value, and only the properties set here are
		// copied.
		rebarGroup2.RadiusValues.Add(rebarGroup.RadiusValues[0]);
		rebarGroup2.Size = rebarGroup.Size;
		rebarGroup2.FromPlaneOffset = rebarGroup.FromPlaneOffset;
		return rebarGroup2;
	}

	/// <summary>
	/// Each endpoint moves along the segment's own line to a new X: for (0,0,0)-(10,5,0) with lower
	/// 2, x=2 gives Point1 (2,1,0); an endpoint is left as is when no intersection is returned.
	/// </summary>
	public static void AdjustLineSegment(LineSegment _Line, double _LowerExtend, double _UpperExtend)
	{
		Point point = new Point(_Line.Point1);
		point.X += _LowerExtend;
		Line line = new Line(point, new Vector(0.0, 1.0, 0.0));
		LineSegment lineSegment = Intersection.LineToLine(line, new Line(_Line));
		if (lineSegment != null && lineSegment.Point1 != null)
		{
			_Line.Point1.X = lineSegment.Point1.X;
			_Line.Point1.Y = lineSegment.Point1.Y;
			_Line.Point1.Z = lineSegment.Point1.Z;
		}
		point = new Point(_Line.Point2);
		point.X -= _UpperExtend;
		line.Origin = point;
		LineSegment lineSegment2 = Intersection.LineToLine(line, new Line(_Line));
		if (lineSegment2 != null && lineSegment2.Point1 != null)
		{
			_Line.Point2.X = lineSegment2.Point1.X;
			_Line.Point2.Y = lineSegment2.Point1.Y;
			_Line.Point2.Z = lineSegment2.Point1.Z;
		}
	}

	public static Point RoundPoint(Point _Point, int _Decimals)
	{
		Point point = new Point(_Point);
		point.X = Math.Round(point.X, _Decimals);
		point.Y = Math.Round(point.Y, _Decimals);
		point.Z = Math.Round(point.Z, _Decimals);
		return point;
	}

	/// <summary>
	/// Rounds to whole numbers, so (0.9999, 0.0001, 0) becomes (1, 0, 0).
	/// </summary>
	public static Vector RoundVector(Vector _Vector)
	{
		Vector vector = new Vector(_Vector);
		vector.X = Math.Round(vector.X, 0);
		vector.Y = Math.Round(vector.Y, 0);
		vector.Z = Math.Round(vector.Z, 0);
		return vector;
	}
}
