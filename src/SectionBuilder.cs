/*
 * Lays out the main reinforcement of the selected part section by section. RunCuts first builds
 * the outline and opening contours of two sections through the part. For each bar layer it then
 * places bar lines across the segment width from the spacing lists, cuts them by the outline and
 * openings of both sections, and trims them by the layer's end options. Afterwards it sets end
 * flags at openings and at the outer rows, and hands paired lines to a handler chosen by shape
 * code. Each layer's result is a two-element array: rows for the first section (contourBuilder[0])
 * and rows for the second (contourBuilder[1]). Geometry is computed in a work plane set from a
 * segment, and contourBuilder is shared state that almost every step reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using cs_net_lib;
using static RebarLine;
using static SegmentDetail;
using static RebarSegment;
using static ContourBuilder;
using static ConnectionSettings;
using static WallRebarBuilder;

/*
Класс в котором описаны алгоритмы расстановки основной арматуры
*/

class SectionBuilder
{
    /// <summary>
    /// Signature of the handlers stored in handlers; each call receives one group of PairedPoint
    /// built by PairLines.
    /// </summary>
    private delegate void EdgeHandler(List<PairedPoint> bars);

    /// <summary>
    /// Front and Middle both measure the offset from Point1 of the main and cross segments and add
    /// it in X, while Back measures from Point2 and subtracts it; AddLine and ClipBoundaryLine
    /// treat Front and Middle the same way.
    /// </summary>
    private enum OffsetSide
    {
        Back = 0,
        Middle = 1,
        Front = 2
    }

    /// <summary>
    /// One segment per bar layer, taken from the layout; any of them may be null, which turns that
    /// layer off in the constructor's flags and makes BuildLines and CreateRebars return early.
    /// </summary>
    readonly RebarSegment aboveBar;
    readonly RebarSegment belowBar;
    readonly List<EdgeHandler> handlers;            //  Обработчики, создающие группы арматуры по номеру формы
    readonly RebarSegment mainBar;
    readonly WallRebarBuilder builder;              //  Основные параметры
    readonly RebarSegment verticalBar;
    /// <summary>
    /// Set by RunCuts through CreateContours and null before that, which CreatePlane tests. Index 0
    /// and 1 give the two sections, each a tuple of opening paths (Item1) and the outer polygon
    /// (Item2) that SplitByContours tests points against.
    /// </summary>
    ContourBuilder contourBuilder;                  //  Контуры проемов в сечениях стены

    public SectionBuilder(RebarLayout layout, WallRebarBuilder builder)
    {
        // The four layer segments are read from the layout once and stay fixed; CreateRebars later
        // adjusts these same objects, while BuildLines works on copies.
        aboveBar = layout.MainBar;
        mainBar = layout.StartBar;
        belowBar = layout.EndBar;
        verticalBar = layout.TopBar;
        this.builder = builder;

        // A handler is picked by ShapeCode - 1, so the order of these Add calls is the mapping:
        // shapes 1 to 7, 11 and 12 go to CreateHookedBarGroups, 8 to CreateBentBarGroup, 9 to
        // CreateSpacedBarGroup and 10 to CreateStirrupGroups. Inserting or removing one call
        // shifts every later shape.
        handlers = new List<EdgeHandler>();
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateBentBarGroup));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateSpacedBarGroup));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateStirrupGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));
        handlers.Add(new EdgeHandler(RebarLayoutBuilder.CreateHookedBarGroups));

        // A layer counts as used only when its segment exists and its placement is not None; the
        // horizontal layers also need CreateHorizontal, while the vertical one ignores it. The
        // flags are written to builder and are not read in this class.
        builder.UseAboveRebars = aboveBar != null && builder.CreateHorizontal && builder.AboveHorizontalPlacement != PlacementType.None;
        builder.UseMainRebars = mainBar != null && builder.CreateHorizontal && builder.MainHorizontalPlacement != PlacementType.None;
        builder.UseBelowRebars = belowBar != null && builder.CreateHorizontal && builder.BelowHorizontalPlacement != PlacementType.None;
        builder.UseVerticalRebars = verticalBar != null && builder.VerticalPlacement != PlacementType.None;
    }

    /// <summary>
    /// Runs the whole layout. The contours must exist before BuildLines, ApplyEndSettings and the
    /// trims, since all of them index contourBuilder.
    /// </summary>
    public void RunCuts()
    {
        contourBuilder = CreateContours();

        // The cover flags start false, so the first pass builds the horizontal lines without extra
        // cover at the outer rows; CheckCoverEnds may set them for a second pass.
        bool aboveStart = false;
        bool aboveEnd = false;
        bool mainStart = false;
        bool mainEnd = false;
        bool belowStart = false;
        bool belowEnd = false;

        List<List<RebarLine>>[] above = BuildLines(aboveBar, builder.CreateHorizontal, builder.AboveHorizontalPlacement, builder.AboveRebars, builder.AboveStartOffsetValue, builder.AboveEndOffsetValue, aboveStart, aboveEnd);
        List<List<RebarLine>>[] main = BuildLines(mainBar, builder.CreateHorizontal, builder.MainHorizontalPlacement, builder.MainRebars, builder.MainStartOffset, builder.MainEndOffset, mainStart, mainEnd);
        List<List<RebarLine>>[] below = BuildLines(belowBar, builder.CreateHorizontal, builder.BelowHorizontalPlacement, builder.BelowRebars, builder.BelowStartOffsetValue, builder.BelowEndOffsetValue, belowStart, belowEnd);

        // The rows of the three horizontal layers are merged per section so that end settings
        // count rows across all layers together. AddRange copies row references, so flags set
        // through horizontal are seen through above, main and below.
        List<List<RebarLine>>[] horizontal = new List<List<RebarLine>>[] { new List<List<RebarLine>>(), new List<List<RebarLine>>() };
        horizontal[0].AddRange(above[0]);
        horizontal[0].AddRange(main[0]);
        horizontal[0].AddRange(below[0]);
        horizontal[1].AddRange(above[1]);
        horizontal[1].AddRange(main[1]);
        horizontal[1].AddRange(below[1]);
        // Must run before CheckCoverEnds, which reads the hook flags set here.
        ApplyEndSettings(horizontal, false);

        // Only the first-section rows are checked; the flags found then govern both sections in
        // the rebuild.
        CheckCoverEnds(above[0], ref aboveStart, ref aboveEnd);
        CheckCoverEnds(main[0], ref mainStart, ref mainEnd);
        CheckCoverEnds(below[0], ref belowStart, ref belowEnd);

        // When any layer needs cover at either outer row, all three horizontal layers are rebuilt,
        // not only the affected one. horizontal is cleared so that the end settings run only on
        // the fresh rows.
        if (aboveStart | aboveEnd | mainStart | mainEnd | belowStart | belowEnd)
        {
            above = BuildLines(aboveBar, builder.CreateHorizontal, builder.AboveHorizontalPlacement, builder.AboveRebars, builder.AboveStartOffsetValue, builder.AboveEndOffsetValue, aboveStart, aboveEnd);
            main = BuildLines(mainBar, builder.CreateHorizontal, builder.MainHorizontalPlacement, builder.MainRebars, builder.MainStartOffset, builder.MainEndOffset, mainStart, mainEnd);
            below = BuildLines(belowBar, builder.CreateHorizontal, builder.BelowHorizontalPlacement, builder.BelowRebars, builder.BelowStartOffsetValue, builder.BelowEndOffsetValue, belowStart, belowEnd);
            horizontal[0].Clear();
            horizontal[1].Clear();
            horizontal[0].AddRange(above[0]);
            horizontal[0].AddRange(main[0]);
            horizontal[0].AddRange(below[0]);
            horizontal[1].AddRange(above[1]);
            horizontal[1].AddRange(main[1]);
            horizontal[1].AddRange(below[1]);
            ApplyEndSettings(horizontal, false);
        }

        // Vertical bars pass create as true and no cover flags, and ApplyEndSettings receives
        // vertical as true so that wall and opening settings come from the vertical options.
        List<List<RebarLine>>[] vertical = BuildLines(verticalBar, true, builder.VerticalPlacement, builder.VerticalRebars, builder.StartOffsetVertical, builder.EndOffsetVertical, false, false);
        ApplyEndSettings(vertical, true);

        // allLines is the window option for the orientation: when it is on, every paired group is
        // built; otherwise only groups whose first line is valid are built.
        CreateRebars(above, aboveBar, builder.CreateHorizontal, builder.AboveHorizontalPlacement, builder.AboveRebars, builder.AboveStartOffsetValue, builder.AboveEndOffsetValue, builder.WindowHorizontal.IsEnabled, aboveStart, aboveEnd);
        CreateRebars(main, mainBar, builder.CreateHorizontal, builder.MainHorizontalPlacement, builder.MainRebars, builder.MainStartOffset, builder.MainEndOffset, builder.WindowHorizontal.IsEnabled, mainStart, mainEnd);
        CreateRebars(below, belowBar, builder.CreateHorizontal, builder.BelowHorizontalPlacement, builder.BelowRebars, builder.BelowStartOffsetValue, builder.BelowEndOffsetValue, builder.WindowHorizontal.IsEnabled, belowStart, belowEnd);
        CreateRebars(vertical, verticalBar, true, builder.VerticalPlacement, builder.VerticalRebars, builder.StartOffsetVertical, builder.EndOffsetVertical, builder.VerticalWindows.IsEnabled, false, false);
    }

    /// <summary>
    /// Puts the full sampled line at index 0, marked valid, then marks each line valid exactly when
    /// it overlaps that line, the full line included. ClipBoundaryLine relies on the full line
    /// being first so it can remove it with RemoveAt(0).
    /// </summary>
    private static void InsertFullLine(ref List<RebarLine> lines, Point start, Point end)
    {
        RebarLine full = new RebarLine(new Point(start), new Point(end));
        full.IsValid = true;
        lines.Insert(0, full);

        foreach (RebarLine line in lines)
        {
            if (RebarGeometryHelpers.SegmentsOverlap(full, line))
            {
                line.IsValid = true;
                continue;
            }
            line.IsValid = false;
        }
    }

    /// <summary>
    /// Cuts the bar along its axis and shifted half a diameter to each side in X, then merges the
    /// three results with IntersectLists, so overlapping pieces shrink to the Y range they share. A
    /// bar of diameter 20 is tested at X offsets 0, +10 and -10.
    /// </summary>
    private static List<RebarLine> CutByPolygon(RebarLine line, List<Point> polygon, bool inside)
    {
        List<RebarLine> center = CutShiftedLine(line, polygon, 0.0, inside);
        List<RebarLine> right = CutShiftedLine(line, polygon, line.Detail.Diameter / 2.0, inside);
        List<RebarLine> left = CutShiftedLine(line, polygon, -(line.Detail.Diameter / 2.0), inside);
        return IntersectLists(IntersectLists(center, right), left);
    }

    private static List<RebarLine> CutShiftedLine(RebarLine line, List<Point> polygon, double offset, bool inside)
    {
        // The copy is shifted in X before cutting and each piece is shifted back, so the pieces
        // lie on the original axis. Each piece takes the source bar's Detail, IsOuter and IsValid.
        RebarLine shifted = new RebarLine(line);
        shifted.Point1.X += offset;
        shifted.Point2.X += offset;

        List<LineSegment> parts = Geo.CutLineByPolygon2D(shifted, polygon, inside, false);
        List<RebarLine> result = new List<RebarLine>(parts.Count + 1);
        foreach (LineSegment part in parts)
        {
            RebarLine piece = new RebarLine(part.Point1, part.Point2);
            piece.Detail = line.Detail;
            piece.IsOuter = line.IsOuter;
            piece.IsValid = line.IsValid;
            piece.Point1.X -= offset;
            piece.Point2.X -= offset;
            result.Add(piece);
        }
        return result;
    }

    /// <summary>
    /// Turns the points where one sampled line meets the solid into the pieces that lie inside the
    /// section outline and outside every opening, and records which opening ends and starts each
    /// piece.
    /// </summary>
    private static List<RebarLine> SplitByContours(List<Point> points, Tuple<List<ContourPath>, List<Point>> contour)
    {
        // Sorting by Y orders the points along the line, so each consecutive pair bounds one
        // candidate piece; CompareByY applies Compare's tolerance.
        points.Sort(new Comparison<Point>(CompareByY));
        List<RebarLine> result = new List<RebarLine>();

        for (int i = 0; i < points.Count; i++)
        {
            int next = i + 1;
            if (next >= points.Count)
                break;

            // The midpoint of each pair decides: the piece is kept when the midpoint is inside
            // Item2 and inside no opening of Item1. For a rejected piece, the last kept piece gets
            // EndOpening as the opening's index, or -1 when the midpoint is outside Item2. For
            // example, points at Y 0, 1000, 1500 and 3000, with opening 0 around Y 1250, keep
            // [0,1000] with EndOpening 0 and keep [1500,3000].
            bool inside = true;
            Point center = Geo.GetCenterPoint2D(points[i], points[next]);
            int contourIndex = -1;
            if (!Geo.IsPointInsidePolygon2D(contour.Item2, center, true))
            {
                inside = false;
            }
            else
            {
                foreach (ContourPath path in contour.Item1)
                {
                    contourIndex++;
                    if (Geo.IsPointInsidePolygon2D(path, center, true))
                    {
                        inside = false;
                        break;
                    }
                }
            }

            if (inside)
                result.Add(new RebarLine(points[i], points[next]));
            else if (result.Count > 0)
                result[result.Count - 1].EndOpening = contourIndex;
        }

        // Kept pieces that meet end to start are joined into one; i-- checks the joined piece
        // again against the next one.
        for (int i = 0; i < result.Count; i++)
        {
            int next = i + 1;
            if (next < result.Count && Geo.CompareTwoPoints2D(result[i].Point2, result[next].Point1))
            {
                result[i].Point2 = result[next].Point2;
                result.RemoveAt(next);
                i--;
            }
        }

        // Each piece starts at the opening that ended the piece before it, so in the example above
        // [1500,3000] gets StartOpening 0.
        for (int i = 0; i + 1 < result.Count; i++)
        {
            result[i + 1].StartOpening = result[i].EndOpening;
        }
        return result;
    }

    private static void FindValidRange(List<RebarLine> lines, ref int first, ref int last)
    {
        // Returns the indices of the first and last valid lines in first and last; both stay -1
        // when no line is valid or the list is empty.
        first = -1;
        last = -1;
        for (int i = 0; i < lines.Count; i++)
        {
            if (lines[i].IsValid)
            {
                first = i;
                break;
            }
        }
        for (int i = lines.Count - 1; i >= 0; i--)
        {
            if (lines[i].IsValid)
            {
                last = i;
                return;
            }
        }
    }

    private static double SumUpTo(List<double> values, int last)
    {
        // Sums values[0] through values[last] inclusive. A last of -1 gives 0, so passing Count -
        // 1 of an empty leading or trailing list yields a zero offset.
        double sum = 0.0;
        for (int i = 0; i <= last; i++)
        {
            sum += values[i];
        }
        return sum;
    }

    private static void PairLines(List<List<RebarLine>>[] lines, ref List<List<PairedPoint>> pairs, bool group)
    {
        // Pairs the j-th line of row i in the first section with the j-th line of the same row in
        // the second, so both sections need equal row and line counts, which TrimLines ensures.
        // With group set, a pair joins the first group whose first pair it Matches, or starts a
        // new group; without it, every pair forms its own group.
        pairs.Clear();
        if (group)
        {
            for (int i = 0; i < lines[0].Count; i++)
            {
                List<RebarLine> first = lines[0][i];
                List<RebarLine> second = lines[1][i];
                for (int j = 0; j < first.Count; j++)
                {
                    PairedPoint pair = new PairedPoint();
                    pair.First = first[j];
                    pair.Second = second[j];
                    bool added = false;
                    foreach (List<PairedPoint> existing in pairs)
                    {
                        if (pair.Matches(existing[0]))
                        {
                            existing.Add(pair);
                            added = true;
                            break;
                        }
                    }
                    if (!added)
                    {
                        pairs.Add(new List<PairedPoint>());
                        pairs[pairs.Count - 1].Add(pair);
                    }
                }
            }
            return;
        }

        for (int i = 0; i < lines[0].Count; i++)
        {
            List<RebarLine> first = lines[0][i];
            List<RebarLine> second = lines[1][i];
            for (int j = 0; j < first.Count; j++)
            {
                PairedPoint pair = new PairedPoint();
                pair.First = first[j];
                pair.Second = second[j];
                pairs.Add(new List<PairedPoint>());
                pairs[pairs.Count - 1].Add(pair);
            }
        }
    }

    private static void DistributeByContour(List<List<RebarLine>> lines, ref List<List<RebarLine>> starts, ref List<List<RebarLine>> ends, int count)
    {
        // Builds one list per opening (count is that section's number of openings) and adds each
        // line to the list of the opening at its start and to the list of the opening at its end.
        // A line between two openings appears in both lists. Only the new lists are filled; the
        // rows are left as they are.
        starts.Clear();
        ends.Clear();
        for (int i = 0; i < count; i++)
        {
            starts.Add(new List<RebarLine>());
            ends.Add(new List<RebarLine>());
        }

        foreach (List<RebarLine> row in lines)
        {
            foreach (RebarLine line in row)
            {
                if (line.StartOpening != -1)
                    starts[line.StartOpening].Add(line);
                if (line.EndOpening != -1)
                    ends[line.EndOpening].Add(line);
            }
        }
    }

    private static List<RebarLine> IntersectLists(List<RebarLine> first, List<RebarLine> second)
    {
        // Walks two Y-sorted lists in step. When the current pieces overlap, a copy of a spanning
        // from the higher start to the lower end is added and both lists advance. Otherwise the
        // piece that starts lower is added unchanged and only its list advances; leftovers of
        // either list are appended. For example, a = [0,100] and b = [20,120] give [20,100].
        List<RebarLine> result = new List<RebarLine>();
        int i = 0;
        int j = 0;

        while (i < first.Count && j < second.Count)
        {
            RebarLine a = first[i];
            RebarLine b = second[j];
            if (Geo.IsPointInLineSegment2D(a.Point1, a.Point2, b.Point1) | Geo.IsPointInLineSegment2D(a.Point1, a.Point2, b.Point2) | Geo.IsPointInLineSegment2D(b.Point1, b.Point2, a.Point1) | Geo.IsPointInLineSegment2D(b.Point1, b.Point2, a.Point2))
            {
                RebarLine common = new RebarLine(a);
                if (Compare.LE(a.Point1.Y, b.Point1.Y))
                    common.Point1 = b.Point1;
                else
                    common.Point1 = a.Point1;

                if (Compare.GE(a.Point2.Y, b.Point2.Y))
                    common.Point2 = b.Point2;
                else
                    common.Point2 = a.Point2;

                result.Add(common);
                i++;
                j++;
            }
            else if (Compare.GE(a.Point1.Y, b.Point1.Y))
            {
                result.Add(b);
                j++;
            }
            else
            {
                result.Add(a);
                i++;
            }
        }

        while (i < first.Count)
        {
            result.Add(first[i]);
            i++;
        }
        while (j < second.Count)
        {
            result.Add(second[j]);
            j++;
        }
        return result;
    }

    private static int CompareByY(Point a, Point b)
    {
        // Orders points by Y within Compare's tolerance, so Y values that Compare treats as equal
        // give 0.
        int result = 0;
        if (Compare.GT(a.Y, b.Y))
            result = 1;
        else if (Compare.LT(a.Y, b.Y))
            result = -1;
        return result;
    }

    private static void ApplyEndDetail(EndDetail detail, EndDetail other, int index, bool isStart, List<RebarLine> lines, ref bool useThis, ref bool useOther, ref bool keep)
    {
        // Takes the line at index out of the group and sets the flag on the side being processed
        // from detail; with keep set, the opposite flag is also set while it is still None. It
        // then lowers detail.Number and chooses the source of the next line: the other detail
        // while it has a count, else this one, and keep forces this side until its Number reaches
        // zero. For example, this Number 2 and other 1 give Number 1, useOther true and useThis
        // false.
        RebarLine line = lines[index];
        lines.RemoveAt(index);

        if (isStart)
        {
            line.StartFlag = detail.StartFlag;
            if (keep && line.EndFlag == EdgeFlag.None)
                line.EndFlag = detail.EndFlag;
        }
        else
        {
            line.EndFlag = detail.EndFlag;
            if (keep && line.StartFlag == EdgeFlag.None)
                line.StartFlag = detail.StartFlag;
        }

        detail.Number--;
        if (detail.Number <= 0)
            keep = false;

        useOther = other.Number > 0;
        useThis = detail.Number > 0 && !useOther;
        if (keep)
        {
            useThis = true;
            useOther = false;
        }
    }

    private static void ClipBoundaryLine(double position, double offset, RebarSegment segment, OffsetSide side, Intersect.LineSolidIntersect intersect, List<List<Point>> faces, Tuple<List<ContourPath>, List<Point>> contour, ref LineSegment boundary)
    {
        // Samples one bar position: a line at offset through the segment is intersected with the
        // solid faces and split by the section contours, and boundary is narrowed to the extent of
        // its valid pieces. Positions at or past the segment width are not sampled.
        if (!Compare.LT(position, segment.Width))
            return;

        Point start = null;
        Point end = null;
        if (side == OffsetSide.Front)
        {
            start = new Point(segment.MainSegment.Point1);
            end = new Point(segment.CrossSegment.Point1);
            start.X += offset;
            end.X += offset;
        }
        else if (side == OffsetSide.Back)
        {
            start = new Point(segment.MainSegment.Point2);
            end = new Point(segment.CrossSegment.Point2);
            start.X -= offset;
            end.X -= offset;
        }
        else if (side == OffsetSide.Middle)
        {
            start = new Point(segment.MainSegment.Point1);
            end = new Point(segment.CrossSegment.Point1);
            start.X += offset;
            end.X += offset;
        }

        List<RebarLine> lines = SplitByContours(intersect.LineIntersect(faces, start, end), contour);
        // After InsertFullLine, lines holds at least the full line; a count of 1 means the
        // intersection gave no pieces, and the boundary stays as it is.
        InsertFullLine(ref lines, start, end);
        if (lines.Count <= 1)
            return;

        int first = 0;
        int last = 0;
        // Removes the full line again so that first and last index only real pieces.
        lines.RemoveAt(0);
        FindValidRange(lines, ref first, ref last);
        if (first == -1 && last == -1)
            return;

        // Point1.Y only rises and Point2.Y only falls, so over all samples the boundary ends
        // between the highest first-piece start and the lowest last-piece end.
        if (Compare.LT(boundary.Point1.Y, lines[first].Point1.Y))
            boundary.Point1.Y = lines[first].Point1.Y;
        if (Compare.GT(boundary.Point2.Y, lines[last].Point2.Y))
            boundary.Point2.Y = lines[last].Point2.Y;
    }

    private void AdjustSegment(RebarSegment segment, RebarSpacing spacing, double? startOffset, double? endOffset, bool startCover, bool endCover)
    {
        // Moves the ends of both the main and the cross segment by a start and an end amount. Each
        // amount is the user offset when given, else a computed one, plus a radius term; the
        // vertical layer, the main layer of the default plugin and all others compute these
        // differently. The direction of MainSegment is compared before and after, and a sign
        // change in X, Y or Z, or a zero XY length, throws with a resource message.
        Vector before = RebarGeometryHelpers.RoundVector(Geo.GetVectorLineSegment(segment.MainSegment));
        bool negativeX = Compare.LT(before.X, 0.0);
        bool negativeY = Compare.LT(before.Y, 0.0);
        bool negativeZ = Compare.LT(before.Z, 0.0);

        if (segment.Position == BarPosition.Vertical)
        {
            double length = builder.CalculateLength(spacing.MaxBarSize);
            // Sizes are turned into text with the invariant culture, so the text passed to
            // LookupDiameter does not depend on the system locale.
            string size = spacing.FirstSize().ToString(CultureInfo.InvariantCulture);
            double startRadius = builder.LookupDiameter(size, builder.GradeVertical) / 2.0;
            size = spacing.LastSize().ToString(CultureInfo.InvariantCulture);
            double endRadius = builder.LookupDiameter(size, builder.GradeVertical) / 2.0;
            // Vertical bars: the default amount is CalculateLength of the largest bar size, plus
            // the radius of the first bar size at the start and of the last bar size at the end.
            RebarGeometryHelpers.AdjustLineSegment(segment.MainSegment, startOffset.GetValueOrDefault(length) + startRadius, endOffset.GetValueOrDefault(length) + endRadius);
            RebarGeometryHelpers.AdjustLineSegment(segment.CrossSegment, startOffset.GetValueOrDefault(length) + startRadius, endOffset.GetValueOrDefault(length) + endRadius);
        }
        else if (builder.IsDefaultPlugin && segment.Position == BarPosition.Main)
        {
            double offset = builder.ResolveOffset(spacing.MaxBarSize);
            string size = spacing.FirstSize().ToString(CultureInfo.InvariantCulture);
            double startRadius = builder.LookupDiameter(size, builder.GradeHorizontal) / 2.0;
            size = spacing.LastSize().ToString(CultureInfo.InvariantCulture);
            double endRadius = builder.LookupDiameter(size, builder.GradeHorizontal) / 2.0;
            // With cover at that end, the radius is tripled, and if |CoverThicknessDh| exceeds the
            // result it becomes |CoverThicknessDh| plus the plain radius (the tripled value
            // divided by 3). For example, radius 6 becomes 18; with CoverThicknessDh 25 the term
            // is 25 + 6 = 31, and with 10 it stays 18.
            if (startCover)
            {
                startRadius += 2.0 * startRadius;
                if (Compare.GT(Math.Abs(builder.CoverThicknessDh), startRadius))
                    startRadius = Math.Abs(builder.CoverThicknessDh) + startRadius / 3.0;
            }
            if (endCover)
            {
                endRadius += 2.0 * endRadius;
                if (Compare.GT(Math.Abs(builder.CoverThicknessDh), endRadius))
                    endRadius = Math.Abs(builder.CoverThicknessDh) + endRadius / 3.0;
            }
            RebarGeometryHelpers.AdjustLineSegment(segment.MainSegment, startOffset.GetValueOrDefault(offset) + startRadius, endOffset.GetValueOrDefault(offset) + endRadius);
            RebarGeometryHelpers.AdjustLineSegment(segment.CrossSegment, startOffset.GetValueOrDefault(offset) + startRadius, endOffset.GetValueOrDefault(offset) + endRadius);
        }
        else
        {
            // Other layers default to half the resolved offset. The radius term is dropped at an
            // end without cover and replaced by |CoverThicknessDh| when that is larger; for
            // example, radius 8 and CoverThicknessDh -12 give 12 at an end with cover and 0
            // without.
            double offset = builder.ResolveOffset(spacing.MaxBarSize) / 2.0;
            string size = spacing.FirstSize().ToString(CultureInfo.InvariantCulture);
            double startRadius = builder.LookupDiameter(size, builder.GradeHorizontal) / 2.0;
            size = spacing.LastSize().ToString(CultureInfo.InvariantCulture);
            double endRadius = builder.LookupDiameter(size, builder.GradeHorizontal) / 2.0;
            if (startCover)
            {
                if (Compare.GT(Math.Abs(builder.CoverThicknessDh), startRadius))
                    startRadius = Math.Abs(builder.CoverThicknessDh);
            }
            else
            {
                startRadius = 0.0;
            }
            if (endCover)
            {
                if (Compare.GT(Math.Abs(builder.CoverThicknessDh), endRadius))
                    endRadius = Math.Abs(builder.CoverThicknessDh);
            }
            else
            {
                endRadius = 0.0;
            }
            RebarGeometryHelpers.AdjustLineSegment(segment.MainSegment, startOffset.GetValueOrDefault(offset) + startRadius, endOffset.GetValueOrDefault(offset) + endRadius);
            RebarGeometryHelpers.AdjustLineSegment(segment.CrossSegment, startOffset.GetValueOrDefault(offset) + startRadius, endOffset.GetValueOrDefault(offset) + endRadius);
        }

        Vector after = RebarGeometryHelpers.RoundVector(Geo.GetVectorLineSegment(segment.MainSegment));
        if (negativeX != Compare.LT(after.X, 0.0) || negativeY != Compare.LT(after.Y, 0.0) || negativeZ != Compare.LT(after.Z, 0.0) || Compare.EQ(Math.Abs(after.X) + Math.Abs(after.Y), 0.0))
            throw new Exception(StringResources.GetString(24633));
    }

    private void CreateRebars(List<List<RebarLine>>[] lines, RebarSegment segment, bool create, PlacementType placement, RebarSpacing spacing, double? startOffset, double? endOffset, bool allLines, bool startCover, bool endCover)
    {
        // Builds the bar groups for one layer from the lines made by BuildLines. Unlike
        // BuildLines, it sets the plane from the segment itself and adjusts that segment, not a
        // copy. The plane is ended in finally even when a handler throws.
        if (!create)
            return;
        if (placement == PlacementType.None)
            return;
        if (segment == null)
            return;

        SetPlane plane = CreatePlane(segment);
        try
        {
            AdjustSegment(segment, spacing, startOffset, endOffset, startCover, endCover);
            List<List<PairedPoint>> pairs = new List<List<PairedPoint>>();
            // builder.CreateGroups decides whether matching pairs share one group or each pair is
            // built alone.
            PairLines(lines, ref pairs, builder.CreateGroups);
            foreach (List<PairedPoint> group in pairs)
            {
                if (group.Count > 0)
                {
                    if (allLines || group[0].First.IsValid)
                    {
                        // ShapeCode must lie in 1..12 or the lookup throws, and the run stops
                        // with that error.
                        handlers[group[0].First.Detail.ShapeCode - 1](group);
                    }
                }
            }
        }
        finally
        {
            plane.End();
        }
    }

    private List<List<RebarLine>>[] BuildLines(RebarSegment segment, bool create, PlacementType placement, RebarSpacing spacing, double? startOffset, double? endOffset, bool startCover, bool endCover)
    {
        // Returns the rows for the first and the second section; both are empty when the layer is
        // off or its segment is null.
        List<List<RebarLine>> startLines = new List<List<RebarLine>>();
        List<List<RebarLine>> endLines = new List<List<RebarLine>>();
        List<List<RebarLine>>[] result = new List<List<RebarLine>>[] { startLines, endLines };

        if (!create)
            return result;
        if (placement == PlacementType.None)
            return result;
        if (segment == null)
            return result;

        // The copy takes the adjustment below, so the layer segment itself is not changed here.
        RebarSegment copy = new RebarSegment(segment);
        SetPlane plane = null;
        try
        {
            plane = CreatePlane(copy);
            AdjustSegment(copy, spacing, startOffset, endOffset, startCover, endCover);

            LineSegment startBoundary = null;
            LineSegment endBoundary = null;
            // Boundary lines are only needed for trim options that clip to the solid. The segment
            // sharing mainBar's Id is trimmed by TrimMain, which takes no boundary, so it is left
            // null here.
            if (segment.Id != mainBar.Id)
            {
                Intersect.LineSolidIntersect intersect = new Intersect.LineSolidIntersect(builder.TeklaModel);
                // The part's faces are read once and shared by both boundary searches; each search
                // gets its own spacing copy.
                List<List<Point>> faces = Intersect.GetPartFacesPoints(builder.SelectedPart, Solid.SolidCreationTypeEnum.RAW);
                startBoundary = FindBoundaryLine(faces, copy, new RebarSpacing(spacing), intersect, contourBuilder[0]);
                endBoundary = FindBoundaryLine(faces, copy, new RebarSpacing(spacing), intersect, contourBuilder[1]);
            }

            // Lines are placed across the full width, and AssignDetails then gives each line a
            // shape and size from a spacing copy.
            List<RebarLine> lines = CreateLines(spacing, copy);
            RebarSpacing spacingCopy = new RebarSpacing(spacing);
            AssignDetails(ref lines, spacingCopy, segment, placement);

            foreach (RebarLine line in lines)
            {
                // The offsets depend on each line's own bar size. Extensions are nonzero only for
                // vertical bars: option 0 takes VerticalStartDistance3 (or the computed length
                // when unset), and other options take GetVerticalStartDistance1.
                double start = builder.GetStartOffset(line.Detail.BarSize);
                double end = builder.GetEndOffset(line.Detail.BarSize);
                double cover = builder.ResolveOffset(line.Detail.BarSize);
                double startExtension = 0.0;
                double endExtension = 0.0;
                if (segment.Position == BarPosition.Vertical)
                {
                    double length = builder.CalculateLength(line.Detail.BarSize);
                    if (builder.VerticalStartOption == 0)
                        startExtension = builder.VerticalStartDistance3.GetValueOrDefault(length);
                    else
                        startExtension = builder.GetVerticalStartDistance1(length);

                    if (builder.VerticalEndOption == 0)
                        endExtension = builder.VerticalEndDistance3.GetValueOrDefault(length);
                    else
                        endExtension = builder.GetVerticalEndDistance1(length);
                }
                // Each line is cut once against each section's resized outline; the last argument
                // selects the section.
                AddCutLines(segment, line, startLines, start, end, startExtension, endExtension, cover, true);
                AddCutLines(segment, line, endLines, start, end, startExtension, endExtension, cover, false);
            }

            // An exception stops the run with that error; the plane is always ended in finally.
            result = TrimLines(result, copy, placement, startBoundary, endBoundary);
        }
        finally
        {
            // If CreatePlane threw, plane is still null; the failing End call is caught here, so
            // only the first exception leaves the method.
            try
            {
                plane.End();
            }
            catch
            {
            }
        }
        return result;
    }

    private List<List<RebarLine>>[] TrimLines(List<List<RebarLine>>[] lines, RebarSegment segment, PlacementType placement, LineSegment startBoundary, LineSegment endBoundary)
    {
        // Trims each row pair by the layer's position rules and contours. Rows with only the
        // reference line or with unequal counts are skipped. A pair is kept only if both sections
        // still hold the same number of lines, which PairLines needs. Positions other than the
        // four listed pass through untrimmed.
        List<List<RebarLine>> starts = new List<List<RebarLine>>();
        List<List<RebarLine>> ends = new List<List<RebarLine>>();

        for (int i = 0; i < lines[0].Count; i++)
        {
            List<RebarLine> first = lines[0][i];
            List<RebarLine> second = lines[1][i];
            if (first.Count <= 1 || first.Count != second.Count)
                continue;

            if (segment.Position == BarPosition.Above)
            {
                TrimAbove(first, startBoundary, contourBuilder[0], segment);
                TrimAbove(second, endBoundary, contourBuilder[1], segment);
            }
            else if (segment.Position == BarPosition.Main)
            {
                TrimMain(first, contourBuilder[0], segment);
                TrimMain(second, contourBuilder[1], segment);
            }
            else if (segment.Position == BarPosition.Below)
            {
                TrimBelow(first, startBoundary, contourBuilder[0], segment);
                TrimBelow(second, endBoundary, contourBuilder[1], segment);
            }
            else if (segment.Position == BarPosition.Vertical)
            {
                TrimVertical(first, startBoundary, contourBuilder[0], segment);
                TrimVertical(second, endBoundary, contourBuilder[1], segment);
            }

            if (first.Count == second.Count)
            {
                starts.Add(first);
                ends.Add(second);
            }
        }
        return new List<List<RebarLine>>[] { starts, ends };
    }

    private void ApplyEndSettings(List<List<RebarLine>>[] lines, bool vertical)
    {
        // Sets end flags on the rows of both sections: first per opening from that opening's
        // settings, then on the outer rows from the wall settings, which overwrite ends not lying
        // at a window. ApplyFlags runs on every line only after all flags are set. When the first
        // section has no rows, nothing is done, ApplyFlags included.
        List<List<RebarLine>> starts = new List<List<RebarLine>>();
        List<List<RebarLine>> ends = new List<List<RebarLine>>();
        List<List<RebarLine>> crossStarts = new List<List<RebarLine>>();
        List<List<RebarLine>> crossEnds = new List<List<RebarLine>>();

        if (lines[0].Count <= 0)
            return;

        // DistributeByContour fills fresh lists, so ApplyOpeningEnds can empty them without
        // touching the rows.
        DistributeByContour(lines[0], ref starts, ref ends, contourBuilder[0].Item1.Count);
        ApplyOpeningEnds(starts, true, vertical, 0);
        ApplyOpeningEnds(ends, false, vertical, 0);
        ApplyWallEnds(lines[0], vertical, 0);

        DistributeByContour(lines[1], ref crossStarts, ref crossEnds, contourBuilder[1].Item1.Count);
        ApplyOpeningEnds(crossStarts, true, vertical, 1);
        ApplyOpeningEnds(crossEnds, false, vertical, 1);
        ApplyWallEnds(lines[1], vertical, 1);

        for (int i = 0; i < lines.Length; i++)
        {
            foreach (List<RebarLine> row in lines[i])
            {
                foreach (RebarLine line in row)
                {
                    line.ApplyFlags();
                }
            }
        }
    }

    private void AddCutLines(RebarSegment segment, RebarLine line, List<List<RebarLine>> target, double startOffset, double endOffset, double startExtension, double endExtension, double cover, bool first)
    {
        // The polygon is resized from the bar-size offsets and extensions, with the horizontal
        // flag true for non-vertical layers and first selecting the section.
        List<Point> polygon = contourBuilder.GetResizedPolygon(startOffset, endOffset, startExtension, endExtension, cover, !(segment.Position == BarPosition.Vertical), first);
        List<RebarLine> parts = CutByPolygon(line, polygon, true);
        // The uncut line goes first as the row's reference: the trim methods take it out as
        // lines[0], and CutByContours keeps pieces that overlap it.
        parts.Insert(0, line);
        target.Add(parts);
    }

    //  Равномерный шаг, добор с обеих сторон
    private void PlaceFlexBoth(RebarSegment segment, ref double position, List<double> leading, List<double> trailing, List<double> primary, List<RebarLine> lines, double length)
    {
        // The remainder of length over whole steps is split between both ends: rest = (length -
        // count*spacing + spacing) / 2, so length 1050 and spacing 200 give count 5 and rest 125.
        // Bars go at sum(leading) + rest + spacing*index; without leading bars, the first bar is
        // placed at offset 0 without moving position.
        double spacing = primary[primary.Count - 1];
        if (!Compare.GT(spacing, 0.0))
            return;

        int count = Convert.ToInt32(Math.Floor(length / spacing));
        double rest = (length - count * spacing + spacing) / 2.0;
        int index = 0;
        bool noStart = leading.Count == 0;
        bool noEnd = trailing.Count == 0;

        while (position < segment.Width)
        {
            double offset = SumUpTo(leading, leading.Count - 1);
            if (!noStart)
            {
                offset += rest;
                offset += spacing * index;
                position = position + spacing;
            }
            else
            {
                noStart = false;
                index--;
            }
            AddLine(position, offset, segment, ref lines, OffsetSide.Middle);
            index++;
        }

        // Without trailing bars and once index reaches 2, one more bar is added at sum(leading) +
        // 2*rest + spacing*(index - 2). position is reset to 0 only so that AddLine, which drops
        // positions past the width, accepts it.
        if (!noEnd || index < 2)
            return;

        index -= 2;
        double last = SumUpTo(leading, leading.Count - 1);
        last += rest;
        last += spacing * index + rest;
        position = 0.0;
        AddLine(position, last, segment, ref lines, OffsetSide.Middle);
    }

    //  Равномерный шаг, добор в конце
    private void PlaceFlexEnd(RebarSegment segment, ref double position, List<double> leading, List<double> primary, List<RebarLine> lines)
    {
        // Whole steps follow the leading bars, so the shortfall falls at the end. index starts at
        // 1 when leading bars exist, since the last leading bar already stands at sum(leading); it
        // starts at 0 otherwise, which puts a bar at the start without moving position. AddLine
        // drops bars past the width.
        int index = 1;
        if (leading.Count == 0)
            index = 0;

        double spacing = primary[primary.Count - 1];
        if (!Compare.GT(spacing, 0.0))
            return;

        while (position < segment.Width)
        {
            double offset = SumUpTo(leading, leading.Count - 1);
            offset += spacing * index;
            if (index != 0)
                position = position + spacing;
            AddLine(position, offset, segment, ref lines, OffsetSide.Middle);
            index++;
        }
    }

    //  Равномерный шаг, добор в середине
    private void PlaceFlexMiddle(RebarSegment segment, ref double position, List<double> leading, List<double> trailing, List<double> primary, List<RebarLine> lines)
    {
        // The first loop counts the whole steps needed to pass the width from position. The
        // remainder, the width minus the last reach below it, is inserted at count/2. For example,
        // position 0, width 1000 and spacing 300 give count 4, reach 900, remainder 100 and steps
        // 300, 300, 100, 300, 300.
        double spacing = primary[primary.Count - 1];
        if (!Compare.GT(spacing, 0.0))
            return;

        double reach = position;
        int count = 0;
        while (reach < segment.Width)
        {
            reach += spacing;
            count++;
        }
        if (count <= 0)
            return;

        reach -= spacing;
        reach = segment.Width - reach;

        List<double> spacings = new List<double>();
        for (int i = 0; i < count; i++)
        {
            spacings.Add(spacing);
        }
        spacings.Insert(count / 2, reach);

        int index = 0;
        bool noStart = leading.Count == 0;
        bool noEnd = trailing.Count == 0;

        // Bars go at sum(leading) plus the steps up to index. With trailing bars, position moves
        // before AddLine; without them, it moves after. Without leading bars, the first bar sits
        // at offset 0 and index drops to -1 once.
        while (position < segment.Width)
        {
            double offset = SumUpTo(leading, leading.Count - 1);
            if (index != 0 || !noStart)
            {
                offset += SumUpTo(spacings, index);
                if (!noEnd)
                    position = position + spacings[index];
            }
            else
            {
                noStart = false;
                index--;
            }
            AddLine(position, offset, segment, ref lines, OffsetSide.Middle);
            if (noEnd && index != -1)
                position = position + spacings[index];
            index++;
        }
    }

    //  Равномерный шаг, добор в начале
    private void PlaceFlexStart(RebarSegment segment, ref double position, List<double> trailing, List<double> primary, List<RebarLine> lines)
    {
        // Mirrors PlaceFlexEnd from the back: offsets count from the trailing bars and are
        // measured from Point2, so the shortfall falls at the start. The list is reversed at the
        // end so the bars run from front to back.
        int index = 1;
        if (trailing.Count == 0)
            index = 0;

        double spacing = primary[primary.Count - 1];
        if (!Compare.GT(spacing, 0.0))
            return;

        while (position < segment.Width)
        {
            double offset = SumUpTo(trailing, trailing.Count - 1);
            offset += spacing * index;
            if (index != 0)
                position = position + spacing;
            AddLine(position, offset, segment, ref lines, OffsetSide.Back);
            index++;
        }
        lines.Reverse();
    }

    //  Заданное количество стержней
    private void PlaceExactNumber(RebarSegment segment, ref double position, List<double> leading, List<double> trailing, List<double> primary, List<RebarLine> lines, double length)
    {
        // The last primary value is the bar count. Without leading bars and with more than one
        // bar, one bar goes at the start. An end bar goes at sum(leading) + length when the start
        // bar was added, or when there are no trailing bars and more than one bar remains. The
        // rest divide length evenly. Five bars, no leading or trailing and length 1000 give 0,
        // 1000, 250, 500 and 750; one bar gives 500. The decremented count lives in CreateLines'
        // copy.
        if (!(primary[primary.Count - 1] > 0.0))
            return;

        int step = 1;
        bool startAdded = false;
        bool endAdded = false;
        if (leading.Count == 0 && primary[primary.Count - 1] > 1.0)
        {
            startAdded = true;
            primary[primary.Count - 1] -= 1.0;
            AddLine(position, 0.0, segment, ref lines, OffsetSide.Middle);
        }

        // The end bar is held apart and appended after the middle bars, so the list stays in order
        // along the segment.
        List<RebarLine> endLines = new List<RebarLine>();
        if ((trailing.Count == 0 && primary[primary.Count - 1] > 1.0) | startAdded)
        {
            endAdded = true;
            primary[primary.Count - 1] -= 1.0;
            double endOffset = SumUpTo(leading, leading.Count - 1);
            endOffset += length;
            AddLine(position, endOffset, segment, ref endLines, OffsetSide.Middle);
        }

        double distance = length / (primary[primary.Count - 1] + step);
        if (primary[primary.Count - 1] > 0.0)
        {
            for (int left = Convert.ToInt32(primary[primary.Count - 1]); left > 0; left--)
            {
                double offset = SumUpTo(leading, leading.Count - 1);
                offset += distance * step;
                position = position + distance;
                AddLine(position, offset, segment, ref lines, OffsetSide.Middle);
                step++;
            }
            // position is pushed past the width so that the loop in PlaceLines stops.
            position = segment.Width + 10.0;
        }

        if (endAdded)
        {
            lines.AddRange(endLines);
            position = segment.Width + 10.0;
        }
    }

    //  Заданные шаги
    private void PlaceExactSpacings(RebarSegment segment, ref double position, List<double> leading, List<double> trailing, List<double> primary, List<RebarLine> lines)
    {
        // Each primary value is used once, in order, as the step to the next bar; when they run
        // out, placement stops even if width remains. Without leading bars, the first bar is at
        // offset 0. With trailing bars, a bar landing exactly on the width is skipped, though
        // AddLine alone would accept it.
        int index = 0;
        bool hasStart = leading.Count != 0;

        while (position < segment.Width)
        {
            if (index >= primary.Count)
                return;

            double offset = 0.0;
            if (hasStart)
            {
                offset = SumUpTo(leading, leading.Count - 1);
                offset += SumUpTo(primary, index);
                position = position + primary[index];
            }
            else
            {
                hasStart = true;
                index--;
            }

            if (trailing.Count == 0 || position < segment.Width)
                AddLine(position, offset, segment, ref lines, OffsetSide.Middle);
            index++;
        }
    }

    //  Целевой шаг
    private void PlaceTargetSpacing(RebarSegment segment, ref double position, List<double> leading, List<double> trailing, List<double> primary, List<RebarLine> lines, double length)
    {
        // The step count is rounded up and the step recomputed, so the steps fill length exactly
        // without exceeding the target: length 1000 and target 300 give 4 steps of 250. A length
        // of zero or less gives a count that is not above zero, and no bars are placed.
        double spacing = primary[primary.Count - 1];
        if (!Compare.GT(spacing, 0.0))
            return;

        int index = 1;
        if (leading.Count == 0)
            index = 0;

        double count = Math.Ceiling(length / spacing);
        spacing = length / count;
        if (!(count > 0.0))
            return;

        while (position < segment.Width)
        {
            double offset = SumUpTo(leading, leading.Count - 1);
            offset += spacing * index;
            if (index != 0)
                position = position + spacing;
            if (trailing.Count == 0 || Compare.LT(position, segment.Width))
                AddLine(position, offset, segment, ref lines, OffsetSide.Middle);
            index++;
        }
    }

    private ContourBuilder CreateContours()
    {
        // Cuts the selected part with two planes parallel to the local XY plane, collects each
        // section's outline, and adds the openings made by BooleanPart cuts. It works on an
        // inserted copy of the part, which takes the other booleans and is deleted afterwards; the
        // original is reloaded by its ID. Any failure outside the per-boolean handling gives null
        // contours.
        SetPlane plane = null;
        ContourBuilder contours = null;
        try
        {
            plane = CreatePlane(mainBar);

            // The solid is read inside the plane set from mainBar, so its Z extents are local to
            // that plane.
            builder.SelectedPart.Select();
            builder.SelectedSolid = builder.SelectedPart.GetSolid(); //  Ищем заданную деталь (стену), определяя её solid

            // The planes lie frontOffset below the top Z and backOffset above the bottom Z: a
            // solid from Z 0 to 200 with offsets 30 and 40 gives planes at 170 and 40.
            double frontOffset = builder.GetFrontOffset(builder.DefaultOffsetValue);
            double backOffset = builder.GetBackOffset(builder.DefaultOffsetValue);
            Point P1 = new Point(0, 0, (builder.SelectedSolid.MaximumPoint.Z - frontOffset)); //  Точка плоскости Z1
            Point P2 = new Point(1000, 0, (builder.SelectedSolid.MaximumPoint.Z - frontOffset));//  Точка плоскости Z1
            Point P3 = new Point(0, 1000, (builder.SelectedSolid.MaximumPoint.Z - frontOffset));//  Точка плоскости Z1
            Point P4 = new Point(0, 0, (builder.SelectedSolid.MinimumPoint.Z + backOffset));//  Точка плоскости Z2
            Point P5 = new Point(1000, 0, (builder.SelectedSolid.MinimumPoint.Z + backOffset));  //  Точка плоскости Z2
            Point P6 = new Point(0, 1000, (builder.SelectedSolid.MinimumPoint.Z + backOffset));  //  Точка плоскости Z2
            // The selected part is inserted and that object is kept as copy, later deleted.
            // SelectedPart is then replaced by a new Beam selected by the saved ID, so the
            // booleans below are read from the original.
            int id = builder.SelectedPart.Identifier.ID;
            builder.SelectedPart.Select();
            builder.SelectedPart.Insert();
            Part copy = builder.SelectedPart;
            builder.SelectedPart = null;
            builder.SelectedPart = new Beam();
            builder.SelectedPart.Identifier.ID = id;
            builder.SelectedPart.Select();

            List<List<Point>> frontOpenings = new List<List<Point>>();   //  Массив заполняемый точками составляющими периметр cечения проборза c1
            List<List<Point>> backOpenings = new List<List<Point>>();   //  Массив заполняемый точками составляющими периметр cечения проборза c2

            List<Point> frontOutline = new List<Point>();
            List<Point> backOutline = new List<Point>();

            try
            {
                Intersect.PlaneSolidIntersect planeIntersect = new Intersect.PlaneSolidIntersect(builder.TeklaModel);
                ModelObjectEnumerator booleans = builder.SelectedPart.GetBooleans();

                while (booleans.MoveNext())
                {
                    // A failure on one boolean is swallowed and skips only that boolean.
                    try
                    {
                        // Only BooleanPart cuts become openings, and only the first polygon of
                        // each plane section is taken.
                        if (booleans.Current != null && booleans.Current.GetType() == typeof(BooleanPart))
                        {
                            bool cutsFront = false;   //  Метка (проверка) пересечения F1 с деталью
                            bool cutsBack = false;   //  Метка (проверка) пересечения F2 с деталью

                            List<List<Point>> cutFaces = Intersect.GetPartFacesPoints(((BooleanPart)booleans.Current).OperativePart, Solid.SolidCreationTypeEnum.RAW);  //  Получаем массив точек составляющих периметр каждой грани выреза
                            List<List<Point>> frontSections = planeIntersect.PlaneIntersectList(cutFaces, P1, P2, P3);        //  Создаём плоскость F1, в случае пересечения с ней грани выреза добавляем точки полученной линии с1 в массив frontOpenings
                            List<List<Point>> backSections = planeIntersect.PlaneIntersectList(cutFaces, P4, P5, P6);        //  Создаём плоскость F2, в случае пересечения с ней грани выреза добавляем точки полученной линии с2 в массив backOpenings

                            if (frontSections.Count > 0)
                            {
                                frontOpenings.Add(frontSections[0]);
                                cutsFront = true;
                            }
                            if (backSections.Count > 0)
                            {
                                backOpenings.Add(backSections[0]);
                                cutsBack = true;
                            }

                            // A cut that reaches only one plane is copied onto the other with that
                            // plane's Z. Both opening lists thus get one entry per cut that
                            // crosses either plane, in the same order.
                            if (cutsFront != cutsBack)
                            {
                                if (cutsFront == true) //  В случае пересечения F1 c деталью, F2 не пересекается с ней -> 
                                {
                                    List<Point> projected = new List<Point>();

                                    foreach (Point P8 in frontSections[0])
                                    {
                                        Point P9 = new Point(P8);
                                        P9.Z = P5.Z;
                                        projected.Add(P9);
                                    }
                                    backOpenings.Add(projected);
                                }
                                else  //  В случае пересечения F2 c деталью, F1 не пересекается с ней 
                                {
                                    List<Point> projected = new List<Point>();

                                    foreach (Point P8 in backSections[0])
                                    {
                                        Point P9 = new Point(P8);
                                        P9.Z = P1.Z;
                                        projected.Add(P9);
                                    }
                                    frontOpenings.Add(projected);
                                }
                            }
                        }
                        else if (booleans.Current != null)
                        {
                            // Other boolean kinds are moved onto the copy and inserted there, so
                            // the copy's solid, which gives the outlines, includes them.
                            Tekla.Structures.Model.Boolean boolean = booleans.Current as Tekla.Structures.Model.Boolean;
                            boolean.Father = copy;
                            boolean.Insert();
                        }
                    }
                    catch
                    {
                    }
                }

                List<List<Point>> copyFaces = Intersect.GetPartFacesPoints(copy, Solid.SolidCreationTypeEnum.RAW);

                // The first polygon of each section through the copy is taken as the outline; if
                // this throws, the outlines stay empty lists and ContourBuilder is still built
                // with them.
                frontOutline = new List<Point>(planeIntersect.PlaneIntersectList(copyFaces, P1, P2, P3)[0]);
                backOutline = new List<Point>(planeIntersect.PlaneIntersectList(copyFaces, P4, P5, P6)[0]);
            }
            catch { }
            copy.Delete();
            contours = new ContourBuilder(frontOutline, backOutline, frontOpenings, backOpenings, builder);
        }
        catch
        {
            contours = null;
        }
        // Contours are written into the plane before it ends, and the part is reselected
        // afterwards.
        if (contours != null)
            contours.WriteContours(plane);
        if (plane != null)
            plane.End();

        builder.SelectedPart.Select();
        return contours;
    }

    private void CheckCoverEnds(List<List<RebarLine>> lines, ref bool start, ref bool end)
    {
        // Decides whether the first and the last row of one layer need cover at that outer end. A
        // row qualifies when any line has a hook at either end or shape 8 or 10, or, with nonzero
        // cover, shape 7, 11 or 12 without hooks. The start then needs Outer mode with positive
        // cover, or another mode with negative cover. The end needs a mode other than Inner with
        // positive cover, or Inner with negative cover. Inner with -20 keeps both; Outer with -20
        // keeps neither.
        start = false;
        end = false;
        bool hasCover = Compare.NZ(builder.CoverThicknessDh);
        bool positive = Compare.GT(builder.CoverThicknessDh, 0.0);
        bool negative = Compare.LT(builder.CoverThicknessDh, 0.0);

        if (lines.Count <= 0)
            return;

        foreach (RebarLine line in lines[0])
        {
            start = start | (line.StartFlag == EdgeFlag.Hook | line.EndFlag == EdgeFlag.Hook | line.Detail.ShapeCode == 8 | line.Detail.ShapeCode == 10);
            // In this expression & binds tighter than |, so hasCover, the shape test and both hook
            // tests form one term.
            start = start | hasCover & (line.Detail.ShapeCode == 7 | line.Detail.ShapeCode == 11 | line.Detail.ShapeCode == 12) & !(line.StartFlag == EdgeFlag.Hook) & !(line.EndFlag == EdgeFlag.Hook);
        }
        foreach (RebarLine line in lines[lines.Count - 1])
        {
            end = end | (line.StartFlag == EdgeFlag.Hook | line.EndFlag == EdgeFlag.Hook | line.Detail.ShapeCode == 8 | line.Detail.ShapeCode == 10);
            end = end | hasCover & (line.Detail.ShapeCode == 7 | line.Detail.ShapeCode == 11 | line.Detail.ShapeCode == 12) & !(line.StartFlag == EdgeFlag.Hook) & !(line.EndFlag == EdgeFlag.Hook);
        }

        start = start & (builder.CoverModeValue == CoverMode.Outer & positive | !(builder.CoverModeValue == CoverMode.Outer) & negative);
        end = end & (builder.CoverModeValue != CoverMode.Inner & positive | builder.CoverModeValue == CoverMode.Inner & negative);
    }

    private void AssignDetails(ref List<RebarLine> lines, RebarSpacing spacing, RebarSegment segment, PlacementType placement)
    {
        int lastTopShape = spacing.LastTopShapeIndex();
        int lastTopSize = spacing.LastTopSizeIndex();
        int bottomShapeStart = lines.Count - spacing.BottomShapeCount();
        int bottomSizeStart = lines.Count - spacing.BottomSizeCount();

        for (int i = 0; i < lines.Count; i++)
        {
            RebarLine line = lines[i];
            int shape = 0;
            double size = 0.0;

            if (i <= lastTopShape)
                shape = spacing.NextTopShape;
            else if (i >= bottomShapeStart)
                shape = spacing.NextBottomShape;
            else
                shape = spacing.RestShape;

            if (i <= lastTopSize)
                size = spacing.NextTopSize;
            else if (i >= bottomSizeStart)
                size = spacing.NextBottomSize;
            else
                size = spacing.RestSize;

            SegmentDetail detail = new SegmentDetail(line, segment, placement, builder);
            detail.ShapeCode = shape;
            detail.BarSize = size;
            detail.Calculate();
            detail.IsOuter = line.IsOuter;
            line.Detail = detail;

            // An invalid line keeps its position and raw opening indices unless the window option
            // for its orientation is on.
            if ((!builder.WindowHorizontal.IsEnabled || segment.Position == BarPosition.Vertical) && ((!builder.VerticalWindows.IsEnabled || segment.Position != BarPosition.Vertical) && !line.IsValid))
                continue;

            // Horizontal layers (neither Vertical nor Additional) are shortened in Y by the
            // bar-size start and end offsets.
            if (segment.Position != BarPosition.Vertical && segment.Position != BarPosition.Additional)
            {
                line.Point1.Y += builder.GetStartOffset(detail.BarSize);
                line.Point2.Y -= builder.GetEndOffset(detail.BarSize);
            }
            line.EndOpening = ResolveContourIndex(line.EndOpening, segment);
            line.StartOpening = ResolveContourIndex(line.StartOpening, segment);
        }
    }

    private int ResolveContourIndex(int index, RebarSegment segment)
    {
        // Drops an opening index to -1 when it points at a window that the orientation's window
        // option excludes. Horizontal bars test the opening's StartKind and vertical bars its
        // EndKind, always in contourBuilder[0]. -1 passes through unchanged.
        if (index == -1)
            return index;

        if (!builder.WindowHorizontal.IsEnabled && segment.Position != BarPosition.Vertical)
        {
            if (contourBuilder[0].Item1[index].StartKind == VertexKind.Window)
                return -1;
        }
        if (!builder.VerticalWindows.IsEnabled && segment.Position == BarPosition.Vertical)
        {
            if (contourBuilder[0].Item1[index].EndKind == VertexKind.Window)
                return -1;
        }
        return index;
    }

    private void ApplyWallEnds(List<List<RebarLine>> lines, bool vertical, int index)
    {
        // Applies wall-end settings to the outer rows, moving inward from both sides: the first
        // StartEnd.Number rows take StartEnd's flags, and the last EndEnd.Number rows take
        // EndEnd's. A row reached from both sides takes only StartEnd, and the walk stops once
        // neither side applies. For 5 rows with StartEnd.Number 2 and EndEnd.Number 1, rows 0 and
        // 1 get the start flags and row 4 the end flags.
        ConnectionSettings settings = builder.WallHorizontalWindows;
        if (vertical)
            settings = builder.WallVerticalWindows;

        List<ContourPath> paths = contourBuilder[index].Item1;
        int first = 0;
        int last = lines.Count - 1;

        while (first <= last)
        {
            bool startDone = false;
            bool endDone = false;

            if (first < lines.Count && first < settings.StartEnd.Number)
            {
                foreach (RebarLine line in lines[first])
                {
                    // A line end is set only when it lies at no opening, or when its opening is
                    // not a window by the kind for the orientation (EndKind when vertical,
                    // StartKind when horizontal). Ends at windows keep the flags from
                    // ApplyOpeningEnds, and & and && bind tighter than || here.
                    if (line.StartOpening == -1 || !(paths[line.StartOpening].EndKind == VertexKind.Window) & vertical || paths[line.StartOpening].StartKind != VertexKind.Window && !vertical)
                        line.StartFlag = settings.StartEnd.StartFlag;
                    if (line.EndOpening == -1 || !(paths[line.EndOpening].EndKind == VertexKind.Window) & vertical || paths[line.EndOpening].StartKind != VertexKind.Window && !vertical)
                        line.EndFlag = settings.StartEnd.EndFlag;
                }
                startDone = true;
            }

            if (first != last || !startDone)
            {
                if (last >= 0 && last > lines.Count - 1 - settings.EndEnd.Number)
                {
                    foreach (RebarLine line in lines[last])
                    {
                        if (line.StartOpening == -1 || !(paths[line.StartOpening].EndKind == VertexKind.Window) & vertical || paths[line.StartOpening].StartKind != VertexKind.Window && !vertical)
                            line.StartFlag = settings.EndEnd.StartFlag;
                        if (line.EndOpening == -1 || !(paths[line.EndOpening].EndKind == VertexKind.Window) & vertical || paths[line.EndOpening].StartKind != VertexKind.Window && !vertical)
                            line.EndFlag = settings.EndEnd.EndFlag;
                    }
                    endDone = true;
                }
            }

            if (startDone & endDone)
            {
                first++;
                last--;
                continue;
            }
            if (startDone)
            {
                first++;
                continue;
            }
            if (endDone)
            {
                last--;
                continue;
            }
            break;
        }
    }

    private SetPlane CreatePlane(RebarSegment segment)
    {
        // Sets a work plane with origin at MainSegment.Point1, and the caller must End it. For Top
        // and Front, local x runs along global Y and local y along global X, sized from the
        // segment coordinates. Both axes flip when the cross segment's Point2 lies at lower X than
        // Point1 of the main segment. Other sides use unit axes, with x reversed for Back and y
        // reversed when the main segment starts above the cross segment.
        SetPlane plane = new SetPlane(builder.TeklaModel);
        Point[] FirstFace = new Point[2] { segment.MainSegment.Point1, segment.MainSegment.Point2 };
        plane.Add(FirstFace);
        Point[] SecondFace = new Point[2] { segment.CrossSegment.Point1, segment.CrossSegment.Point2 };
        plane.Add(SecondFace);

        Vector yAxis;
        Vector xAxis;

        switch (segment.Side)
        {
            case (BarSide.Top):
                yAxis = new Vector(segment.MainSegment.Point1.Y - segment.MainSegment.Point2.Y, 0, 0);
                xAxis = new Vector(0, segment.MainSegment.Point1.X - segment.CrossSegment.Point2.X, 0);

                if (Compare.LT(segment.CrossSegment.Point2.X, segment.MainSegment.Point1.X))
                {
                    yAxis.X = -yAxis.X;
                    xAxis.Y = -xAxis.Y;
                }
                break;
            case (BarSide.Front):
                yAxis = new Vector(segment.MainSegment.Point2.Y - segment.MainSegment.Point1.Y, 0, 0);
                xAxis = new Vector(0, segment.CrossSegment.Point2.X - segment.MainSegment.Point1.X, 0);

                if (Compare.LT(segment.CrossSegment.Point2.X, segment.MainSegment.Point1.X))
                {
                    yAxis.X = -yAxis.X;
                    xAxis.Y = -xAxis.Y;
                }
                break;
            default:
                yAxis = new Vector(0, 1, 0);
                xAxis = new Vector(1, 0, 0);
                if (segment.Side == BarSide.Back)
                {
                    xAxis.X = -xAxis.X;
                }
                if (Compare.GT(segment.MainSegment.Point1.Y, segment.CrossSegment.Point1.Y))
                {
                    yAxis.Y = -yAxis.Y;
                }
                break;
        }

        // Contours exist only after CreateContours, so the first plane is set up without them.
        if (contourBuilder != null)
        {
            contourBuilder.WriteContours(plane);
        }
        plane.Begin(segment.MainSegment.Point1, xAxis, yAxis);
        // The solid is read again after Begin, so SelectedSolid, whose minimum X FindBoundaryLine
        // uses, matches the plane just set.
        builder.SelectedSolid = builder.SelectedPart.GetSolid();
        return plane;
    }

    private void ApplyOpeningEnds(List<List<RebarLine>> groups, bool isStart, bool vertical, int index)
    {
        // For each opening's line list, reads the start, middle and end details. Lines are taken
        // from the front of the list with the start detail and from the back with the end detail,
        // switching as ApplyEndDetail decides; all other lines take the middle detail on the
        // processed side. A forced side is dropped when its detail has no count, and a forced end
        // with a count overrides the start. Each list ends up empty.
        bool windows;
        if (vertical)
            windows = builder.VerticalWindows.IsEnabled;
        else
            windows = builder.WindowHorizontal.IsEnabled;

        foreach (List<RebarLine> group in groups)
        {
            if (group.Count <= 0)
                continue;

            EndDetail startDetail;
            EndDetail middleDetail;
            EndDetail endDetail;
            bool forceEnd;
            bool forceStart;
            GetEndDetails(group, windows, isStart, vertical, index, out startDetail, out middleDetail, out endDetail, out forceEnd, out forceStart);

            if (startDetail.Number <= 0)
                forceStart = false;
            if (endDetail.Number <= 0)
                forceEnd = false;

            bool fromStart = startDetail.Number > 0;
            bool fromEnd = !fromStart && endDetail.Number > 0;
            if (forceEnd && endDetail.Number > 0)
            {
                fromEnd = true;
                fromStart = false;
            }

            // Each pass removes one line, so the loop ends after as many passes as the group had
            // lines.
            while (group.Count > 0)
            {
                if (fromStart)
                {
                    ApplyEndDetail(startDetail, endDetail, 0, isStart, group, ref fromStart, ref fromEnd, ref forceStart);
                    continue;
                }
                if (fromEnd)
                {
                    ApplyEndDetail(endDetail, startDetail, group.Count - 1, isStart, group, ref fromEnd, ref fromStart, ref forceEnd);
                    continue;
                }

                RebarLine line = group[0];
                group.RemoveAt(0);
                if (isStart)
                    line.StartFlag = middleDetail.StartFlag;
                else
                    line.EndFlag = middleDetail.EndFlag;
            }
        }
    }

    private void GetEndDetails(List<RebarLine> lines, bool windows, bool isStart, bool vertical, int index, out EndDetail start, out EndDetail middle, out EndDetail end, out bool useEnd, out bool useStart)
    {
        // The opening index comes from the first line of the group: StartOpening for line starts,
        // EndOpening for line ends. In a list filled by DistributeByContour, this is the group's
        // opening and is not -1 on the side being read. Details that are not assigned stay new
        // EndDetail() with their defaults.
        useStart = false;
        useEnd = false;
        start = new EndDetail();
        end = new EndDetail();
        middle = new EndDetail();

        int startIndex = lines[0].StartOpening;
        int endIndex = lines[0].EndOpening;
        List<ContourPath> paths = contourBuilder[index].Item1;

        // Horizontal: with windows on, line starts read the opening's EndCut and line ends its
        // StartCut. Then, by StartKind, Edge gives only an end detail, and Corner gives a start
        // detail plus an end detail when the opening touches max X. These override the window
        // details, with RightSettings for starts and LeftSettings for ends.
        if (!vertical)
        {
            if (windows)
            {
                if (startIndex >= 0 & isStart)
                {
                    start = paths[startIndex].EndCut.StartEnd;
                    middle = paths[startIndex].EndCut.MiddleEnd;
                    end = paths[startIndex].EndCut.EndEnd;
                }
                else if (endIndex >= 0 && !isStart)
                {
                    start = paths[endIndex].StartCut.StartEnd;
                    middle = paths[endIndex].StartCut.MiddleEnd;
                    end = paths[endIndex].StartCut.EndEnd;
                }
            }

            if (isStart && paths[startIndex].StartKind == VertexKind.Edge)
            {
                end = paths[startIndex].RightSettings.EndEnd;
                useEnd = true;
                return;
            }
            if (isStart && paths[startIndex].StartKind == VertexKind.Corner)
            {
                start = paths[startIndex].RightSettings.StartEnd;
                useStart = true;
                if (paths[startIndex].TouchesMaxX)
                {
                    end = paths[startIndex].RightSettings.EndEnd;
                    useEnd = true;
                }
                return;
            }
            if (!isStart && paths[endIndex].StartKind == VertexKind.Edge)
            {
                end = paths[endIndex].LeftSettings.EndEnd;
                useEnd = true;
                return;
            }
            if (!isStart && paths[endIndex].StartKind == VertexKind.Corner)
            {
                start = paths[endIndex].LeftSettings.StartEnd;
                useStart = true;
                if (paths[endIndex].TouchesMaxX)
                {
                    end = paths[endIndex].LeftSettings.EndEnd;
                    useEnd = true;
                }
            }
            return;
        }

        // Vertical follows the same pattern with BackSettings and FrontSettings for windows,
        // EndKind for the kind tests, TouchesMaxY, and BottomSettings for starts and TopSettings
        // for ends.
        if (windows)
        {
            if (startIndex >= 0 & isStart)
            {
                start = paths[startIndex].BackSettings.StartEnd;
                middle = paths[startIndex].BackSettings.MiddleEnd;
                end = paths[startIndex].BackSettings.EndEnd;
            }
            else if (endIndex >= 0 && !isStart)
            {
                start = paths[endIndex].FrontSettings.StartEnd;
                middle = paths[endIndex].FrontSettings.MiddleEnd;
                end = paths[endIndex].FrontSettings.EndEnd;
            }
        }

        if (isStart && paths[startIndex].EndKind == VertexKind.Edge)
        {
            end = paths[startIndex].BottomSettings.EndEnd;
            useEnd = true;
            return;
        }
        if (isStart && paths[startIndex].EndKind == VertexKind.Corner)
        {
            start = paths[startIndex].BottomSettings.StartEnd;
            useStart = true;
            if (paths[startIndex].TouchesMaxY)
            {
                end = paths[startIndex].BottomSettings.EndEnd;
                useEnd = true;
            }
            return;
        }
        if (!isStart && paths[endIndex].EndKind == VertexKind.Edge)
        {
            end = paths[endIndex].TopSettings.EndEnd;
            useEnd = true;
            return;
        }
        if (!isStart && paths[endIndex].EndKind == VertexKind.Corner)
        {
            start = paths[endIndex].TopSettings.StartEnd;
            useStart = true;
            if (paths[endIndex].TouchesMaxY)
            {
                end = paths[endIndex].TopSettings.EndEnd;
                useEnd = true;
            }
        }
    }

    private void AddLine(double position, double offset, RebarSegment segment, ref List<RebarLine> lines, OffsetSide side)
    {
        // Adds a line across the segment at offset from the chosen side, stretched in Y from
        // int.MinValue to int.MaxValue so it reaches past any section before polygon cuts bring it
        // to size. A position past the width adds nothing.
        if (!Compare.LE(position, segment.Width))
            return;

        Point start = null;
        Point end = null;
        if (side == OffsetSide.Front || side == OffsetSide.Middle)
        {
            start = new Point(segment.MainSegment.Point1);
            end = new Point(segment.CrossSegment.Point1);
            start.X += offset;
            end.X += offset;
        }
        else if (side == OffsetSide.Back)
        {
            start = new Point(segment.MainSegment.Point2);
            end = new Point(segment.CrossSegment.Point2);
            start.X -= offset;
            end.X -= offset;
        }

        LineSegment line = new LineSegment(new Point(start), new Point(end));
        line.Point1.Y = int.MinValue;
        line.Point2.Y = int.MaxValue;
        lines.Add(new RebarLine(line));
    }

    private List<RebarLine> CreateLines(RebarSpacing spacing, RebarSegment segment)
    {
        // The three lists are copied so that dropping zero steps here and lowering the count in
        // PlaceExactNumber leave spacing unchanged. Zero steps are removed because they would
        // never move position.
        RebarSpacing copy = new RebarSpacing(spacing);
        List<double> leading = new List<double>(spacing.LeadingSpacings);
        List<double> primary = new List<double>(spacing.PrimarySpacings);
        List<double> trailing = new List<double>(spacing.TrailingSpacings);

        for (int i = primary.Count - 1; i >= 0; i--)
        {
            if (Compare.EQ(primary[i], 0.0))
                primary.RemoveAt(i);
        }
        return PlaceLines(segment, leading, trailing, primary, copy);
    }

    private void PlaceMiddle(RebarSegment segment, ref double position, List<double> leading, List<double> trailing, List<double> primary, RebarSpacing spacing, List<RebarLine> lines)
    {
        // Chooses the middle placement by spacing type. The length passed is the width left over,
        // since position already sums the leading and trailing steps. Types not listed place no
        // middle bars.
        switch (spacing.SpacingType)
        {
            case BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER:
                PlaceExactNumber(segment, ref position, leading, trailing, primary, lines, segment.Width - position);
                break;
            case BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_TARGET_SPACE:
                PlaceTargetSpacing(segment, ref position, leading, trailing, primary, lines, segment.Width - position);
                break;
            case BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_START:
                PlaceFlexStart(segment, ref position, trailing, primary, lines);
                break;
            case BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_END:
                PlaceFlexEnd(segment, ref position, leading, primary, lines);
                break;
            case BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_MIDDLE:
                PlaceFlexMiddle(segment, ref position, leading, trailing, primary, lines);
                break;
            case BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH:
                PlaceFlexBoth(segment, ref position, leading, trailing, primary, lines, segment.Width - position);
                break;
            case BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS:
                PlaceExactSpacings(segment, ref position, leading, trailing, primary, lines);
                break;
        }
    }

    private List<RebarLine> PlaceLines(RebarSegment segment, List<double> leading, List<double> trailing, List<double> primary, RebarSpacing spacing)
    {
        // Places leading bars from the front and trailing bars from the back one at a time,
        // alternating, with position summing every step used. Once both run out, the middle is
        // placed once in the remaining width and the loop condition ends it. Leading [100, 150],
        // trailing [120] and width 1000 give front bars at 100 and 250 and a back bar 120 from the
        // back; position reaches 370, leaving 630 for the middle.
        double position = 0.0;
        List<RebarLine> startLines = new List<RebarLine>();
        List<RebarLine> endLines = new List<RebarLine>();
        List<RebarLine> middleLines = new List<RebarLine>();
        int startIndex = -1;
        int endIndex = -1;
        bool startDone = false;
        bool endDone = false;

        while (position < segment.Width && !(startDone && endDone))
        {
            startDone = IsLastIndex(leading, ref startIndex);
            endDone = IsLastIndex(trailing, ref endIndex);

            if (startDone & endDone)
            {
                if (primary.Count <= 0)
                    break;
                PlaceMiddle(segment, ref position, leading, trailing, primary, spacing, middleLines);
            }
            if (!startDone)
            {
                double offset = SumUpTo(leading, startIndex);
                position += leading[startIndex];
                AddLine(position, offset, segment, ref startLines, OffsetSide.Front);
            }
            if (!endDone)
            {
                double offset = SumUpTo(trailing, endIndex);
                position += trailing[endIndex];
                AddLine(position, offset, segment, ref endLines, OffsetSide.Back);
            }
        }
        return MergeLines(startLines, middleLines, endLines, segment);
    }

    private bool IsLastIndex(List<double> values, ref int index)
    {
        // Returns true when index already stands at or past the last element, then advances it.
        // Starting from -1, each element is visited once, and an empty list is done at the first
        // call.
        bool last = false;
        if (index >= values.Count - 1)
            last = true;
        index = index + 1;
        return last;
    }

    private List<RebarLine> MergeLines(List<RebarLine> startLines, List<RebarLine> middleLines, List<RebarLine> endLines, RebarSegment segment)
    {
        // Marks one line IsOuter by cover mode: Inner mode or vertical bars take the line nearest
        // the back end, and Outer mode takes the line nearest the front. Other modes mark none.
        // The result runs front to back.
        if (builder.CoverModeValue == CoverMode.Inner || segment.Position == BarPosition.Vertical)
        {
            if (endLines.Count > 0)
                endLines[0].IsOuter = true;
            else if (middleLines.Count > 0)
                middleLines[middleLines.Count - 1].IsOuter = true;
            else if (startLines.Count > 0)
                startLines[startLines.Count - 1].IsOuter = true;
        }
        else if (builder.CoverModeValue == CoverMode.Outer)
        {
            if (startLines.Count > 0)
                startLines[0].IsOuter = true;
            else if (middleLines.Count > 0)
                middleLines[0].IsOuter = true;
            else if (endLines.Count > 0)
                endLines[endLines.Count - 1].IsOuter = true;
        }
        // Trailing lines were added from the back inward; reversing them puts them in
        // front-to-back order after the middle lines.
        endLines.Reverse();

        List<RebarLine> result = new List<RebarLine>(startLines.Count + middleLines.Count + endLines.Count);
        result.AddRange(startLines);
        result.AddRange(middleLines);
        result.AddRange(endLines);
        return result;
    }

    //  Обрезка начала стержней по грани; shift задаёт отступ от точки пересечения
    private static void ClipStarts(List<RebarLine> lines, LineSegment edge, Func<RebarLine, double> shift)
    {
        // A bar met once by the edge line at a point on the bar has its start moved to that
        // crossing and then down by shift, but never below its old start: old start 0, crossing
        // 100 and shift 30 give 70, while shift 150 gives 0. A bar wholly below the crossing, or
        // with no crossing at all, is removed. A bar with several crossing points is left
        // unchanged.
        for (int i = 0; i < lines.Count; i++)
        {
            List<Point> crossing = new List<Point>();
            if (Intersect.IntersectLineToLineSegment2D(new Line(lines[i]), edge, ref crossing))
            {
                if (crossing.Count == 1)
                {
                    if (Geo.IsPointInLineSegment2D(lines[i].Point1, lines[i].Point2, crossing[0]))
                    {
                        double original = lines[i].Point1.Y;
                        lines[i].Point1 = crossing[0];
                        if (shift != null)
                        {
                            lines[i].Point1.Y -= shift(lines[i]);
                            if (Compare.LT(lines[i].Point1.Y, original))
                                lines[i].Point1.Y = original;
                        }
                    }
                    else if (Compare.LT(lines[i].Point1.Y, crossing[0].Y))
                    {
                        lines.RemoveAt(i);
                        i--;
                    }
                }
            }
            else
            {
                lines.RemoveAt(i);
                i--;
            }
        }
    }

    //  Обрезка конца стержней по грани; shift задаёт отступ от точки пересечения
    private static void ClipEnds(List<RebarLine> lines, LineSegment edge, Func<RebarLine, double> shift)
    {
        // Mirrors ClipStarts at the bar end: the end moves to the crossing and then up by shift,
        // never above its old end. The loop runs backwards so removals do not skip elements.
        for (int i = lines.Count - 1; i >= 0; i--)
        {
            List<Point> crossing = new List<Point>();
            if (Intersect.IntersectLineToLineSegment2D(new Line(lines[i]), edge, ref crossing))
            {
                if (crossing.Count == 1)
                {
                    if (Geo.IsPointInLineSegment2D(lines[i].Point1, lines[i].Point2, crossing[0]))
                    {
                        double original = lines[i].Point2.Y;
                        lines[i].Point2 = crossing[0];
                        if (shift != null)
                        {
                            lines[i].Point2.Y += shift(lines[i]);
                            if (Compare.GT(lines[i].Point2.Y, original))
                                lines[i].Point2.Y = original;
                        }
                    }
                    else if (Compare.GT(lines[i].Point2.Y, crossing[0].Y))
                    {
                        lines.RemoveAt(i);
                    }
                }
            }
            else
            {
                lines.RemoveAt(i);
            }
        }
    }

    private static void ClipStartsToBoundary(List<RebarLine> lines, RebarLine reference, double startY)
    {
        // Walks the lines in order. A line starting at or below startY is cut to start there if it
        // reaches that height, and is removed otherwise. The first cut ends the walk, so the lines
        // must be in Y order, and lines starting above startY stay as they are.
        RebarLine limit = new RebarLine(reference);
        limit.Point1.Y = startY;
        for (int i = 0; i < lines.Count; i++)
        {
            if (Compare.GE(limit.Point1.Y, lines[i].Point1.Y))
            {
                if (RebarGeometryHelpers.SegmentsOverlap(limit, lines[i]))
                {
                    lines[i].Point1.Y = limit.Point1.Y;
                    break;
                }
                lines.RemoveAt(i);
                i--;
            }
        }
    }

    private static void ClipEndsToBoundary(List<RebarLine> lines, RebarLine reference, double endY)
    {
        // Mirrors ClipStartsToBoundary from the top: lines ending at or above endY are cut to end
        // there or removed, walking backwards until the first cut.
        RebarLine limit = new RebarLine(reference);
        limit.Point2.Y = endY;
        for (int i = lines.Count - 1; i >= 0; i--)
        {
            if (Compare.LE(limit.Point2.Y, lines[i].Point2.Y))
            {
                if (RebarGeometryHelpers.SegmentsOverlap(limit, lines[i]))
                {
                    lines[i].Point2.Y = limit.Point2.Y;
                    break;
                }
                lines.RemoveAt(i);
            }
        }
    }

    private void TrimAbove(List<RebarLine> lines, LineSegment boundary, Tuple<List<ContourPath>, List<Point>> contour, RebarSegment segment)
    {
        // Removes the reference line and clips both ends of the remaining pieces by option: 0 at
        // the segment's main (start) or cross (end) edge, 1 at that edge moved by a builder
        // distance, 2 at the sampled boundary moved inward by the bar-size offset. Other option
        // values leave that end alone. The pieces are then cut by the openings as horizontal bars.
        RebarLine reference = lines[0];
        lines.RemoveAt(0);

        if (builder.AboveStartOption == 0)
            ClipStarts(lines, segment.MainSegment, null);
        else if (builder.AboveStartOption == 1)
            ClipStarts(lines, segment.MainSegment, line => builder.GetAboveStartDistance(reference.Detail.BarSize));
        else if (builder.AboveStartOption == 2)
            ClipStartsToBoundary(lines, reference, boundary.Point1.Y + builder.GetStartOffset(reference.Detail.BarSize));

        if (builder.AboveEndOption == 0)
            ClipEnds(lines, segment.CrossSegment, null);
        else if (builder.AboveEndOption == 1)
            ClipEnds(lines, segment.CrossSegment, line => builder.GetAboveEndDistance(reference.Detail.BarSize));
        else if (builder.AboveEndOption == 2)
            ClipEndsToBoundary(lines, reference, boundary.Point2.Y - builder.GetEndOffset(reference.Detail.BarSize));

        if (lines.Count > 0)
            CutByContours(lines, reference, contour.Item1, true);
    }

    private void TrimBelow(List<RebarLine> lines, LineSegment boundary, Tuple<List<ContourPath>, List<Point>> contour, RebarSegment segment)
    {
        // Same steps as TrimAbove, using the Below options and distances.
        RebarLine reference = lines[0];
        lines.RemoveAt(0);

        if (builder.BelowStartOption == 0)
            ClipStarts(lines, segment.MainSegment, null);
        else if (builder.BelowStartOption == 1)
            ClipStarts(lines, segment.MainSegment, line => builder.GetBelowStartDistance(reference.Detail.BarSize));
        else if (builder.BelowStartOption == 2)
            ClipStartsToBoundary(lines, reference, boundary.Point1.Y + builder.GetStartOffset(reference.Detail.BarSize));

        if (builder.BelowEndOption == 0)
            ClipEnds(lines, segment.CrossSegment, null);
        else if (builder.BelowEndOption == 1)
            ClipEnds(lines, segment.CrossSegment, line => builder.GetBelowEndDistance(reference.Detail.BarSize));
        else if (builder.BelowEndOption == 2)
            ClipEndsToBoundary(lines, reference, boundary.Point2.Y - builder.GetEndOffset(reference.Detail.BarSize));

        if (lines.Count > 0)
            CutByContours(lines, reference, contour.Item1, true);
    }

    private void TrimMain(List<RebarLine> lines, Tuple<List<ContourPath>, List<Point>> contour, RebarSegment segment)
    {
        // Main bars use no boundary: option 0 clips both ends at the segment edges, 1 clips
        // neither, 2 only the end, and any other value only the start.
        RebarLine reference = lines[0];
        lines.RemoveAt(0);

        if (builder.MainOption == 0)
        {
            ClipStarts(lines, segment.MainSegment, null);
            ClipEnds(lines, segment.CrossSegment, null);
        }
        else if (builder.MainOption == 1)
        {
        }
        else if (builder.MainOption == 2)
        {
            ClipEnds(lines, segment.CrossSegment, null);
        }
        else
        {
            ClipStarts(lines, segment.MainSegment, null);
        }

        if (lines.Count > 0)
            CutByContours(lines, reference, contour.Item1, true);
    }

    private void TrimVertical(List<RebarLine> lines, LineSegment boundary, Tuple<List<ContourPath>, List<Point>> contour, RebarSegment segment)
    {
        // With option 0 the shift is negated, so the start moves up and the end moves down from
        // the crossing by VerticalStartDistance3 or VerticalEndDistance3, or by the bar radius
        // when unset. The pieces are then cut by the openings as vertical bars.
        RebarLine reference = lines[0];
        lines.RemoveAt(0);

        if (builder.VerticalStartOption == 0)
            ClipStarts(lines, segment.MainSegment, line => -builder.VerticalStartDistance3.GetValueOrDefault(builder.CalculateRadius(line.Detail.BarSize)));
        else if (builder.VerticalStartOption == 1)
            ClipStarts(lines, segment.MainSegment, line => builder.GetVerticalStartDistance2(line.Detail.BarSize));
        else if (builder.VerticalStartOption == 2)
            ClipStartsToBoundary(lines, reference, boundary.Point1.Y + builder.GetVerticalStartDistance1(reference.Detail.BarSize));

        if (builder.VerticalEndOption == 0)
            ClipEnds(lines, segment.CrossSegment, line => -builder.VerticalEndDistance3.GetValueOrDefault(builder.CalculateRadius(line.Detail.BarSize)));
        else if (builder.VerticalEndOption == 1)
            ClipEnds(lines, segment.CrossSegment, line => builder.GetVerticalEndDistance2(line.Detail.BarSize));
        else if (builder.VerticalEndOption == 2)
            ClipEndsToBoundary(lines, reference, boundary.Point2.Y - builder.GetVerticalEndDistance1(reference.Detail.BarSize));

        if (lines.Count > 0)
            CutByContours(lines, reference, contour.Item1, false);
    }

    private bool IsSkippedWindow(ContourPath contour, bool horizontal)
    {
        // True for a window that the orientation's option excludes: StartKind is tested for
        // horizontal bars and EndKind for vertical ones.
        return horizontal && !builder.WindowHorizontal.IsEnabled && contour.StartKind == VertexKind.Window || !horizontal && !builder.VerticalWindows.IsEnabled && contour.EndKind == VertexKind.Window;
    }

    private void CutByContours(List<RebarLine> lines, RebarLine reference, List<ContourPath> contours, bool horizontal)
    {
        // Cuts each bar by every opening, resized by the offset for the first line's diameter,
        // keeping the parts outside, and records at each new end which opening it meets. It then
        // drops pieces whose midpoint lies inside an opening. Only pieces that overlap the
        // reference or touch no opening are kept, and they are marked valid.
        List<RebarLine> pieces = new List<RebarLine>();

        for (int i = 0; i < lines.Count; i++)
        {
            for (int k = 0; k < contours.Count; k++)
            {
                List<Point> polygon = PolygonOperation.ResizePolygon(contours[k], builder.ResolveOffset(lines[0].Detail.Diameter));
                List<RebarLine> parts = CutByPolygon(lines[i], polygon, false);

                bool known;
                // Only openings of kind Window, Edge, Corner or None are recorded on cut ends; for
                // other kinds the opening index is not set from k.
                if (horizontal)
                    known = contours[k].StartKind == VertexKind.Window || contours[k].StartKind == VertexKind.Edge || contours[k].StartKind == VertexKind.Corner || contours[k].StartKind == VertexKind.None;
                else
                    known = contours[k].EndKind == VertexKind.Window || contours[k].EndKind == VertexKind.Edge || contours[k].EndKind == VertexKind.Corner || contours[k].EndKind == VertexKind.None;

                // Two parts mean the opening splits the bar. For a skipped window the whole bar is
                // removed. Otherwise the first part keeps the bar's start opening and ends at k,
                // and the second starts at k and keeps the bar's end opening. Both are appended,
                // so later passes test them against all openings, and i-- revisits the index the
                // bar left.
                if (parts.Count == 2)
                {
                    if (IsSkippedWindow(contours[k], horizontal))
                    {
                        lines.RemoveAt(i);
                        i--;
                        break;
                    }
                    pieces.Add(parts[0]);
                    parts[0].StartOpening = lines[i].StartOpening;
                    if (known)
                        parts[0].EndOpening = k;
                    pieces.Add(parts[1]);
                    parts[1].EndOpening = lines[i].EndOpening;
                    if (known)
                        parts[1].StartOpening = k;
                    lines.AddRange(pieces);
                    pieces.Clear();
                    lines.RemoveAt(i);
                    i--;
                    break;
                }

                // One part means the opening trimmed one end. The part is inserted before the bar:
                // an end matching the bar's keeps the bar's opening, and a moved end gets k. For a
                // skipped window, both the part and the bar are removed. Otherwise the bar is
                // removed, and the part, now at i, is tested against the remaining openings.
                if (parts.Count == 1)
                {
                    lines.Insert(i, parts[0]);
                    if (Geo.CompareTwoPoints2D(parts[0].Point1, lines[i + 1].Point1))
                    {
                        parts[0].StartOpening = lines[i + 1].StartOpening;
                    }
                    else
                    {
                        if (IsSkippedWindow(contours[k], horizontal))
                        {
                            lines.RemoveAt(i + 1);
                            lines.RemoveAt(i);
                            i--;
                            break;
                        }
                        if (known)
                            parts[0].StartOpening = k;
                    }

                    if (Geo.CompareTwoPoints2D(lines[i].Point2, lines[i + 1].Point2))
                    {
                        parts[0].EndOpening = lines[i + 1].EndOpening;
                    }
                    else
                    {
                        if (IsSkippedWindow(contours[k], horizontal))
                        {
                            lines.RemoveAt(i + 1);
                            lines.RemoveAt(i);
                            i--;
                            break;
                        }
                        if (known)
                            parts[0].EndOpening = k;
                    }
                    lines.RemoveAt(i + 1);
                }
            }
        }

        // Bars lying wholly in an opening, for which the cut gave no outside part, are removed
        // here by their midpoint against the contours as they stand, not resized.
        for (int i = 0; i < lines.Count; i++)
        {
            Point center = Geo.GetCenterPoint2D(lines[i].Point1, lines[i].Point2);
            foreach (ContourPath contour in contours)
            {
                if (Geo.IsPointInsidePolygon2D(contour, center, true))
                {
                    lines.RemoveAt(i);
                    i--;
                    break;
                }
            }
        }

        // A piece touching an opening is kept only if it overlaps the reference line.
        for (int i = 0; i < lines.Count; i++)
        {
            if (RebarGeometryHelpers.SegmentsOverlap(lines[i], reference))
            {
                lines[i].IsValid = true;
                continue;
            }
            if (lines[i].EndOpening == -1 && lines[i].StartOpening == -1)
            {
                lines[i].IsValid = true;
                continue;
            }
            lines.RemoveAt(i);
            i--;
        }
    }

    private LineSegment FindBoundaryLine(List<List<Point>> faces, RebarSegment segment, RebarSpacing spacing, Intersect.LineSolidIntersect intersect, Tuple<List<ContourPath>, List<Point>> contour)
    {
        // Finds the Y range the layer's bars reach in one section by sampling each bar position
        // with ClipBoundaryLine, taking leading and trailing bars in the same order as PlaceLines.
        // The boundary starts at the solid's minimum X and spans int.MinValue to int.MaxValue, so
        // a search that samples nothing leaves it unbounded. Middle bars step by the primary
        // values in order, the last repeating, whatever the spacing type.
        Point start = new Point(builder.SelectedSolid.MinimumPoint.X, int.MinValue, 0.0);
        Point end = new Point(builder.SelectedSolid.MinimumPoint.X, int.MaxValue, 0.0);
        LineSegment boundary = new LineSegment(start, end);
        double position = 0.0;

        List<double> leading = new List<double>(spacing.LeadingSpacings);
        List<double> primary = new List<double>(spacing.PrimarySpacings);
        List<double> trailing = new List<double>(spacing.TrailingSpacings);
        // Zero steps are dropped as CreateLines drops them: the last step repeats, and a zero one
        // would never move position on.
        primary.RemoveAll(step => Compare.EQ(step, 0.0));
        int startIndex = -1;
        int middleIndex = -1;
        int endIndex = -1;
        bool first = true;
        bool startDone = false;
        bool endDone = false;

        // The loop runs while some index is active, or on the first pass; it stops at the width,
        // or once leading and trailing are done and primary is empty.
        while (position < segment.Width && (startIndex != -1 || endIndex != -1 || middleIndex != -1 || first))
        {
            if (first)
                first = false;

            if (startIndex < leading.Count - 1 && !startDone)
            {
                startIndex++;
            }
            else
            {
                startDone = true;
                startIndex = -1;
            }

            if (endIndex < trailing.Count - 1 && !endDone)
            {
                endIndex++;
            }
            else
            {
                endDone = true;
                endIndex = -1;
            }

            // For example, leading [100], no trailing, primary [200] and width 700 sample offsets
            // 100, 300 and 500; the step to 700 reaches the width, and ClipBoundaryLine skips it.
            if (startIndex == -1 && endIndex == -1)
            {
                if (primary.Count <= 0)
                    break;
                middleIndex++;
                if (middleIndex >= primary.Count)
                    primary.Add(primary[primary.Count - 1]);
            }

            if (startIndex != -1)
            {
                double offset = SumUpTo(leading, startIndex);
                position += leading[startIndex];
                // A failing sample is swallowed, so the remaining positions still narrow the
                // boundary.
                try
                {
                    ClipBoundaryLine(position, offset, segment, OffsetSide.Front, intersect, faces, contour, ref boundary);
                }
                catch
                {
                }
            }
            if (endIndex != -1)
            {
                double offset = SumUpTo(trailing, endIndex);
                position += trailing[endIndex];
                try
                {
                    ClipBoundaryLine(position, offset, segment, OffsetSide.Back, intersect, faces, contour, ref boundary);
                }
                catch
                {
                }
            }
            if (middleIndex != -1)
            {
                double offset = SumUpTo(leading, leading.Count - 1);
                offset += SumUpTo(primary, middleIndex);
                position += primary[middleIndex];
                try
                {
                    ClipBoundaryLine(position, offset, segment, OffsetSide.Middle, intersect, faces, contour, ref boundary);
                }
                catch
                {
                }
            }
        }
        return boundary;
    }
}
