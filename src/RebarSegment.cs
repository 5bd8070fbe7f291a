/*
 * Data holder for one bar outline: two line segments, position and side labels, a sign of +1 or
 * -1, and an id. Ids come from the static InstanceCount, which the plugins reset before each
 * layout; the copy constructor keeps the source's id and copies its points. Enum members declared
 * with '=' share the value of the member they name, so each compares equal to that member.
 */
using Tekla.Structures.Geometry3d;

class RebarSegment
{
    /// <summary>
    /// Shared by every instance and incremented only by the default constructor.
    /// </summary>
    public static int InstanceCount = 0;

    public enum BarPosition
    {
        Left,
        Right,
        Top,
        Bottom,
        None,
        Additional,                 // SectionBuilder's name for a layer no bar of RebarLayout gets
        Above = Top,                // SectionBuilder's names of the four RebarLayout bars: MainBar, StartBar, EndBar, TopBar
        Main = Left,
        Below = Right,
        Vertical = Bottom,          // the vertical layer (PartSettings.VerticalClass)
        Back = Bottom               // RebarLayoutBuilder's name of the vertical layer (mirrored sign, see RebarLayout.BuildTopBar)
    }

    public enum BarSide
    {
        Left,
        Right,
        Top,
        Bottom,
        None,
        Front = Bottom,             // SectionBuilder's names of two of RebarLayout's sides
        Back = Left
    }

    private BarPosition _position;
    private BarSide _side;
    private double _sign;
    private int _id;
    private LineSegment _mainSegment;
    private LineSegment _crossSegment;

    public RebarSegment()
    {
        _sign = 1.0d;
        // Post-increment, so the first bar after a reset gets id 0.
        _id = InstanceCount++;
        _mainSegment = new LineSegment();
        _crossSegment = new LineSegment();
        _position = BarPosition.None;
        _side = BarSide.None;
    }

    //--------------------------------------------------------------------------------
    public RebarSegment(RebarSegment a_value)
    {
        _position = a_value._position;
        _side = a_value._side;
        _sign = a_value._sign;
        // The copy keeps the same id as its source.
        _id = a_value._id;

        // New Point objects, so moving the copy's points leaves the source's points unchanged.
        _mainSegment = new LineSegment(new Point(a_value._mainSegment.Point1), new Point(a_value._mainSegment.Point2));
        _crossSegment = new LineSegment(new Point(a_value._crossSegment.Point1), new Point(a_value._crossSegment.Point2));
    }
    //--------------------------------------------------------------------------------
    public BarPosition Position
    {
        get { return _position; }
        set { _position = value; }
    }
    //--------------------------------------------------------------------------------
    public BarSide Side
    {
        get { return _side; }
        set { _side = value; }
    }

    //--------------------------------------------------------------------------------
    public double Sign
    {
        get { return _sign; }
        private set { _sign = value; }
    }
    //--------------------------------------------------------------------------------
    public double Height
    {
        get
        {
            // Y extent of the main segment only; for example, (0,200)-(0,0) gives 200.
            return System.Math.Abs(_mainSegment.Point1.Y - _mainSegment.Point2.Y);
        }
    }
    //--------------------------------------------------------------------------------
    public int Id
    {
        get { return _id; }
        private set { _id = value; }
    }
    //--------------------------------------------------------------------------------
    public LineSegment MainSegment
    {
        get { return _mainSegment; }
        set { _mainSegment = value; }
    }

    //--------------------------------------------------------------------------------
    public double Width
    {
        get
        {
            // Mixes main Point1 with cross Point2; a main segment of (0,200)-(0,0) with a cross
            // segment of (3000,200)-(3000,0) gives 3000.
            return System.Math.Abs(_mainSegment.Point1.X - _crossSegment.Point2.X);
        }
    }
    //--------------------------------------------------------------------------------
    public LineSegment CrossSegment
    {
        get { return _crossSegment; }
        set { _crossSegment = value; }
    }

    //--------------------------------------------------------------------------------
    public void SetDirection(bool isForward)
    {
        if (isForward == true)
        {
            Sign = -1.0d;
        }
        else
        {
            Sign = 1.0d;
        }
    }
    //--------------------------------------------------------------------------------
    public void MirrorFrom(RebarSegment a_src)
    {
        // Takes the opposite of the source's Sign: -1 gives +1 and anything else gives -1.
        // Segments and labels are not copied.
        if (cs_net_lib.Compare.EQ(a_src.Sign, -1.0d))
        {
            Sign = 1.0d;
        }
        else
        {
            Sign = -1.0d;
        }
    }

}
