/*
 * Turns the builder's three points and the selected part's solid into four bar outlines in the
 * active work plane. Each RebarSegment has a main segment and a parallel cross segment moved to
 * ThirdPoint's coordinate. MainBar runs from one edge of the solid to FirstPoint, StartBar from
 * FirstPoint to SecondPoint, EndBar from SecondPoint to the opposite edge, and TopBar spans across
 * between FirstPoint and ThirdPoint. BuildLayout sets the three bars and their Sign, then calls
 * BuildTopBar, which takes the opposite of StartBar's Sign, then RemoveDegenerateBars, which sets
 * any bar with no X-Y length to null, so callers must check each property for null.
 */
using cs_net_lib;
using System;
using Tekla.Structures.Geometry3d;

class RebarLayout
{

    /// <summary>
    /// Supplies SelectedPart, the three points and Direction; the points are copied into new Point
    /// objects and never changed here.
    /// </summary>
    private WallRebarBuilder _main;
    private RebarSegment _mainBar = null;
    private RebarSegment _endBar = null;
    private RebarSegment _startBar = null;
    private RebarSegment _topBar = null;

    //--------------------------------------------------------------------------------
    public RebarLayout(WallRebarBuilder main)
    {
        _main = main;

        // All four bars stay null until BuildLayout runs.
        MainBar = null;
        StartBar = null;
        EndBar = null;
        TopBar = null;
    }


    //--------------------------------------------------------------------------------
    public RebarSegment MainBar
    {
        get { return _mainBar; }
        protected set { _mainBar = value; }
    }
    //--------------------------------------------------------------------------------

    public RebarSegment EndBar
    {
        get { return _endBar; }
        protected set { _endBar = value; }
    }
    //--------------------------------------------------------------------------------

    public RebarSegment StartBar
    {
        get { return _startBar; }
        protected set { _startBar = value; }
    }
    //--------------------------------------------------------------------------------

    public RebarSegment TopBar
    {
        get { return _topBar; }
        protected set { _topBar = value; }
    }
    //--------------------------------------------------------------------------------

    public void BuildLayout()
    {
        // The solid is taken in whatever plane is active; its bounds supply the wall's end
        // coordinates.
        Tekla.Structures.Model.Solid _sld = _main.SelectedPart.GetSolid();

        // The extents from FirstPoint to SecondPoint decide which axis the bars run along; when
        // they are equal, the X branch below is used.
        double _lenX = System.Math.Abs(_main.FirstPoint.X - _main.SecondPoint.X);
        double _lenY = System.Math.Abs(_main.FirstPoint.Y - _main.SecondPoint.Y);

        MainBar = new RebarSegment();
        StartBar = new RebarSegment();
        EndBar = new RebarSegment();

        MainBar.Position = RebarSegment.BarPosition.Top;
        StartBar.Position = RebarSegment.BarPosition.Left;
        EndBar.Position = RebarSegment.BarPosition.Right;

        // Stays true only when FirstPoint lies above (Y branch) or right of (X branch)
        // SecondPoint.
        bool _isForward = true;
        // In the Y branch the main segments keep the points' X and Y, and the cross segments move
        // to ThirdPoint.X. Example: FirstPoint (0,200), SecondPoint (0,0) and ThirdPoint (3000,0)
        // give StartBar main (0,200)-(0,0) and cross (3000,200)-(3000,0).
        if (Compare.LT(_lenX, _lenY))
        {
            MainBar.MainSegment.Point2 = new Point(_main.FirstPoint);
            MainBar.MainSegment.Point2.Z = 0;
            MainBar.CrossSegment.Point2 = new Point(_main.FirstPoint);
            MainBar.CrossSegment.Point2.X = _main.ThirdPoint.X;
            MainBar.CrossSegment.Point2.Z = 0;

            StartBar.MainSegment.Point1 = new Point(_main.FirstPoint);
            StartBar.MainSegment.Point1.Z = 0;
            StartBar.CrossSegment.Point1 = new Point(_main.FirstPoint);
            StartBar.CrossSegment.Point1.X = _main.ThirdPoint.X;
            StartBar.CrossSegment.Point1.Z = 0;

            StartBar.MainSegment.Point2 = new Point(_main.SecondPoint);
            StartBar.MainSegment.Point2.Z = 0;
            StartBar.CrossSegment.Point2 = new Point(_main.SecondPoint);
            StartBar.CrossSegment.Point2.X = _main.ThirdPoint.X;
            StartBar.CrossSegment.Point2.Z = 0;

            EndBar.MainSegment.Point1 = new Point(_main.SecondPoint);
            EndBar.MainSegment.Point1.Z = 0;
            EndBar.CrossSegment.Point1 = new Point(_main.SecondPoint);
            EndBar.CrossSegment.Point1.X = _main.ThirdPoint.X;
            EndBar.CrossSegment.Point1.Z = 0;

            // The solid edge nearer FirstPoint goes to MainBar and the other edge to EndBar.
            // Example: with points at Y 200 and 0 and a solid Y range of 0..200, MainBar becomes
            // (0,200)-(0,200) and EndBar (0,0)-(0,0), both of zero length, so both are removed
            // later.
            if (Compare.GT(_main.FirstPoint.Y, _main.SecondPoint.Y))
            {
                MainBar.MainSegment.Point1 = new Point(_main.FirstPoint.X, _sld.MaximumPoint.Y, 0);
                MainBar.CrossSegment.Point1 = new Point(_main.ThirdPoint.X, _sld.MaximumPoint.Y, 0);

                EndBar.MainSegment.Point2 = new Point(_main.SecondPoint.X, _sld.MinimumPoint.Y, 0);
                EndBar.CrossSegment.Point2 = new Point(_main.ThirdPoint.X, _sld.MinimumPoint.Y, 0);

                MainBar.Side = RebarSegment.BarSide.Top;
                StartBar.Side = RebarSegment.BarSide.Top;
                EndBar.Side = RebarSegment.BarSide.Top;
            }
            else
            {
                MainBar.MainSegment.Point1 = new Point(_main.FirstPoint.X, _sld.MinimumPoint.Y, 0);
                MainBar.CrossSegment.Point1 = new Point(_main.ThirdPoint.X, _sld.MinimumPoint.Y, 0);

                EndBar.MainSegment.Point2 = new Point(_main.SecondPoint.X, _sld.MaximumPoint.Y, 0);
                EndBar.CrossSegment.Point2 = new Point(_main.ThirdPoint.X, _sld.MaximumPoint.Y, 0);

                MainBar.Side = RebarSegment.BarSide.Bottom;
                StartBar.Side = RebarSegment.BarSide.Bottom;
                EndBar.Side = RebarSegment.BarSide.Bottom;

                _isForward = false;
            }
        }
        else
        {
            // In the X branch the layout is the same with X and Y swapped, and the cross segments
            // sit at ThirdPoint.Y.
            MainBar.MainSegment.Point2 = new Point(_main.FirstPoint);
            MainBar.MainSegment.Point2.Z = 0;
            MainBar.CrossSegment.Point2 = new Point(_main.FirstPoint);
            MainBar.CrossSegment.Point2.Y = _main.ThirdPoint.Y;
            MainBar.CrossSegment.Point2.Z = 0;

            StartBar.MainSegment.Point1 = new Point(_main.FirstPoint);
            StartBar.MainSegment.Point1.Z = 0;
            StartBar.CrossSegment.Point1 = new Point(_main.FirstPoint);
            StartBar.CrossSegment.Point1.Y = _main.ThirdPoint.Y;
            StartBar.CrossSegment.Point1.Z = 0;

            StartBar.MainSegment.Point2 = new Point(_main.SecondPoint);
            StartBar.MainSegment.Point2.Z = 0;
            StartBar.CrossSegment.Point2 = new Point(_main.SecondPoint);
            StartBar.CrossSegment.Point2.Y = _main.ThirdPoint.Y;
            StartBar.CrossSegment.Point2.Z = 0;

            EndBar.MainSegment.Point1 = new Point(_main.SecondPoint);
            EndBar.MainSegment.Point1.Z = 0;
            EndBar.CrossSegment.Point1 = new Point(_main.SecondPoint);
            EndBar.CrossSegment.Point1.Y = _main.ThirdPoint.Y;
            EndBar.CrossSegment.Point1.Z = 0;

            if (Compare.GT(_main.FirstPoint.X, _main.SecondPoint.X))
            {
                MainBar.MainSegment.Point1 = new Point(_sld.MaximumPoint.X, _main.FirstPoint.Y, 0);
                MainBar.CrossSegment.Point1 = new Point(_sld.MaximumPoint.X, _main.ThirdPoint.Y, 0);

                EndBar.MainSegment.Point2 = new Point(_sld.MinimumPoint.X, _main.SecondPoint.Y, 0);
                EndBar.CrossSegment.Point2 = new Point(_sld.MinimumPoint.X, _main.ThirdPoint.Y, 0);

                MainBar.Side = RebarSegment.BarSide.Left;
                StartBar.Side = RebarSegment.BarSide.Left;
                EndBar.Side = RebarSegment.BarSide.Left;
            }
            else
            {
                MainBar.MainSegment.Point1 = new Point(_sld.MinimumPoint.X, _main.FirstPoint.Y, 0);
                MainBar.CrossSegment.Point1 = new Point(_sld.MinimumPoint.X, _main.ThirdPoint.Y, 0);

                EndBar.MainSegment.Point2 = new Point(_sld.MaximumPoint.X, _main.SecondPoint.Y, 0);
                EndBar.CrossSegment.Point2 = new Point(_sld.MaximumPoint.X, _main.ThirdPoint.Y, 0);

                MainBar.Side = RebarSegment.BarSide.Right;
                StartBar.Side = RebarSegment.BarSide.Right;
                EndBar.Side = RebarSegment.BarSide.Right;

                _isForward = false;
            }
        }
        // Direction 1 reverses the result, and SetDirection maps forward to Sign -1 and backward
        // to +1. Example: FirstPoint above SecondPoint with Direction 1 gives Sign +1 for all
        // three bars.
        if (_main.Direction == 1)
        {
            _isForward = !_isForward;
        }
        MainBar.SetDirection(_isForward);
        StartBar.SetDirection(_isForward);
        EndBar.SetDirection(_isForward);

        // BuildTopBar must follow SetDirection because it reads StartBar's Sign.
        // RemoveDegenerateBars must come last because it reads all four bars before nulling any.
        BuildTopBar();
        RemoveDegenerateBars();
    }
    //--------------------------------------------------------------------------------
    void RemoveDegenerateBars()
    {
        // Only the main segments are tested, each vector rounded by RebarGeometryHelpers first; a
        // zero-length cross segment alone does not remove a bar.
        Vector _vecStart = RebarGeometryHelpers.RoundVector(cs_net_lib.Geo.GetVectorLineSegment(StartBar.MainSegment));
        Vector _vecMain = RebarGeometryHelpers.RoundVector(cs_net_lib.Geo.GetVectorLineSegment(MainBar.MainSegment));
        Vector _vecEnd = RebarGeometryHelpers.RoundVector(cs_net_lib.Geo.GetVectorLineSegment(EndBar.MainSegment));
        Vector _vecTop = RebarGeometryHelpers.RoundVector(cs_net_lib.Geo.GetVectorLineSegment(TopBar.MainSegment));

        // A bar is empty when its vector has no length in X and Y.
        if (Compare.EQ(System.Math.Abs(_vecStart.X) + System.Math.Abs(_vecStart.Y), 0)) { StartBar = null; }
        if (Compare.EQ(System.Math.Abs(_vecMain.X) + System.Math.Abs(_vecMain.Y), 0)) { MainBar = null; }
        if (Compare.EQ(System.Math.Abs(_vecEnd.X) + System.Math.Abs(_vecEnd.Y), 0)) { EndBar = null; }
        if (Compare.EQ(System.Math.Abs(_vecTop.X) + System.Math.Abs(_vecTop.Y), 0)) { TopBar = null; }
    }
    //--------------------------------------------------------------------------------
    void BuildTopBar()
    {
        Tekla.Structures.Model.Solid _sld = _main.SelectedPart.GetSolid();

        // The test here uses !GT, so equal extents take the first branch, while BuildLayout sends
        // them to its X branch.
        double _lenX = System.Math.Abs(_main.FirstPoint.X - _main.SecondPoint.X);
        double _lenY = System.Math.Abs(_main.FirstPoint.Y - _main.SecondPoint.Y);

        TopBar = new RebarSegment();
        TopBar.Position = RebarSegment.BarPosition.Bottom;

        if (!Compare.GT(_lenX, _lenY))
        {
            // The main segment runs across from FirstPoint to ThirdPoint's X at FirstPoint's Y,
            // and the cross segment is the same at SecondPoint's Y. Example: FirstPoint (0,200),
            // SecondPoint (0,0) and ThirdPoint (3000,0) give main (0,200)-(3000,200) and cross
            // (0,0)-(3000,0).
            TopBar.MainSegment.Point1 = new Point(_main.FirstPoint);
            TopBar.MainSegment.Point1.Z = 0;
            TopBar.CrossSegment.Point1 = new Point(_main.FirstPoint);
            TopBar.CrossSegment.Point1.Y = _main.SecondPoint.Y;
            TopBar.CrossSegment.Point1.Z = 0;

            TopBar.MainSegment.Point2 = new Point(_main.ThirdPoint);
            TopBar.MainSegment.Point2.Y = _main.FirstPoint.Y;
            TopBar.MainSegment.Point2.Z = 0;
            TopBar.CrossSegment.Point2 = new Point(_main.ThirdPoint);
            TopBar.CrossSegment.Point2.Y = _main.SecondPoint.Y;
            TopBar.CrossSegment.Point2.Z = 0;

            // Side is Left when ThirdPoint lies at a smaller X than FirstPoint, otherwise Right,
            // which includes equal X.
            if (Compare.GT(_main.FirstPoint.X, _main.ThirdPoint.X))
            {
                TopBar.Side = RebarSegment.BarSide.Left;
            }
            else
            {
                TopBar.Side = RebarSegment.BarSide.Right;
            }
        }
        else
        {
            // The same shape with X and Y swapped.
            TopBar.MainSegment.Point1 = new Point(_main.FirstPoint);
            TopBar.MainSegment.Point1.Z = 0;
            TopBar.CrossSegment.Point1 = new Point(_main.FirstPoint);
            TopBar.CrossSegment.Point1.X = _main.SecondPoint.X;
            TopBar.CrossSegment.Point1.Z = 0;

            TopBar.MainSegment.Point2 = new Point(_main.ThirdPoint);
            TopBar.MainSegment.Point2.X = _main.FirstPoint.X;
            TopBar.MainSegment.Point2.Z = 0;
            TopBar.CrossSegment.Point2 = new Point(_main.ThirdPoint);
            TopBar.CrossSegment.Point2.X = _main.SecondPoint.X;
            TopBar.CrossSegment.Point2.Z = 0;

            if (Compare.GT(_main.FirstPoint.Y, _main.ThirdPoint.Y))
            {
                TopBar.Side = RebarSegment.BarSide.Top;
            }
            else
            {
                TopBar.Side = RebarSegment.BarSide.Bottom;
            }
        }

        // StartBar is never null here, since RemoveDegenerateBars runs only afterwards.
        TopBar.MirrorFrom(StartBar);
    }
}
