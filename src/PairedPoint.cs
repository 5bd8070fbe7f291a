using Tekla.Structures.Geometry3d;
using cs_net_lib;

/// <summary>
/// One bar position on both faces of the wall. First is its line on the face SectionBuilder
/// sections near the solid's maximum Z (contour 0), Second its line on the face near the minimum Z
/// (contour 1); both share one detail. RebarLayoutBuilder builds a whole group from the first pair
/// and reads only the X of the others.
/// </summary>
class PairedPoint
{
    private RebarLine _first;
    private RebarLine _second;

    public PairedPoint()
    {
        _first = null;
        _second = null;
    }

    //--------------------------------------------------------------------------------
    public RebarLine First
    {
        get { return _first; }
        set { _first = value; }
    }
    //--------------------------------------------------------------------------------
    public RebarLine Second
    {
        get { return _second; }
        set { _second = value; }
    }

    //--------------------------------------------------------------------------------
    // RebarLayoutBuilder reads the two lines under these names: the points it takes from mLayer go
    // to the minimum Z face and those from mStirrupLine to the maximum Z face (before the layer's
    // Sign mirrors them).
    public RebarLine mLayer { get { return Second; } }
    public RebarLine mStirrupLine { get { return First; } }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// True when this pair may join the group headed by head: a group is built from its head alone,
    /// so both faces' lines must have the head's shape code, bar size, end flags and validity and
    /// start and end at the head's Y. Only X may differ.
    /// </summary>
    public bool Matches(PairedPoint head)
    {
        return SameBar(First, head.First) && SameBar(Second, head.Second);
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Every builder of RebarLayoutBuilder takes Point1 as the end at the lower Y (it pulls Point1 up
    /// and Point2 down), so a line running the other way is turned round here, its flags and opening
    /// indices with it. Runs on the group's first pair before any coordinate is read.
    /// </summary>
    public void Prepare()
    {
        TurnToY(First);
        TurnToY(Second);
    }

    //--------------------------------------------------------------------------------
    private static bool SameBar(RebarLine line, RebarLine head)
    {
        return line.Detail.ShapeCode == head.Detail.ShapeCode
            && Compare.EQ(line.Detail.BarSize, head.Detail.BarSize)
            && line.StartFlag == head.StartFlag
            && line.EndFlag == head.EndFlag
            && line.IsValid == head.IsValid
            && Compare.EQ(line.Point1.Y, head.Point1.Y)
            && Compare.EQ(line.Point2.Y, head.Point2.Y);
    }

    //--------------------------------------------------------------------------------
    private static void TurnToY(RebarLine line)
    {
        if (!Compare.GT(line.Point1.Y, line.Point2.Y))
            return;

        Point point = line.Point1;
        line.Point1 = line.Point2;
        line.Point2 = point;

        RebarLine.EdgeFlag flag = line.StartFlag;
        line.StartFlag = line.EndFlag;
        line.EndFlag = flag;

        int opening = line.StartOpening;
        line.StartOpening = line.EndOpening;
        line.EndOpening = opening;
    }
}
