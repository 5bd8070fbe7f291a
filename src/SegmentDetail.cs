using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Model;

/// <summary>
/// What one bar of a layer carries into RebarLayoutBuilder: the shape code and bar size taken from
/// the layer's spacing lists, and what Calculate derives from them and the builder's settings. The
/// two faces' lines of one bar, and the pieces an opening cuts it into, share one detail.
/// </summary>
class SegmentDetail
{
    /// <summary>
    /// Dialog codes 0 to 5 in order (WallRebarBuilder.ToPlacementType). RebarLayoutBuilder names the
    /// five placements All, Top, Bottom, TopWithSides and BottomWithSides. Nothing in the code ties
    /// them to the codes; they are matched in that order to codes 1 to 5.
    /// </summary>
    public enum PlacementType
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Fifth = 5,
        All = First,
        Top = Second,
        Bottom = Third,
        TopWithSides = Fourth,
        BottomWithSides = Fifth
    }

    private int _shapeCode;
    private double _barSize;
    private double _diameter;
    private bool _isOuter;

    // Filled by Calculate, read by RebarLayoutBuilder
    public string mgrade;
    public double mCoverTop;
    public double mCoverBottom;
    public double mVerticalOffset;
    public bool mOrientation;
    public bool mbendAngle90;
    // The groups RebarLayoutBuilder inserted for this bar
    public List<ModelObject> mModelObjects;

    // The bar's layer, the layer's placement and the builder
    public readonly RebarSegment mConv;
    public readonly PlacementType mPlacement;
    public readonly WallRebarBuilder mParent;

    public SegmentDetail(RebarLine line, RebarSegment segment, PlacementType placement, WallRebarBuilder builder)
    {
        mConv = segment;
        mPlacement = placement;
        mParent = builder;
        mModelObjects = new List<ModelObject>();
        _shapeCode = 0;
        _barSize = 0.0;
        _diameter = 0.0;
        _isOuter = false;
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// 1 to 12; SectionBuilder calls handler ShapeCode - 1.
    /// </summary>
    public int ShapeCode
    {
        get { return _shapeCode; }
        set { _shapeCode = value; }
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// The nominal size, 6 to 40, as the spacing lists give it.
    /// </summary>
    public double BarSize
    {
        get { return _barSize; }
        set { _barSize = value; }
    }
    //--------------------------------------------------------------------------------
    /// <summary>
    /// The bar's real diameter from the catalog, set by Calculate.
    /// </summary>
    public double Diameter
    {
        get { return _diameter; }
        private set { _diameter = value; }
    }
    //--------------------------------------------------------------------------------
    public bool IsOuter
    {
        get { return _isOuter; }
        set { _isOuter = value; }
    }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Runs after ShapeCode and BarSize are set. The grade is the vertical one for the vertical layer
    /// and the horizontal one otherwise, as SectionBuilder.AdjustSegment picks it, and the real
    /// diameter is looked up with it. The bar lies at the front offset below the top face and at the
    /// back offset above the bottom face (the offsets SectionBuilder sections the wall at), each
    /// with the extra offset of the stirrup settings. The far legs are raised by CoverThicknessD.
    /// Orientation is true for the vertical layer, taken to be the one RebarLayoutBuilder's SN
    /// values are for, and false for the horizontal ones (EW). Hooks are bent at 90 degrees unless
    /// HookLength is exactly 1, taken to mean 135 degrees.
    /// </summary>
    public void Calculate()
    {
        if (mConv.Position == RebarSegment.BarPosition.Vertical)
            mgrade = mParent.GradeVertical;
        else
            mgrade = mParent.GradeHorizontal;
        Diameter = mParent.LookupDiameter(BarSize.ToString(CultureInfo.InvariantCulture), mgrade);
        mCoverTop = mParent.GetFrontOffset(BarSize) + mParent.ExtraFrontOffset;
        mCoverBottom = mParent.GetBackOffset(BarSize) + mParent.ExtraBackOffset;
        mVerticalOffset = mParent.CoverThicknessD;
        mOrientation = mConv.Position == RebarSegment.BarPosition.Vertical;
        mbendAngle90 = mParent.HookLength != 1;
    }

    //--------------------------------------------------------------------------------
    // The names RebarLayoutBuilder reads these members under
    public int mLayerMode { get { return ShapeCode; } set { ShapeCode = value; } }
    public double mdiameter { get { return BarSize; } }
    public double mstirrupDiameter { get { return Diameter; } }
    public bool mAlternating { get { return IsOuter; } }
}
