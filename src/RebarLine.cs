using Tekla.Structures.Geometry3d;

/// <summary>
/// One bar of a layer on one face of the wall, in the layer's local plane: a segment along Y at the
/// bar's X. It carries the detail it shares with the other face's line of the same bar, the openings
/// its two ends stop at (-1 is the wall edge) and the flags set for its two ends.
/// </summary>
class RebarLine : LineSegment
{
    /// <summary>
    /// ConnectionSettings.EndDetail starts both flags at 0, so None is 0. WallRebarBuilder.ToEdgeFlag
    /// names the dialog codes 1, 2 and 3 Start, End and Both; SectionBuilder and RebarLayoutBuilder
    /// call the same three values Hook, Lap and Closed. Nothing in the code ties the two sets of
    /// names together; they are matched in declaration order, so code 1 is Hook, 2 is Lap and 3 is
    /// Closed.
    /// </summary>
    public enum EdgeFlag
    {
        None = 0,
        Hook = 1,
        Lap = 2,
        Closed = 3,
        Start = Hook,
        End = Lap,
        Both = Closed
    }

    private bool _isValid;
    private bool _isOuter;
    private int _startOpening;
    private int _endOpening;
    private EdgeFlag _startFlag;
    private EdgeFlag _endFlag;
    private SegmentDetail _detail;

    /// <summary>
    /// Keeps the two points themselves, not copies.
    /// </summary>
    public RebarLine(Point point1, Point point2)
        : base(point1, point2)
    {
        _isValid = false;
        _isOuter = false;
        _startOpening = -1;
        _endOpening = -1;
        _startFlag = EdgeFlag.None;
        _endFlag = EdgeFlag.None;
        _detail = null;
    }

    //--------------------------------------------------------------------------------
    public RebarLine(LineSegment line)
        : this(line.Point1, line.Point2)
    {
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Copies the points, so moving the copy's ends leaves the source alone. The detail is the same
    /// object.
    /// </summary>
    public RebarLine(RebarLine line)
        : this(new Point(line.Point1), new Point(line.Point2))
    {
        _isValid = line._isValid;
        _isOuter = line._isOuter;
        _startOpening = line._startOpening;
        _endOpening = line._endOpening;
        _startFlag = line._startFlag;
        _endFlag = line._endFlag;
        _detail = line._detail;
    }

    //--------------------------------------------------------------------------------
    public bool IsValid
    {
        get { return _isValid; }
        set { _isValid = value; }
    }
    //--------------------------------------------------------------------------------
    public bool IsOuter
    {
        get { return _isOuter; }
        set { _isOuter = value; }
    }
    //--------------------------------------------------------------------------------
    public int StartOpening
    {
        get { return _startOpening; }
        set { _startOpening = value; }
    }
    //--------------------------------------------------------------------------------
    public int EndOpening
    {
        get { return _endOpening; }
        set { _endOpening = value; }
    }
    //--------------------------------------------------------------------------------
    public EdgeFlag StartFlag
    {
        get { return _startFlag; }
        set { _startFlag = value; }
    }
    //--------------------------------------------------------------------------------
    public EdgeFlag EndFlag
    {
        get { return _endFlag; }
        set { _endFlag = value; }
    }
    //--------------------------------------------------------------------------------
    public SegmentDetail Detail
    {
        get { return _detail; }
        set { _detail = value; }
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Called by SectionBuilder once every flag of every line is set. The flags are read as they were
    /// set: nothing in the builders derives anything further from them at this point.
    /// </summary>
    public void ApplyFlags()
    {
    }

    //--------------------------------------------------------------------------------
    // The names RebarLayoutBuilder reads these members under
    public SegmentDetail mArgument { get { return Detail; } }
    public EdgeFlag mStartEdge { get { return StartFlag; } set { StartFlag = value; } }
    public EdgeFlag mEndEdge { get { return EndFlag; } set { EndFlag = value; } }
    public bool mReversed { get { return IsOuter; } }
}
