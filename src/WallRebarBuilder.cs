/*
 * Collects the settings for placing reinforcement bars in a Beam or ContourPlate part of a Tekla
 * Structures model and answers size, offset and length questions for the code that builds the
 * bars. The constructor copies plugin data into fields through four readers, and several setters
 * already swap plugin default markers for fixed values on the way in. ProcessInputs must run next:
 * it checks the picked part and points, turns the remaining default markers into nulls or fixed
 * values in ValidateAndApplyDefaults, and only then loads the catalog bar items filtered by the
 * now-filled grades. The Get... accessors, CalculateRadius, CalculateLength and the catalog
 * lookups read this shared state afterwards, and the nested StirrupTable holds per-diameter
 * stirrup and bend values.
 */
using cs_net_lib;
using System;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

/// <summary>
/// Most public properties have private setters, so values change only through the readers and
/// ValidateAndApplyDefaults. Callers can set only the four Use...Rebars flags, SelectedPart,
/// SelectedSolid, the three points and the six public m... fields.
/// </summary>
internal class WallRebarBuilder
{
    /// <summary>
    /// Catalog items are kept only when their usage text equals this value exactly, letter case
    /// included; see IsUsableRebarItem.
    /// </summary>
    private const string MainUsage = "main";
    /// <summary>
    /// The nullable distances and offsets hold the raw plugin value after construction.
    /// ValidateAndApplyDefaults turns a default marker into null, and the matching Get... accessor
    /// then computes a fallback from the bar diameter.
    /// </summary>
    private double? backOffset;
    private double? aboveStartDistance;
    private double? aboveEndDistance;
    private double? belowStartDistance;
    private double? belowEndDistance;
    private double? verticalStartDistance1;
    private double? verticalStartDistance2;
    private double? verticalEndDistance1;
    private double? verticalEndDistance2;
    /// <summary>
    /// Read by CalculateLength for offset types 0, 2, 3 and 4. ValidateAndApplyDefaults replaces a
    /// default marker here with 25.
    /// </summary>
    private double defaultOffsetFroValue;
    /// <summary>
    /// Selects ResolveOffset's result: 0 returns DefaultOffsetValue, and any other value returns
    /// the diameter itself.
    /// </summary>
    private int defaultOffsetType;
    private double? endOffset;
    private double? frontOffset;
    private List<PluginBase.InputDefinition> inputDefinitions;
    private PluginBase plugin;
    private Tekla.Structures.Geometry3d.Point firstPoint;
    private Tekla.Structures.Geometry3d.Point secondPoint;
    private Tekla.Structures.Geometry3d.Point thirdPoint;
    /// <summary>
    /// Null until LoadRebarItems runs at the end of a ProcessInputs call that passes the part and
    /// point checks. LookupDiameter, LookupBendRadius, FindRebarItem and the lookup types of
    /// CalculateLength therefore need that call first.
    /// </summary>
    private List<RebarItem> rebarItems;
    private double? startOffset;
    private double? stirrupDiameter;
    /// <summary>
    /// The four coefficients and two minimums feed CalculateRadius. Their setters substitute fixed
    /// values for default markers and for out-of-range input.
    /// </summary>
    private double coefficientNumerator;
    private double coefficientDenominator;
    private double coefficientScale;
    private double coefficientOffset;
    private double minimumLength;
    private double minimumRadius;
    private RebarSpacing aboveRebars;
    private double? aboveEndOffsetValue;
    private double? aboveStartOffsetValue;
    private RebarSpacing belowRebars;
    private double? belowEndOffsetValue;
    private double? belowStartOffsetValue;
    private int optionTen;
    private int direction;
    private int mainOption;
    private int aboveStartOption;
    private int aboveEndOption;
    private int belowStartOption;
    private int belowEndOption;
    private int bendOption;
    private int optionNine;
    private double? coverThicknessA;
    private double? coverThicknessB;
    private double? coverThicknessC;
    private double coverThicknessD;
    private double coverThicknessDh;
    private CoverMode coverModeValue;
    private SegmentDetail.PlacementType aboveHorizontalPlacement;
    private SegmentDetail.PlacementType belowHorizontalPlacement;
    private bool createHorizontal;
    private SegmentDetail.PlacementType mainHorizontalPlacement;
    private double? endOffsetVertical;
    private string gradeHorizontal;
    private RebarSpacing mainRebars;
    private double? mainEndOffset;
    private double? mainStartOffset;
    private double? startOffsetVertical;
    private ConnectionSettings wallHorizontalWindows;
    private ConnectionSettings windowHorizontal;
    private double? verticalStartDistance3;
    private int verticalStartOption;
    private double? verticalEndDistance3;
    private int verticalEndOption;
    private SegmentDetail.PlacementType verticalPlacement;
    private string gradeVertical;
    private RebarSpacing verticalRebars;
    private ConnectionSettings wallVerticalWindows;
    private ConnectionSettings verticalWindows;
    private double extraBackOffset;
    private double extraFrontOffset;
    private int hookLength;
    private List<PartSettings> rebarGroups;
    private bool unfoldStirrups;
    private StirrupTable stirrupTables;
    private bool createGroups;
    private bool createWinStyle;
    private int defaultOffsetFroType;
    private double defaultOffsetValue;
    private InterpolationTable userConfig;
    /// <summary>
    /// One point list per face of the selected part, filled by Intersect.GetPartFacesPoints in
    /// ProcessInputs. It is null before that call.
    /// </summary>
    private List<List<Tekla.Structures.Geometry3d.Point>> partFacePoints;
    private bool useAboveRebars;
    private bool useBelowRebars;
    private bool isValid;
    private bool isDefaultPlugin;
    private bool useMainRebars;
    private bool convertRebars;
    private bool convertStirrups;
    private bool convertTies;
    private bool useVerticalRebars;
    private Part selectedPart;
    private Tekla.Structures.Model.Model teklaModel;
    private Solid selectedSolid;
    private bool useMetricUnits;

    /// <summary>
    /// The plugin must be stored first. IsDefaultPlugin reads its type, ReadHorizontalSettings
    /// reads IsDefaultPlugin, and the coefficient setters and stirrup reader call
    /// plugin.IsDefaultValue. The builder starts invalid and stays so until ProcessInputs succeeds.
    /// </summary>
    public WallRebarBuilder(PluginBase plugin, ElmeVo.PluginData data)
    {
        this.plugin = plugin;
        // This is an exact type comparison, so a subclass of the default plugin type does not
        // count as it.
        IsDefaultPlugin = this.plugin.GetType() == typeof(ElmeVo.CSRebarsInWallSimpleNetM057Plugin);

        // All three conversion flags are set true here. Their setters are private and nothing else
        // in this class changes them.
        ConvertRebars = true;
        ConvertStirrups = true;
        ConvertTies = true;
        // d starts empty so that, if GetAdvancedOption does not write it, the comparison below
        // gives false.
        string d = string.Empty;
        TeklaStructuresSettings.GetAdvancedOption("XS_RECTANGULAR_BEAMS_AS_PROFILES", ref d);
        // Upper-casing makes the test case-insensitive, so "true" and "True" both set
        // UseMetricUnits. Any other text, including empty, clears it. The flag decides whether
        // LookupDiameter returns the nominal or the actual diameter.
        UseMetricUnits = (d.ToUpper() == "TRUE");
        // The four readers only copy data, with the coefficient setters and the stirrup diameter
        // already replacing default markers. Most other default markers stay in place until
        // ProcessInputs calls ValidateAndApplyDefaults.
        ReadHorizontalSettings(data);
        ReadVerticalSettings(data);
        ReadCoefficients(data);
        ReadStirrupSettings(data);
        TeklaModel = new Tekla.Structures.Model.Model();
        IsValid = false;
        // Writing the fields directly skips the rounding setters. The points stay null until
        // ProcessInputs reads them for the three-point plugin type.
        this.firstPoint = null;
        this.secondPoint = null;
        this.thirdPoint = null;
        PartFacePoints = null;
    }

    public RebarSpacing AboveRebars
    {
        get
        {
            return this.aboveRebars;
        }
        private set
        {
            this.aboveRebars = value;
        }
    }

    public double? AboveEndOffsetValue
    {
        get
        {
            return this.aboveEndOffsetValue;
        }
        private set
        {
            this.aboveEndOffsetValue = value;
        }
    }

    public double? AboveStartOffsetValue
    {
        get
        {
            return this.aboveStartOffsetValue;
        }
        private set
        {
            this.aboveStartOffsetValue = value;
        }
    }

    public RebarSpacing BelowRebars
    {
        get
        {
            return this.belowRebars;
        }
        private set
        {
            this.belowRebars = value;
        }
    }

    public double? BelowEndOffsetValue
    {
        get
        {
            return this.belowEndOffsetValue;
        }
        private set
        {
            this.belowEndOffsetValue = value;
        }
    }

    public double? BelowStartOffsetValue
    {
        get
        {
            return this.belowStartOffsetValue;
        }
        private set
        {
            this.belowStartOffsetValue = value;
        }
    }

    public int OptionTen
    {
        get
        {
            return this.optionTen;
        }
        private set
        {
            this.optionTen = value;
        }
    }

    public int Direction
    {
        get
        {
            return this.direction;
        }
        private set
        {
            this.direction = value;
        }
    }

    public int MainOption
    {
        get
        {
            return this.mainOption;
        }
        private set
        {
            this.mainOption = value;
        }
    }

    public int AboveStartOption
    {
        get
        {
            return this.aboveStartOption;
        }
        private set
        {
            this.aboveStartOption = value;
        }
    }

    public int AboveEndOption
    {
        get
        {
            return this.aboveEndOption;
        }
        private set
        {
            this.aboveEndOption = value;
        }
    }

    public int BelowStartOption
    {
        get
        {
            return this.belowStartOption;
        }
        private set
        {
            this.belowStartOption = value;
        }
    }

    public int BelowEndOption
    {
        get
        {
            return this.belowEndOption;
        }
        private set
        {
            this.belowEndOption = value;
        }
    }

    public int BendOption
    {
        get
        {
            return this.bendOption;
        }
        private set
        {
            this.bendOption = value;
        }
    }

    public int OptionNine
    {
        get
        {
            return this.optionNine;
        }
        private set
        {
            this.optionNine = value;
        }
    }

    public double? CoverThicknessA
    {
        get
        {
            return this.coverThicknessA;
        }
        private set
        {
            this.coverThicknessA = value;
        }
    }

    public double? CoverThicknessB
    {
        get
        {
            return this.coverThicknessB;
        }
        private set
        {
            this.coverThicknessB = value;
        }
    }

    public double? CoverThicknessC
    {
        get
        {
            return this.coverThicknessC;
        }
        private set
        {
            this.coverThicknessC = value;
        }
    }

    public double CoverThicknessD
    {
        get
        {
            return this.coverThicknessD;
        }
        private set
        {
            this.coverThicknessD = value;
        }
    }

    public double CoverThicknessDh
    {
        get
        {
            return this.coverThicknessDh;
        }
        private set
        {
            this.coverThicknessDh = value;
        }
    }

    public CoverMode CoverModeValue
    {
        get
        {
            return this.coverModeValue;
        }
        private set
        {
            this.coverModeValue = value;
        }
    }

    public SegmentDetail.PlacementType AboveHorizontalPlacement
    {
        get
        {
            return this.aboveHorizontalPlacement;
        }
        private set
        {
            this.aboveHorizontalPlacement = value;
        }
    }

    public SegmentDetail.PlacementType BelowHorizontalPlacement
    {
        get
        {
            return this.belowHorizontalPlacement;
        }
        private set
        {
            this.belowHorizontalPlacement = value;
        }
    }

    public bool CreateHorizontal
    {
        get
        {
            return this.createHorizontal;
        }
        private set
        {
            this.createHorizontal = value;
        }
    }

    public SegmentDetail.PlacementType MainHorizontalPlacement
    {
        get
        {
            return this.mainHorizontalPlacement;
        }
        private set
        {
            this.mainHorizontalPlacement = value;
        }
    }

    public double? EndOffsetVertical
    {
        get
        {
            return this.endOffsetVertical;
        }
        private set
        {
            this.endOffsetVertical = value;
        }
    }

    public string GradeHorizontal
    {
        get
        {
            return this.gradeHorizontal;
        }
        private set
        {
            this.gradeHorizontal = value;
        }
    }

    public RebarSpacing MainRebars
    {
        get
        {
            return this.mainRebars;
        }
        private set
        {
            this.mainRebars = value;
        }
    }

    public double? MainEndOffset
    {
        get
        {
            return this.mainEndOffset;
        }
        private set
        {
            this.mainEndOffset = value;
        }
    }

    public double? MainStartOffset
    {
        get
        {
            return this.mainStartOffset;
        }
        private set
        {
            this.mainStartOffset = value;
        }
    }

    public double? StartOffsetVertical
    {
        get
        {
            return this.startOffsetVertical;
        }
        private set
        {
            this.startOffsetVertical = value;
        }
    }

    public ConnectionSettings WallHorizontalWindows
    {
        get
        {
            return this.wallHorizontalWindows;
        }
        private set
        {
            this.wallHorizontalWindows = value;
        }
    }

    public ConnectionSettings WindowHorizontal
    {
        get
        {
            return this.windowHorizontal;
        }
        private set
        {
            this.windowHorizontal = value;
        }
    }

    public double? VerticalStartDistance3
    {
        get
        {
            return this.verticalStartDistance3;
        }
        private set
        {
            this.verticalStartDistance3 = value;
        }
    }

    public int VerticalStartOption
    {
        get
        {
            return this.verticalStartOption;
        }
        private set
        {
            this.verticalStartOption = value;
        }
    }

    public double? VerticalEndDistance3
    {
        get
        {
            return this.verticalEndDistance3;
        }
        private set
        {
            this.verticalEndDistance3 = value;
        }
    }

    public int VerticalEndOption
    {
        get
        {
            return this.verticalEndOption;
        }
        private set
        {
            this.verticalEndOption = value;
        }
    }

    public SegmentDetail.PlacementType VerticalPlacement
    {
        get
        {
            return this.verticalPlacement;
        }
        private set
        {
            this.verticalPlacement = value;
        }
    }

    public string GradeVertical
    {
        get
        {
            return this.gradeVertical;
        }
        private set
        {
            this.gradeVertical = value;
        }
    }

    public RebarSpacing VerticalRebars
    {
        get
        {
            return this.verticalRebars;
        }
        private set
        {
            this.verticalRebars = value;
        }
    }

    public ConnectionSettings WallVerticalWindows
    {
        get
        {
            return this.wallVerticalWindows;
        }
        private set
        {
            this.wallVerticalWindows = value;
        }
    }

    public ConnectionSettings VerticalWindows
    {
        get
        {
            return this.verticalWindows;
        }
        private set
        {
            this.verticalWindows = value;
        }
    }

    public double ExtraBackOffset
    {
        get
        {
            return this.extraBackOffset;
        }
        private set
        {
            this.extraBackOffset = value;
        }
    }

    public double ExtraFrontOffset
    {
        get
        {
            return this.extraFrontOffset;
        }
        private set
        {
            this.extraFrontOffset = value;
        }
    }

    public int HookLength
    {
        get
        {
            return this.hookLength;
        }
        private set
        {
            this.hookLength = value;
        }
    }

    public List<PartSettings> RebarGroups
    {
        get
        {
            return this.rebarGroups;
        }
        private set
        {
            this.rebarGroups = value;
        }
    }

    public bool UnfoldStirrups
    {
        get
        {
            return this.unfoldStirrups;
        }
        private set
        {
            this.unfoldStirrups = value;
        }
    }

    public StirrupTable StirrupTables
    {
        get
        {
            return this.stirrupTables;
        }
        private set
        {
            this.stirrupTables = value;
        }
    }

    public bool CreateGroups
    {
        get
        {
            return this.createGroups;
        }
        private set
        {
            this.createGroups = value;
        }
    }

    public bool CreateWinStyle
    {
        get
        {
            return this.createWinStyle;
        }
        private set
        {
            this.createWinStyle = value;
        }
    }

    public int DefaultOffsetFroType
    {
        get
        {
            return this.defaultOffsetFroType;
        }
        private set
        {
            this.defaultOffsetFroType = value;
        }
    }

    public double DefaultOffsetValue
    {
        get
        {
            return this.defaultOffsetValue;
        }
        private set
        {
            this.defaultOffsetValue = value;
        }
    }

    public InterpolationTable UserConfig
    {
        get
        {
            return this.userConfig;
        }
        private set
        {
            this.userConfig = value;
        }
    }

    public double CoefficientNumerator
    {
        get
        {
            return this.coefficientNumerator;
        }
        // A default marker or a negative value becomes 40, and 0 or any positive value is kept.
        // With Denominator 1, Scale 0 and Offset 0, CalculateRadius then reduces to 40 × d, the
        // same as its fallback.
        private set
        {
            if (plugin.IsDefaultValue(value) || (Compare.LT(value, 0.0)))
            {
                coefficientNumerator = 40;
            }
            else
            {
                coefficientNumerator = value;
            }
        }
    }

    public double CoefficientDenominator
    {
        get
        {
            return this.coefficientDenominator;
        }
        private set
        {
            // A default marker or a negative value becomes 1, so an untouched setting divides by
            // 1. Zero is kept, and then only Scale × d keeps the divisor nonzero.
            if (plugin.IsDefaultValue(value) || (Compare.LT(value, 0.0)))
            {
                coefficientDenominator = 1;
            }
            else
            {
                coefficientDenominator = value;
            }
        }
    }

    public double CoefficientScale
    {
        get
        {
            return this.coefficientScale;
        }
        private set
        {
            // A default marker or a negative value becomes 0, which removes the diameter's share
            // of the divisor. For example, Numerator 40, Denominator 1, Scale 0 and d = 12 give
            // 480.
            if (plugin.IsDefaultValue(value) || (Compare.LT(value, 0.0)))
            {
                coefficientScale = 0;
            }
            else
            {
                coefficientScale = value;
            }
        }
    }

    public double CoefficientOffset
    {
        get
        {
            return this.coefficientOffset;
        }
        private set
        {
            // Only a default marker becomes 0. A negative offset is kept and lowers
            // CalculateRadius's result, but the two minimums still apply after it.
            if (plugin.IsDefaultValue(value))
            {
                coefficientOffset = 0;
            }
            else
            {
                coefficientOffset = value;
            }
        }
    }

    public double MinimumLength
    {
        get
        {
            return this.minimumLength;
        }
        private set
        {
            // A default marker or a negative value becomes 150. CalculateRadius never returns less
            // than this, so with the stock coefficients any diameter below 3.75 gives 150 instead
            // of 40 × d.
            if (plugin.IsDefaultValue(value) || (Compare.LT(value, 0.0)))
            {
                minimumLength = 150.0;
            }
            else
            {
                minimumLength = value;
            }
        }
    }

    public double MinimumRadius
    {
        get
        {
            return this.minimumRadius;
        }
        private set
        {
            // A default marker or any value below 1 becomes 10. For example, 0.5 is replaced by
            // 10, while 1 itself is kept.
            if (plugin.IsDefaultValue(value) || (Compare.LT(value, 1.0)))
            {
                minimumRadius = 10.0;
            }
            else
            {
                minimumRadius = value;
            }
        }
    }

    public List<List<Tekla.Structures.Geometry3d.Point>> PartFacePoints
    {
        get
        {
            return this.partFacePoints;
        }
        private set
        {
            this.partFacePoints = value;
        }
    }

    public bool UseAboveRebars
    {
        get
        {
            return this.useAboveRebars;
        }
        set
        {
            this.useAboveRebars = value;
        }
    }

    public bool UseBelowRebars
    {
        get
        {
            return this.useBelowRebars;
        }
        set
        {
            this.useBelowRebars = value;
        }
    }

    public bool IsValid
    {
        get
        {
            return this.isValid;
        }
        private set
        {
            this.isValid = value;
        }
    }

    public bool IsDefaultPlugin
    {
        get
        {
            return this.isDefaultPlugin;
        }
        private set
        {
            this.isDefaultPlugin = value;
        }
    }

    public bool UseMainRebars
    {
        get
        {
            return this.useMainRebars;
        }
        set
        {
            this.useMainRebars = value;
        }
    }

    public bool ConvertRebars
    {
        get
        {
            return this.convertRebars;
        }
        private set
        {
            this.convertRebars = value;
        }
    }

    public bool ConvertStirrups
    {
        get
        {
            return this.convertStirrups;
        }
        private set
        {
            this.convertStirrups = value;
        }
    }

    public bool ConvertTies
    {
        get
        {
            return this.convertTies;
        }
        private set
        {
            this.convertTies = value;
        }
    }

    public bool UseVerticalRebars
    {
        get
        {
            return this.useVerticalRebars;
        }
        set
        {
            this.useVerticalRebars = value;
        }
    }

    public Part SelectedPart
    {
        get
        {
            return this.selectedPart;
        }
        set
        {
            this.selectedPart = value;
        }
    }

    public Tekla.Structures.Model.Model TeklaModel
    {
        get
        {
            return this.teklaModel;
        }
        private set
        {
            this.teklaModel = value;
        }
    }

    public Tekla.Structures.Geometry3d.Point FirstPoint
    {
        get
        {
            return this.firstPoint;
        }
        set
        {
            // Every assignment passes through RebarGeometryHelpers.RoundPoint with 4. SecondPoint
            // and ThirdPoint do the same.
            this.firstPoint = RebarGeometryHelpers.RoundPoint(value, 4);
        }
    }

    public Tekla.Structures.Geometry3d.Point SecondPoint
    {
        get
        {
            return this.secondPoint;
        }
        set
        {
            this.secondPoint = RebarGeometryHelpers.RoundPoint(value, 4);
        }
    }

    public Tekla.Structures.Geometry3d.Point ThirdPoint
    {
        get
        {
            return this.thirdPoint;
        }
        set
        {
            this.thirdPoint = RebarGeometryHelpers.RoundPoint(value, 4);
        }
    }

    public Solid SelectedSolid
    {
        get
        {
            return this.selectedSolid;
        }
        set
        {
            this.selectedSolid = value;
        }
    }

    public bool UseMetricUnits
    {
        get
        {
            return this.useMetricUnits;
        }
        private set
        {
            this.useMetricUnits = value;
        }
    }

    /// <summary>
    /// Returns the stored back offset, or ResolveOffset(d) once ValidateAndApplyDefaults has nulled
    /// a default marker. Before ProcessInputs the field is never null, so the raw plugin value
    /// comes back.
    /// </summary>
    public double GetBackOffset(double diameter)
    {
        return (this.backOffset ?? this.ResolveOffset(diameter));
    }

    /// <summary>
    /// The above, below and second vertical distances fall back to CalculateRadius. The back,
    /// front, start, end and first vertical values fall back to ResolveOffset instead.
    /// </summary>
    public double GetAboveStartDistance(double diameter)
    {
        return (this.aboveStartDistance ?? this.CalculateRadius(diameter));
    }

    public double GetAboveEndDistance(double diameter)
    {
        return (this.aboveEndDistance ?? this.CalculateRadius(diameter));
    }

    public double GetBelowStartDistance(double diameter)
    {
        return (this.belowStartDistance ?? this.CalculateRadius(diameter));
    }

    public double GetBelowEndDistance(double diameter)
    {
        return (this.belowEndDistance ?? this.CalculateRadius(diameter));
    }

    /// <summary>
    /// The third vertical distances have no accessor of this kind, so they stay null when unset.
    /// </summary>
    public double GetVerticalStartDistance1(double diameter)
    {
        return (this.verticalStartDistance1 ?? this.ResolveOffset(diameter));
    }

    public double GetVerticalStartDistance2(double diameter)
    {
        return (this.verticalStartDistance2 ?? this.CalculateRadius(diameter));
    }

    public double GetVerticalEndDistance1(double diameter)
    {
        return (this.verticalEndDistance1 ?? this.ResolveOffset(diameter));
    }

    public double GetVerticalEndDistance2(double diameter)
    {
        return (this.verticalEndDistance2 ?? this.CalculateRadius(diameter));
    }

    /// <summary>
    /// Example: with defaultOffsetType 0 and DefaultOffsetValue 25, d = 16 gives 25; with type 1,
    /// or any nonzero type, it gives 16. After ValidateAndApplyDefaults, a default marker in either
    /// setting has become type 0 and value 25.
    /// </summary>
    public double ResolveOffset(double diameter)
    {
        double num = diameter;
        if (this.defaultOffsetType == 0)
        {
            num = this.DefaultOffsetValue;
        }
        return num;
    }

    /// <summary>
    /// Starts from 40 × d so that a zero divisor or an exception still yields a length, then takes
    /// the larger of that and both minimums. Example with the stock coefficients: d = 10 gives 400,
    /// while d = 3 gives 120 and is raised to MinimumLength 150.
    /// </summary>
    public double CalculateRadius(double diameter)
    {
        double num = 40.0 * diameter;
        try
        {
            // The coefficient setters have already replaced plugin default markers and negative
            // values, so this formula always runs on filled-in numbers. For example, Numerator 40,
            // Denominator 100, Scale 2, Offset 10 and d = 16 gives 640 / 132 + 10, which is about
            // 14.85. A divisor of zero (Denominator and Scale both 0) keeps the fallback 40 * d.
            if (Compare.NZ(this.CoefficientDenominator + (this.CoefficientScale * diameter)))
                num = ((this.CoefficientNumerator * diameter) / (this.CoefficientDenominator + (this.CoefficientScale * diameter))) + this.CoefficientOffset;
        }
        catch
        {
            num = 40.0 * diameter;
        }
        finally
        {
            // The finally block clamps whichever value was chosen, so the minimums bind the
            // formula result, the fallback and the zero-divisor case alike.
            num = Math.Max(num, this.MinimumLength);
            num = Math.Max(num, this.MinimumRadius);
        }
        return num;
    }

    /// <summary>
    /// DefaultOffsetFroType selects the formula. Type 0 returns the stored value, 1 the catalog
    /// diameter, 2 that diameter plus the stored value, and 3 also adds the catalog bend radius.
    /// Type 4 takes the catalog diameter's excess over d, adds 1.33 × d, the bend radius and the
    /// stored value. Any other type returns d. Lookups use GradeVertical.
    /// </summary>
    public double CalculateLength(double diameter)
    {
        double num = diameter;
        if (this.DefaultOffsetFroType == 0)
        {
            num = this.defaultOffsetFroValue;
        }
        else if (this.DefaultOffsetFroType == 1)
        {
            // With the invariant culture, diameter.ToString gives text such as "16" or "12.5",
            // which must equal a catalog size exactly for a match.
            num = this.LookupDiameter(diameter.ToString(CultureInfo.InvariantCulture), this.GradeVertical);
        }
        else if (this.DefaultOffsetFroType == 2)
        {
            // Example: catalog diameter 16 and stored value 25 give 41.
            num = this.LookupDiameter(diameter.ToString(CultureInfo.InvariantCulture), this.GradeVertical) + this.defaultOffsetFroValue;
        }
        else if (this.DefaultOffsetFroType == 3)
        {
            string str = diameter.ToString(CultureInfo.InvariantCulture);
            num = this.LookupDiameter(str, this.GradeVertical) + this.LookupBendRadius(str, this.GradeVertical) + this.defaultOffsetFroValue;
        }
        else if (this.DefaultOffsetFroType == 4)
        {
            string dia = diameter.ToString(CultureInfo.InvariantCulture);
            // Example: d = 16, catalog diameter 16, no catalog bend radius (so 10) and stored
            // value 25 give (16 − 16) + 21.28 + 10 + 25 = 56.28.
            num = ((this.LookupDiameter(dia, this.GradeVertical) - diameter) + (1.33 * diameter)) + this.LookupBendRadius(dia, this.GradeVertical) + this.defaultOffsetFroValue;
        }
        return num;
    }

    /// <summary>
    /// The size text is parsed into a number first, and that number is returned when no kept
    /// catalog item has exactly this size and grade. A match supplies both diameters, and
    /// UseMetricUnits selects the nominal one; otherwise the actual one is returned. Example: size
    /// "16" with no match returns 16 whatever the unit setting.
    /// </summary>
    public double LookupDiameter(string size, string grade)
    {
        string text3 = ParseDiameterText(size);
        double actualDiameter = double.Parse(text3, CultureInfo.InvariantCulture);
        double num2 = actualDiameter;
        // Only the first catalog item matching both texts counts. rebarItems holds just the items
        // LoadRebarItems kept.
        foreach (RebarItem item in this.rebarItems)
        {
            if ((size == item.Size) && (grade == item.Grade))
            {
                actualDiameter = item.ActualDiameter;
                num2 = item.NominalDiameter;
                break;
            }
        }
        if (this.UseMetricUnits)
        {
            return num2;
        }
        return actualDiameter;
    }

    public double GetEndOffset(double diameter)
    {
        return (this.endOffset ?? this.ResolveOffset(diameter));
    }

    public double GetFrontOffset(double diameter)
    {
        return (this.frontOffset ?? this.ResolveOffset(diameter));
    }

    /// <summary>
    /// Returns 10 when no kept catalog item has exactly this size and grade text; otherwise returns
    /// the first match's bend radius.
    /// </summary>
    public double LookupBendRadius(string size, string grade)
    {
        double bendRadius = 10.0;
        foreach (RebarItem item in this.rebarItems)
        {
            if ((size == item.Size) && (grade == item.Grade))
            {
                bendRadius = item.BendRadius;
                break;
            }
        }
        return bendRadius;
    }

    public RebarItem FindRebarItem(double diameter, string grade)
    {
        // The size is compared as invariant text, so a diameter of 12.5 matches only a catalog
        // size written "12.5". If nothing matches, the method returns null, and GetRebarItem
        // passes that null on.
        string text = diameter.ToString(CultureInfo.InvariantCulture);
        foreach (RebarItem item in this.rebarItems)
        {
            if (text == item.Size)
            {
                if (grade == item.Grade)
                {
                    return item;
                }
            }
        }
        return null;
    }

    public double GetStartOffset(double diameter)
    {
        return (this.startOffset ?? this.ResolveOffset(diameter));
    }

    /// <summary>
    /// IsValid is set true first and cleared at each failed check. The early returns skip face
    /// extraction, defaulting and catalog loading, so rebarItems stays null after rejected input.
    /// Defaults must be applied before LoadRebarItems, because the catalog filter compares against
    /// the grades that ValidateAndApplyDefaults fills in.
    /// </summary>
    public void ProcessInputs(List<PluginBase.InputDefinition> inputs)
    {
        this.inputDefinitions = inputs;
        this.IsValid = true;
        if ((this.inputDefinitions == null) || (this.inputDefinitions.Count == 0))
        {
            this.IsValid = false;
            return;
        }
        // The first input is read as the picked object's identifier, and the model's lookup result
        // is kept only if it is a Part.
        Identifier identifier = inputs[0].GetInput() as Identifier;
        this.SelectedPart = this.TeklaModel.SelectModelObject(identifier) as Part;
        // GetType equality accepts Beam and ContourPlate only as exact types. Other parts, their
        // subclasses and a failed selection all make the input invalid.
        if ((this.SelectedPart == null) || ((typeof(Beam) != this.SelectedPart.GetType()) && (typeof(ContourPlate) != this.SelectedPart.GetType())))
        {
            this.IsValid = false;
            return;
        }
        // Only the three-point plugin type reads inputs 1 to 3, and each of them must be a point.
        // Other plugin types leave the points null.
        if (typeof(ElmeVo.ElmeVoPlugin) == plugin.GetType())
        {
            this.FirstPoint = inputs[1].GetInput() as Tekla.Structures.Geometry3d.Point;
            this.SecondPoint = inputs[2].GetInput() as Tekla.Structures.Geometry3d.Point;
            this.ThirdPoint = inputs[3].GetInput() as Tekla.Structures.Geometry3d.Point;
            if ((this.FirstPoint == null) || (this.SecondPoint == null) || (this.ThirdPoint == null))
            {
                this.IsValid = false;
                return;
            }
        }
        // Face points are taken with high-accuracy solid creation.
        this.PartFacePoints = Intersect.GetPartFacesPoints(this.SelectedPart, Solid.SolidCreationTypeEnum.HIGH_ACCURACY);
        this.ValidateAndApplyDefaults();
        this.LoadRebarItems();
    }

    /// <summary>
    /// Maps 0 to 5 onto the placement values in order. Any other number, negatives included, gives
    /// None, the same as 0.
    /// </summary>
    private static SegmentDetail.PlacementType ToPlacementType(int value)
    {
        switch (value)
        {
            case 0:
                return SegmentDetail.PlacementType.None;
            case 1:
                return SegmentDetail.PlacementType.First;
            case 2:
                return SegmentDetail.PlacementType.Second;
            case 3:
                return SegmentDetail.PlacementType.Third;
            case 4:
                return SegmentDetail.PlacementType.Fourth;
            case 5:
                return SegmentDetail.PlacementType.Fifth;
            default:
                return SegmentDetail.PlacementType.None;
        }
    }

    /// <summary>
    /// Uses three bands by diameter: below 12 the radius is 2 × d, from 12 to 20 inclusive it is
    /// 2.5 × d rounded up, and above 20 it is 3.5 × d rounded up. For the table keys 6, 8, 10, 12,
    /// 14, 16, 20, 25, 32 and 40 this gives 12, 16, 20, 30, 35, 40, 50, 88, 112 and 140.
    /// </summary>
    private static double DefaultBendingRadius(double diameter)
    {
        if (Compare.LT(diameter, 12.0))
        {
            return (2.0 * diameter);
        }
        if (Compare.LE(diameter, 20.0))
        {
            return Math.Ceiling(2.5 * diameter);
        }
        return Math.Ceiling(3.5 * diameter);
    }

    /// <summary>
    /// A size containing '*' is read as a fraction: the numeric characters before and after the
    /// first '/' are divided, so "3/4*" gives "0.75". Any other size keeps only its digits and
    /// dots, so "#12" gives "12". A zero or unparsable divisor leaves the result empty.
    /// </summary>
    private static string ParseDiameterText(string size)
    {
        string str = string.Empty;
        if (size.Contains("*"))
        {
            string[] textArray = size.Split(new char[] { '/' });
            string str4 = ExtractNumber(textArray[0]);
            string str5 = ExtractNumber(textArray[1]);
            double num = 0.0;
            double num2 = 0.0;
            // TryParse leaves 0 on failure, so an empty numerator gives 0 and an empty divisor
            // skips the division.
            double.TryParse(str4, NumberStyles.Float, CultureInfo.InvariantCulture, out num);
            double.TryParse(str5, NumberStyles.Float, CultureInfo.InvariantCulture, out num2);
            if (Compare.NZ(num2))
            {
                double num3 = num / num2;
                str = num3.ToString(CultureInfo.InvariantCulture);
            }
        }
        else
        {
            str = ExtractNumber(size);
        }
        return str;
    }

    /// <summary>
    /// Keeps, in order, every character that char.IsNumber accepts plus '.', and drops the rest.
    /// "12.5mm" gives "12.5", several dots are all kept, and text with no digits gives an empty
    /// string.
    /// </summary>
    private static string ExtractNumber(string text)
    {
        string str = string.Empty;
        foreach (char ch in text)
        {
            if (char.IsNumber(ch) || (ch == '.'))
            {
                str = str + ch.ToString();
            }
        }
        return str;
    }

    /// <summary>
    /// 1, 2 and 3 select Start, End and Both. Zero and every other value give None.
    /// </summary>
    private static RebarLine.EdgeFlag ToEdgeFlag(int value)
    {
        if (value == 1)
        {
            return RebarLine.EdgeFlag.Start;
        }
        if (value == 2)
        {
            return RebarLine.EdgeFlag.End;
        }
        if (value == 3)
        {
            return RebarLine.EdgeFlag.Both;
        }
        return RebarLine.EdgeFlag.None;
    }

    /// <summary>
    /// Keeps only the items that pass IsUsableRebarItem, in catalog order, with the list capacity
    /// taken from the enumerator's size. An exception while checking or adding one item is caught,
    /// so the loop goes on to the next item.
    /// </summary>
    private void LoadRebarItems()
    {
        RebarItemEnumerator enumerator = new CatalogHandler().GetRebarItems();
        this.rebarItems = new List<RebarItem>(enumerator.GetSize());
        while (enumerator.MoveNext())
        {
            try
            {
                if ((enumerator.Current != null) && this.IsUsableRebarItem(enumerator.Current))
                {
                    this.rebarItems.Add(enumerator.Current);
                }
            }
            catch
            {
            }
        }
    }

    private void ReadCoefficients(ElmeVo.PluginData data)
    {
        // The first six values go through the validating setters, so CalculateRadius has usable
        // numbers as soon as the constructor ends.
        this.CoefficientNumerator = data.X1;
        this.CoefficientDenominator = data.X2;
        this.CoefficientScale = data.X3;
        this.CoefficientOffset = data.X4;
        this.MinimumLength = data.Y1;
        this.MinimumRadius = data.Y2;
        this.DefaultOffsetValue = data.DefOffsetValue;
        // defaultOffsetType has no property, so it is written to the field directly. Both
        // default-offset pairs are copied raw and defaulted later in ValidateAndApplyDefaults.
        this.defaultOffsetType = data.DefOffsetType;
        this.defaultOffsetFroValue = data.DefOffsetFroValue;
        this.DefaultOffsetFroType = data.DefOffsetFroType;
        // Grouping and window style are switched on only for the value 1.
        this.CreateGroups = data.CreateGroups == 1;
        this.CreateWinStyle = data.CreateWinStyle == 1;
        // The fifteen text fields are joined in order, with no separator, into one text. If
        // InterpolationTable throws on it, UserConfig becomes null, and so does mrebarBendtable.
        string config = (((((((((((((data.UserConfigFile1 + data.UserConfigFile2) + data.UserConfigFile3) + data.UserConfigFile4) + data.UserConfigFile5) + data.UserConfigFile6) + data.UserConfigFile7) + data.UserConfigFile8) + data.UserConfigFile9) + data.UserConfigFile10) + data.UserConfigFile11) + data.UserConfigFile12) + data.UserConfigFile13) + data.UserConfigFile14) + data.UserConfigFile15;
        try
        {
            this.UserConfig = new InterpolationTable(config);
        }
        catch
        {
            this.UserConfig = null;
        }
    }

    /// <summary>
    /// For the default plugin type, MainOption is fixed at 1 and CreateHorizontal is forced on,
    /// whatever the data says. The nullable fields are wrapped here and become null only later,
    /// through NullIfDefault.
    /// </summary>
    private void ReadHorizontalSettings(ElmeVo.PluginData data)
    {
        this.GradeHorizontal = data.GradeHorizontal;
        if (!this.IsDefaultPlugin)
        {
            this.MainOption = data.CB1Main;
        }
        else
        {
            this.MainOption = 1;
        }
        this.AboveStartOption = data.CB2AboveStart;
        this.AboveEndOption = data.CB3AboveEnd;
        this.BelowStartOption = data.CB4BelowStart;
        this.BelowEndOption = data.CB5BelowEnd;
        this.BendOption = data.CB8;
        this.OptionNine = data.CB9;
        this.OptionTen = data.CB10;
        this.aboveStartDistance = new double?(data.CB2AboveDistance2);
        this.aboveEndDistance = new double?(data.CB3AboveDistance2);
        this.belowStartDistance = new double?(data.CB4BelowDistance2);
        this.belowEndDistance = new double?(data.CB5BelowDistance2);
        this.CreateHorizontal = (data.CreateHorizontal != 0) || this.IsDefaultPlugin;
        // Placement codes outside 0 to 5 read as None; see ToPlacementType.
        this.MainHorizontalPlacement = ToPlacementType(data.CreateMainHoriz);
        this.AboveHorizontalPlacement = ToPlacementType(data.CreateAboveHoriz);
        this.BelowHorizontalPlacement = ToPlacementType(data.CreateBelowHoriz);
        this.startOffset = new double?(data.StartOffset);
        this.endOffset = new double?(data.EndOffset);
        // Each zone gets its own RebarSpacing from the same twelve kinds of field.
        // ValidateAndApplyDefaults validates all four, the vertical one included.
        this.MainRebars = new RebarSpacing(data.TopMainType, data.RestMainType, data.BotMainType, data.TopMainDia, data.RestMainDia, data.BotMainDia, data.TopMainSpa, data.RestMainSpaI, data.RestMainSpaD, data.RestMainSpaL, data.BotMainSpa, data.MetMainSpa);
        this.AboveRebars = new RebarSpacing(data.TopAbovType, data.RestAbovType, data.BotAbovType, data.TopAbovDia, data.RestAbovDia, data.BotAbovDia, data.TopAbovSpa, data.RestAbovSpaI, data.RestAbovSpaD, data.RestAbovSpaL, data.BotAbovSpa, data.MetAbovSpa);
        this.BelowRebars = new RebarSpacing(data.TopBelowType, data.RestBelowType, data.BotBelowType, data.TopBelowDia, data.RestBelowDia, data.BotBelowDia, data.TopBelowSpa, data.RestBelowSpaI, data.RestBelowSpaD, data.RestBelowSpaL, data.BotBelowSpa, data.MetBelowSpa);
        this.AboveStartOffsetValue = new double?(data.AboveStartOffset);
        this.AboveEndOffsetValue = new double?(data.AboveEndOffset);
        this.MainStartOffset = new double?(data.MainStartOffset);
        this.MainEndOffset = new double?(data.MainEndOffset);
        this.BelowStartOffsetValue = new double?(data.BelowStartOffset);
        this.BelowEndOffsetValue = new double?(data.BelowEndOffset);
        this.frontOffset = new double?(data.FrontOffset);
        this.backOffset = new double?(data.BackOffset);
        this.CoverThicknessA = new double?(data.CoverThicknesA);
        this.CoverThicknessB = new double?(data.CoverThicknesB);
        this.CoverThicknessC = new double?(data.CoverThicknesC);
        this.CoverThicknessD = data.CoverThicknesD;
        this.CoverThicknessDh = data.CoverThicknesDH;
        this.StartOffsetVertical = new double?(data.StartOffsetVer);
        this.EndOffsetVertical = new double?(data.EndOffsetVer);
        this.Direction = data.CB11Direction;
        this.WindowHorizontal = new ConnectionSettings();
        // A data value of 0 turns the window settings on, and any other value turns them off.
        // Counts go only to the start and end groups, while the middle group gets flags alone.
        this.WindowHorizontal.IsEnabled = data.WindowHorizontal == 0;
        this.WindowHorizontal.StartEnd.Count = data.CountAbove;
        this.WindowHorizontal.EndEnd.Count = data.CountBelow;
        this.WindowHorizontal.StartEnd.EndFlag = ToEdgeFlag(data.WindowEndAboveH);
        this.WindowHorizontal.StartEnd.StartFlag = ToEdgeFlag(data.WindowStartAboveH);
        this.WindowHorizontal.MiddleEnd.EndFlag = ToEdgeFlag(data.WindowEndMainH);
        this.WindowHorizontal.MiddleEnd.StartFlag = ToEdgeFlag(data.WindowStartMainH);
        this.WindowHorizontal.EndEnd.EndFlag = ToEdgeFlag(data.WindowEndBelowH);
        this.WindowHorizontal.EndEnd.StartFlag = ToEdgeFlag(data.WindowStartBelowH);
        this.WallHorizontalWindows = new ConnectionSettings();
        // The wall-edge settings are always enabled and set no middle flags.
        this.WallHorizontalWindows.IsEnabled = true;
        this.WallHorizontalWindows.StartEnd.Count = data.CountTopH;
        this.WallHorizontalWindows.EndEnd.Count = data.CountBottomH;
        this.WallHorizontalWindows.StartEnd.EndFlag = ToEdgeFlag(data.WallEndAboveH);
        this.WallHorizontalWindows.StartEnd.StartFlag = ToEdgeFlag(data.WallStartAboveH);
        this.WallHorizontalWindows.EndEnd.EndFlag = ToEdgeFlag(data.WallEndBelowH);
        this.WallHorizontalWindows.EndEnd.StartFlag = ToEdgeFlag(data.WallStartBelowH);
    }

    /// <summary>
    /// Each of the four tables starts from the ten standard diameters, and every key is overwritten
    /// from the data, so values may still be default markers that StirrupTable.FillDefaults
    /// replaces later. The stirrup diameter, by contrast, is cleared to null at once when it holds
    /// a marker.
    /// </summary>
    private void ReadStirrupSettings(ElmeVo.PluginData data)
    {
        this.stirrupDiameter = new double?(data.StirrupTypeD);
        this.ExtraBackOffset = data.ExtraBackOffset;
        this.ExtraFrontOffset = data.ExtraFrontOffset;
        Dictionary<double, double> dictionary = StirrupTable.CreateDefaultTable();
        dictionary[6.0] = data.StirrupTypeA06;
        dictionary[8.0] = data.StirrupTypeA08;
        dictionary[10.0] = data.StirrupTypeA10;
        dictionary[12.0] = data.StirrupTypeA12;
        dictionary[14.0] = data.StirrupTypeA14;
        dictionary[16.0] = data.StirrupTypeA16;
        dictionary[20.0] = data.StirrupTypeA20;
        dictionary[25.0] = data.StirrupTypeA25;
        dictionary[32.0] = data.StirrupTypeA32;
        dictionary[40.0] = data.StirrupTypeA40;
        Dictionary<double, double> dictionary2 = StirrupTable.CreateDefaultTable();
        dictionary2[6.0] = data.StirrupTypeB06;
        dictionary2[8.0] = data.StirrupTypeB08;
        dictionary2[10.0] = data.StirrupTypeB10;
        dictionary2[12.0] = data.StirrupTypeB12;
        dictionary2[14.0] = data.StirrupTypeB14;
        dictionary2[16.0] = data.StirrupTypeB16;
        dictionary2[20.0] = data.StirrupTypeB20;
        dictionary2[25.0] = data.StirrupTypeB25;
        dictionary2[32.0] = data.StirrupTypeB32;
        dictionary2[40.0] = data.StirrupTypeB40;
        Dictionary<double, double> dictionary3 = StirrupTable.CreateDefaultTable();
        dictionary3[6.0] = data.StirrupTypeC06;
        dictionary3[8.0] = data.StirrupTypeC08;
        dictionary3[10.0] = data.StirrupTypeC10;
        dictionary3[12.0] = data.StirrupTypeC12;
        dictionary3[14.0] = data.StirrupTypeC14;
        dictionary3[16.0] = data.StirrupTypeC16;
        dictionary3[20.0] = data.StirrupTypeC20;
        dictionary3[25.0] = data.StirrupTypeC25;
        dictionary3[32.0] = data.StirrupTypeC32;
        dictionary3[40.0] = data.StirrupTypeC40;
        Dictionary<double, double> dictionary4 = StirrupTable.CreateDefaultTable();
        dictionary4[6.0] = data.BendingRadius06;
        dictionary4[8.0] = data.BendingRadius08;
        dictionary4[10.0] = data.BendingRadius10;
        dictionary4[12.0] = data.BendingRadius12;
        dictionary4[14.0] = data.BendingRadius14;
        dictionary4[16.0] = data.BendingRadius16;
        dictionary4[20.0] = data.BendingRadius20;
        dictionary4[25.0] = data.BendingRadius25;
        dictionary4[32.0] = data.BendingRadius32;
        dictionary4[40.0] = data.BendingRadius40;
        // The field was given a value just above, so GetValueOrDefault returns the data value here
        // and Constants.DEF is not used.
        if (plugin.IsDefaultValue(this.stirrupDiameter.GetValueOrDefault(Constants.DEF)))
        {
            this.stirrupDiameter = null;
        }
        // The table keeps these dictionary objects, so FillDefaults later writes into the same
        // instances built here.
        this.StirrupTables = new StirrupTable(dictionary, dictionary2, dictionary3, this.stirrupDiameter, dictionary4);
        // Five groups with Order 1 to 5 are added in that order, then sorted with PartSettings's
        // own comparison.
        this.RebarGroups = new List<PartSettings>();
        PartSettings item = new PartSettings();
        item.Order = 1;
        item.HorizontalClass = data.ClassHor1;
        item.VerticalClass = data.ClassVert1;
        item.RebarName = data.Name1;
        item.RebarType = data.Comment1;
        item.RebarPrefix = data.Prexif1;
        item.RebarStartnumber = data.StartNr1;
        // Only groups 1 and 4 read a true-hook setting. The other groups keep the PartSettings
        // default.
        item.TrueHook = data.Unfold1 == 1;
        this.RebarGroups.Add(item);
        item = new PartSettings();
        item.Order = 2;
        item.HorizontalClass = data.ClassHor2;
        item.VerticalClass = data.ClassVert2;
        item.RebarName = data.Name2;
        item.RebarType = data.Comment2;
        item.RebarPrefix = data.Prexif2;
        item.RebarStartnumber = data.StartNr2;
        this.RebarGroups.Add(item);
        item = new PartSettings();
        item.Order = 3;
        item.HorizontalClass = data.ClassHor3;
        item.VerticalClass = data.ClassVert3;
        item.RebarName = data.Name3;
        item.RebarType = data.Comment3;
        item.RebarPrefix = data.Prexif3;
        item.RebarStartnumber = data.StartNr3;
        this.RebarGroups.Add(item);
        item = new PartSettings();
        item.Order = 4;
        item.HorizontalClass = data.ClassHor4;
        item.VerticalClass = data.ClassVert4;
        item.RebarName = data.Name4;
        item.RebarType = data.Comment4;
        item.RebarPrefix = data.Prexif4;
        item.RebarStartnumber = data.StartNr4;
        item.TrueHook = data.Unfold == 1;
        this.RebarGroups.Add(item);
        item = new PartSettings();
        item.Order = 5;
        item.HorizontalClass = data.ClassHor5;
        item.VerticalClass = data.ClassVert5;
        item.RebarName = data.Name5;
        item.RebarType = data.Comment5;
        item.RebarPrefix = data.Prexif5;
        item.RebarStartnumber = data.StartNr5;
        this.RebarGroups.Add(item);
        this.RebarGroups.Sort();
        // Stirrups are unfolded unless the data value is exactly 1.
        this.UnfoldStirrups = data.StirrupType8 != 1;
        this.HookLength = data.HookLengthT8;
    }

    /// <summary>
    /// Reads the vertical bars and windows the same way the horizontal reader does, and also sets
    /// the cover mode.
    /// </summary>
    private void ReadVerticalSettings(ElmeVo.PluginData data)
    {
        this.GradeVertical = data.GradeVertical;
        this.VerticalPlacement = ToPlacementType(data.CreateVertical);
        this.VerticalStartOption = data.CB6VerticalStart;
        this.verticalStartDistance1 = new double?(data.CB6StartDistance1);
        this.verticalStartDistance2 = new double?(data.CB6StartDistance2);
        this.VerticalStartDistance3 = new double?(data.CB6StartDistance3);
        this.VerticalEndOption = data.CB7VerticalEnd;
        this.verticalEndDistance1 = new double?(data.CB7EndDistance1);
        this.verticalEndDistance2 = new double?(data.CB7EndDistance2);
        this.VerticalEndDistance3 = new double?(data.CB7EndDistance3);
        this.VerticalRebars = new RebarSpacing(data.TopVertType, data.RestVertType, data.BotVertType, data.TopVertDia, data.RestVertDia, data.BotVertDia, data.TopVertSpa, data.RestVertSpaI, data.RestVertSpaD, data.RestVertSpaL, data.BotVertSpa, data.MetVertSpa);
        this.VerticalWindows = new ConnectionSettings();
        this.VerticalWindows.IsEnabled = data.WindowVertical == 0;
        this.VerticalWindows.StartEnd.Count = data.CountAboveV;
        this.VerticalWindows.EndEnd.Count = data.CountBelowV;
        this.VerticalWindows.StartEnd.EndFlag = ToEdgeFlag(data.WindowEndAboveV);
        this.VerticalWindows.StartEnd.StartFlag = ToEdgeFlag(data.WindowStartAboveV);
        this.VerticalWindows.MiddleEnd.EndFlag = ToEdgeFlag(data.WindowEndMainV);
        this.VerticalWindows.MiddleEnd.StartFlag = ToEdgeFlag(data.WindowStartMainV);
        this.VerticalWindows.EndEnd.EndFlag = ToEdgeFlag(data.WindowEndBelowV);
        this.VerticalWindows.EndEnd.StartFlag = ToEdgeFlag(data.WindowStartBelowV);
        this.WallVerticalWindows = new ConnectionSettings();
        this.WallVerticalWindows.IsEnabled = true;
        this.WallVerticalWindows.StartEnd.Count = data.CountTopV;
        this.WallVerticalWindows.EndEnd.Count = data.CountBottomV;
        this.WallVerticalWindows.StartEnd.EndFlag = ToEdgeFlag(data.WallEndAboveV);
        this.WallVerticalWindows.StartEnd.StartFlag = ToEdgeFlag(data.WallStartAboveV);
        this.WallVerticalWindows.EndEnd.EndFlag = ToEdgeFlag(data.WallEndBelowV);
        this.WallVerticalWindows.EndEnd.StartFlag = ToEdgeFlag(data.WallStartBelowV);
        // A cover setting of 1 gives Horizontal, 2 gives Vertical, and any other value gives
        // Standard. The early return only skips the second test.
        this.CoverModeValue = CoverMode.Standard;
        if (data.CoverThicknesDHT == 1)
        {
            this.CoverModeValue = CoverMode.Horizontal;
            return;
        }
        if (data.CoverThicknesDHT == 2)
        {
            this.CoverModeValue = CoverMode.Vertical;
        }
    }

    /// <summary>
    /// A default marker becomes null, and any other value passes through. A null input stays null
    /// either way: GetValueOrDefault only substitutes CS_EPSILON for the test, and d is returned
    /// unchanged unless the test succeeds, which also yields null.
    /// </summary>
    private double? NullIfDefault(double? value)
    {
        double? d = value;
        if (plugin.IsDefaultValue(d.GetValueOrDefault(Constants.CS_EPSILON)))
        {
            d = null;
        }
        return d;
    }

    /// <summary>
    /// Replaces a default marker with the given fallback; any other value, zero and negatives
    /// included, passes through. GetDoubleOrDefault below works the same for doubles.
    /// </summary>
    private int GetIntOrDefault(int value, int defaultValue)
    {
        int defValInt = value;
        if (plugin.IsDefaultValue(defValInt))
        {
            defValInt = defaultValue;
        }
        return defValInt;
    }

    private double GetDoubleOrDefault(double value, double defaultValue)
    {
        double defValDbl = value;
        if (plugin.IsDefaultValue(defValDbl))
        {
            defValDbl = defaultValue;
        }
        return defValDbl;
    }

    /// <summary>
    /// Runs once per ProcessInputs call, after the part and point checks. &amp;= evaluates each
    /// Validate call even after an earlier one has failed, so all four spacings get checked, and
    /// any false result leaves IsValid false. The rest replaces default markers: options become 0,
    /// most distances and offsets become null so the Get... accessors compute them, and a few
    /// numbers take fixed values.
    /// </summary>
    private void ValidateAndApplyDefaults()
    {
        this.IsValid &= this.MainRebars.Validate(this.plugin);
        this.IsValid &= this.AboveRebars.Validate(this.plugin);
        this.IsValid &= this.BelowRebars.Validate(this.plugin);
        this.IsValid &= this.VerticalRebars.Validate(this.plugin);
        this.MainOption = this.GetIntOrDefault(this.MainOption, 0);
        this.AboveStartOption = this.GetIntOrDefault(this.AboveStartOption, 0);
        this.AboveEndOption = this.GetIntOrDefault(this.AboveEndOption, 0);
        this.BelowStartOption = this.GetIntOrDefault(this.BelowStartOption, 0);
        this.BelowEndOption = this.GetIntOrDefault(this.BelowEndOption, 0);
        this.aboveStartDistance = this.NullIfDefault(this.aboveStartDistance);
        this.aboveEndDistance = this.NullIfDefault(this.aboveEndDistance);
        this.belowStartDistance = this.NullIfDefault(this.belowStartDistance);
        this.belowEndDistance = this.NullIfDefault(this.belowEndDistance);
        this.startOffset = this.NullIfDefault(this.startOffset);
        this.endOffset = this.NullIfDefault(this.endOffset);
        this.VerticalStartOption = this.GetIntOrDefault(this.VerticalStartOption, 0);
        this.VerticalEndOption = this.GetIntOrDefault(this.VerticalEndOption, 0);
        this.verticalStartDistance1 = this.NullIfDefault(this.verticalStartDistance1);
        this.verticalStartDistance2 = this.NullIfDefault(this.verticalStartDistance2);
        this.VerticalStartDistance3 = this.NullIfDefault(this.VerticalStartDistance3);
        this.verticalEndDistance1 = this.NullIfDefault(this.verticalEndDistance1);
        this.verticalEndDistance2 = this.NullIfDefault(this.verticalEndDistance2);
        this.VerticalEndDistance3 = this.NullIfDefault(this.VerticalEndDistance3);
        // An empty grade becomes "B500B". This must happen before LoadRebarItems, which keeps only
        // catalog items of these two grades.
        if (this.GradeHorizontal.Length == 0)
        {
            this.GradeHorizontal = "B500B";
        }
        if (this.GradeVertical.Length == 0)
        {
            this.GradeVertical = "B500B";
        }
        this.AboveStartOffsetValue = this.NullIfDefault(this.AboveStartOffsetValue);
        this.AboveEndOffsetValue = this.NullIfDefault(this.AboveEndOffsetValue);
        this.MainStartOffset = this.NullIfDefault(this.MainStartOffset);
        this.MainEndOffset = this.NullIfDefault(this.MainEndOffset);
        this.BelowStartOffsetValue = this.NullIfDefault(this.BelowStartOffsetValue);
        this.BelowEndOffsetValue = this.NullIfDefault(this.BelowEndOffsetValue);
        this.CoverThicknessA = this.NullIfDefault(this.CoverThicknessA);
        this.CoverThicknessB = this.NullIfDefault(this.CoverThicknessB);
        this.CoverThicknessC = this.NullIfDefault(this.CoverThicknessC);
        this.CoverThicknessD = this.GetDoubleOrDefault(this.CoverThicknessD, 0.0);
        this.CoverThicknessDh = this.GetDoubleOrDefault(this.CoverThicknessDh, 0.0);
        // Leaves exactly one of the three cover thicknesses set. If all three are given, A is
        // kept; if none is given, C is set to 0; otherwise C wins over A, and A over B. Example: A
        // = 30 and C = 40 keep only C = 40, and A = 30 with B = 20 keeps only A = 30.
        if (((this.CoverThicknessA != null) && (this.CoverThicknessB != null)) && (this.CoverThicknessC != null))
        {
            this.CoverThicknessB = null;
            this.CoverThicknessC = null;
        }
        else if (((this.CoverThicknessA == null) && (this.CoverThicknessB == null)) && (this.CoverThicknessC == null))
        {
            this.CoverThicknessC = new double?(0.0);
        }
        else if ((this.CoverThicknessC != null))
        {
            this.CoverThicknessA = null;
            this.CoverThicknessB = null;
        }
        else if ((this.CoverThicknessA != null))
        {
            this.CoverThicknessB = null;
        }
        // Default markers become 25 for the offset value and 0 for its type, so ResolveOffset then
        // returns 25 for any diameter.
        this.DefaultOffsetValue = GetDoubleOrDefault(DefaultOffsetValue, 25.0);
        this.defaultOffsetType = this.GetIntOrDefault(this.defaultOffsetType, 0);
        this.BendOption = this.GetIntOrDefault(this.BendOption, 0);
        this.OptionNine = this.GetIntOrDefault(this.OptionNine, 0);
        this.OptionTen = this.GetIntOrDefault(this.OptionTen, 0);
        this.frontOffset = this.NullIfDefault(this.frontOffset);
        this.backOffset = this.NullIfDefault(this.backOffset);
        // Each PartSettings fills its own defaults from the plugin; the five groups were built in
        // ReadStirrupSettings.
        foreach (PartSettings settings in this.RebarGroups)
        {
            settings.FillDefaults(this.plugin);
        }
        this.StartOffsetVertical = this.NullIfDefault(this.StartOffsetVertical);
        this.EndOffsetVertical = this.NullIfDefault(this.EndOffsetVertical);
        // With both defaults applied, CalculateLength returns 25 for any diameter.
        this.defaultOffsetFroValue = this.GetDoubleOrDefault(this.defaultOffsetFroValue, 25.0);
        this.DefaultOffsetFroType = this.GetIntOrDefault(this.DefaultOffsetFroType, 0);
        this.Direction = this.GetIntOrDefault(this.Direction, 0);
        this.ExtraBackOffset = this.GetDoubleOrDefault(this.ExtraBackOffset, 0.0);
        this.ExtraFrontOffset = this.GetDoubleOrDefault(this.ExtraFrontOffset, 0.0);
        this.WindowHorizontal.ApplyDefaults(this.plugin);
        this.VerticalWindows.ApplyDefaults(this.plugin);
        this.WallHorizontalWindows.ApplyDefaults(this.plugin);
        this.WallVerticalWindows.ApplyDefaults(this.plugin);
        // This call needs only the coefficients, which the constructor already cleaned. It fills
        // unset stirrup values with CalculateRadius and unset bend radii with
        // DefaultBendingRadius.
        this.StirrupTables.FillDefaults(this.plugin, this);
    }

    /// <summary>
    /// Both checks are exact, case-sensitive string comparisons: the usage must be "main", and the
    /// grade must equal the horizontal or the vertical grade.
    /// </summary>
    private bool IsUsableRebarItem(RebarItem item)
    {
        bool flag = false;
        if (item.Usage == MainUsage)
        {
            if ((item.Grade == this.GradeHorizontal) || (item.Grade == this.GradeVertical))
            {
                flag = true;
            }
        }
        return flag;
    }

    // RebarLayoutBuilder's names
    public Solid mWall { get { return this.SelectedSolid; } }
    public Part mPart { get { return this.SelectedPart; } }
    public Tekla.Structures.Model.Model mWorkPlaneHandler { get { return this.TeklaModel; } }
    public InterpolationTable mrebarBendtable { get { return this.UserConfig; } }
    public List<PartSettings> rebarLayersInWallProperties { get { return this.RebarGroups; } }
    public StirrupTable mRebarDimensions { get { return this.StirrupTables; } }
    /// <summary>
    /// Returns null for a diameter and grade that have no kept catalog item.
    /// </summary>
    public RebarItem GetRebarItem(double diameter, string grade) { return this.FindRebarItem(diameter, grade); }
    /// <summary>
    /// True when the advanced option read by the constructor is "TRUE" in any letter case.
    /// </summary>
    public bool mIsEurope { get { return this.UseMetricUnits; } }
    public int mBendOption { get { return this.BendOption; } }
    /// <summary>
    /// mGap returns OptionNine, which ValidateAndApplyDefaults sets to 0 when it holds a default
    /// marker.
    /// </summary>
    public int mGap { get { return this.OptionNine; } }

    // RebarLayoutBuilder's values that no setting holds, written from their use there: the X shift of
    // a free hooked layer's bottom bar (SN for the vertical layer, EW for the horizontal ones), the
    // bottom bar's pull-back from a hooked or lapped end, the top bar's reach past a lapped end, and
    // the SN bend-table limits, unset so that the diameter's value is taken.
    public double mShiftSN;
    /// <summary>
    /// Nothing in this class writes these six fields, so they read 0, or null for the two nullable
    /// ones, until they are set from outside.
    /// </summary>
    public double mShiftEW;
    public double mEdgeOffset;
    public double mDesiredOuterRebarDistance;
    public double? mConcreteGradeSN;
    public double? mMinRebarCallOutSN;

    // The bend-table limits for a diameter. With no stored value they take, like the Get...
    // accessors, the length CalculateRadius derives from the diameter.
    public double parameters_BB0SN(double diameter) { return this.CalculateRadius(diameter); }
    /// <summary>
    /// All five return the same value for a given diameter, for example 640 for d = 16 with the
    /// stock coefficients.
    /// </summary>
    public double parameters_BB0EW(double diameter) { return this.CalculateRadius(diameter); }
    public double parameters_BB1(double diameter) { return this.CalculateRadius(diameter); }
    public double parameters_BB2(double diameter) { return this.CalculateRadius(diameter); }
    public double parameters_BB3(double diameter) { return this.CalculateRadius(diameter); }

    /// <summary>
    /// Holds four diameter-keyed tables and an optional stirrup diameter. The constructor stores
    /// the dictionaries it is given, not copies, and FillDefaults writes into them in place.
    /// </summary>
    public class StirrupTable
    {
        private Dictionary<double, double> stirrupsA;
        private Dictionary<double, double> stirrupsB;
        private Dictionary<double, double> bendingRadii;
        private Dictionary<double, double> stirrupsC;
        /// <summary>
        /// Null when the plugin left the stirrup diameter at its default marker.
        /// </summary>
        private double? stirrupDiameter;

        public StirrupTable(Dictionary<double, double> stirrupsA, Dictionary<double, double> stirrupsB, Dictionary<double, double> stirrupsC, double? stirrupDiameter, Dictionary<double, double> bendingRadii)
        {
            this.stirrupsA = stirrupsA;
            this.stirrupsB = stirrupsB;
            this.stirrupsC = stirrupsC;
            this.stirrupDiameter = stirrupDiameter;
            this.bendingRadii = bendingRadii;
        }

        public Dictionary<double, double> StirrupsA
        {
            get
            {
                return this.stirrupsA;
            }
        }

        public Dictionary<double, double> StirrupsB
        {
            get
            {
                return this.stirrupsB;
            }
        }

        public Dictionary<double, double> BendingRadii
        {
            get
            {
                return this.bendingRadii;
            }
        }

        public Dictionary<double, double> StirrupsC
        {
            get
            {
                return this.stirrupsC;
            }
        }

        public double? StirrupDiameter
        {
            get
            {
                return this.stirrupDiameter;
            }
        }

        // RebarLayoutBuilder's names: A is the 1.5-diameter horizontal dimension, B the start hook
        // length and C the end hook length.
        public Dictionary<double, double> mBendRadius { get { return this.BendingRadii; } }
        /// <summary>
        /// Returns StirrupDiameter, which is null when unset.
        /// </summary>
        public double? mHorizontalDistance { get { return this.StirrupDiameter; } }
        public Dictionary<double, double> mHorizontalDimension15D { get { return this.StirrupsA; } }
        public Dictionary<double, double> mStartHookLength { get { return this.StirrupsB; } }
        public Dictionary<double, double> mEndHookLength { get { return this.StirrupsC; } }

        /// <summary>
        /// Builds a fresh table with the ten standard diameters from 6 to 40, each mapped to 0.
        /// Each call creates a new dictionary, so the four tables in ReadStirrupSettings never
        /// share one.
        /// </summary>
        public static Dictionary<double, double> CreateDefaultTable()
        {
            Dictionary<double, double> dictionary = new Dictionary<double, double>();
            dictionary.Add(6.0, 0.0);
            dictionary.Add(8.0, 0.0);
            dictionary.Add(10.0, 0.0);
            dictionary.Add(12.0, 0.0);
            dictionary.Add(14.0, 0.0);
            dictionary.Add(16.0, 0.0);
            dictionary.Add(20.0, 0.0);
            dictionary.Add(25.0, 0.0);
            dictionary.Add(32.0, 0.0);
            dictionary.Add(40.0, 0.0);
            return dictionary;
        }

        /// <summary>
        /// For each key of the A table, replaces a default marker in A, B and C with
        /// builder.CalculateRadius of that diameter, and a marker in the bend table with
        /// DefaultBendingRadius. Example with the stock coefficients: key 16 gives 640 in A, B or C
        /// and 40 for the bend radius.
        /// </summary>
        public void FillDefaults(PluginBase plugin, WallRebarBuilder builder)
        {
            // The keys are copied into a list first, so the loop can write into the dictionary
            // whose keys it walks.
            foreach (double num in new List<double>(this.stirrupsA.Keys))
            {
                try
                {
                    if (plugin.IsDefaultValue(this.stirrupsA[num]))
                    {
                        this.stirrupsA[num] = builder.CalculateRadius(num);
                    }
                }
                catch
                {
                    this.stirrupsA[num] = builder.CalculateRadius(num);
                }
                // B, C and the bend table are indexed with A's keys. If one of them lacks a key,
                // the read throws and the catch adds that key with the computed value.
                try
                {
                    if (plugin.IsDefaultValue(this.stirrupsB[num]))
                    {
                        this.stirrupsB[num] = builder.CalculateRadius(num);
                    }
                }
                catch
                {
                    this.stirrupsB[num] = builder.CalculateRadius(num);
                }
                try
                {
                    if (plugin.IsDefaultValue(this.stirrupsC[num]))
                    {
                        this.stirrupsC[num] = builder.CalculateRadius(num);
                    }
                }
                catch
                {
                    this.stirrupsC[num] = builder.CalculateRadius(num);
                }
                try
                {
                    if (plugin.IsDefaultValue(this.bendingRadii[num]))
                    {
                        this.bendingRadii[num] = WallRebarBuilder.DefaultBendingRadius(num);
                    }
                }
                catch
                {
                    this.bendingRadii[num] = WallRebarBuilder.DefaultBendingRadius(num);
                }
            }
        }
    }

    public enum CoverMode
    {
        /// <summary>
        /// ReadVerticalSettings chooses Standard for any cover setting other than 1 or 2.
        /// </summary>
        Standard,
        Horizontal,
        Vertical,
        // SectionBuilder's names: Inner is Horizontal (1) and Outer is Vertical (2), in the order
        // SectionBuilder.MergeLines tests them.
        Inner = Horizontal,
        Outer = Vertical
    }
}
