// The plug-ins' jobs, one test each: values applied as the dialog does, picks typed, then the steps
// that Run takes behind the licence check (Host.cs), and the bars that land in the model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Xunit;

/// <summary>
/// Each test calls Host.MakeWall, which clears the model, and Host.Create, which clears and refills
/// the applied values. No test sees another test's bars or values.
/// </summary>
public class PluginJobTests
{
    // The window of Host.MakeWall (X 2400..3600, Z 900..2400) enlarged by the cover DefOffsetValue 40.
    const double Left = 2360, Right = 3640, Sill = 860, Head = 2440;

    /// <summary>A full set of dialog values: group i is named Ni, prefixed Pi, classes 10i+1 / 10i+2, start 100i+1.</summary>
    internal static Dictionary<string, object> Settings()
    {
        // Groups 1 to 5 are added by the loop below.
        var values = new Dictionary<string, object>
        {
            ["CreateHorizontal"] = 1, ["GradeHorizontal"] = "B500B", ["GradeVertical"] = "B500B",
            ["CreateAboveHoriz"] = 1, ["MetAbovSpa"] = 1, ["RestAbovDia"] = "10", ["RestAbovSpaD"] = 150.0, ["RestAbovType"] = "1",
            ["CreateMainHoriz"] = 1, ["MetMainSpa"] = 1, ["RestMainDia"] = "12", ["RestMainSpaD"] = 200.0, ["RestMainType"] = "1",
            ["CreateBelowHoriz"] = 1, ["MetBelowSpa"] = 1, ["RestBelowDia"] = "8", ["RestBelowSpaD"] = 150.0, ["RestBelowType"] = "1",
            ["CreateVertical"] = 1, ["MetVertSpa"] = 1, ["RestVertDia"] = "10", ["RestVertSpaD"] = 300.0, ["RestVertType"] = "1",
            ["DefOffsetType"] = 0, ["DefOffsetValue"] = 40.0, ["FrontOffset"] = 30.0, ["BackOffset"] = 30.0,
            ["CoverThicknesDH"] = 0.0, ["CoverThicknesDHT"] = 0, ["CB1Main"] = 0, ["CB11Direction"] = 0,
            ["WindowHorizontal"] = 0, ["WindowVertical"] = 0, ["CountAbove"] = 2, ["CountBelow"] = 2,
            ["WindowStartMainH"] = 0, ["WindowEndMainH"] = 0, ["CountTopH"] = 3, ["CountBottomH"] = 3,
            ["WallStartAboveH"] = 0, ["WallEndAboveH"] = 0, ["CountAboveV"] = 2, ["CountBelowV"] = 2,
            ["CreateGroups"] = 1,
        };
        // Group 2, for example, gets classHor 21, classVert 22, name N2, prexif P2 and startNr
        // 201.
        for (int i = 1; i <= 5; i++)
        {
            values["classHor" + i] = 10 * i + 1;
            values["classVert" + i] = 10 * i + 2;
            values["name" + i] = "N" + i;
            values["prexif" + i] = "P" + i;
            values["startNr" + i] = 100 * i + 1;
        }
        return values;
    }

    [Fact]
    public void ElmeVo_bars_both_faces_cut_at_the_window_with_the_set_cover_and_names()
    {
        Host.MakeWall();
        Dictionary<string, object> values = Settings();
        // Bars at the top row must come out as 16, which the size check at the end uses to tell
        // them apart.
        values["TopMainDia"] = "16";
        // A back cover different from the front's 30, so the two faces can be told apart by Y.
        values["BackOffset"] = 50.0;
        for (int i = 1; i <= 5; i++)
            values["comment" + i] = "C" + i;
        List<PluginBase.InputDefinition> input;
        // The first line answers the part pick and the others give the three corners. The
        // cancelled-pick test stops after one corner.
        PluginBase plugin = Host.Create(Host.ElmeVo, values, "1\n" + Host.CornerPicks, out input);
        Host.RunElmeVoSteps(plugin);

        List<RebarGroup> groups = Host.Groups();
        // Size 12 picks the main horizontal rows and size 10 the verticals. The last assert
        // requires every horizontal group to be 12 or 16 and every other one 10.
        List<Point[]> rows = groups.Where(g => g.Size == "12").SelectMany(Bars.Of).ToList();
        List<Point[]> verticals = groups.Where(g => g.Size == "10").SelectMany(Bars.Of).ToList();
        // No leg of any bar may cross the window enlarged by the cover.
        Assert.All(groups.SelectMany(Bars.Of), bar => Assert.False(Bars.Enters(bar, Left, Right, Sill, Head)));
        // Full rows run from the cover 40 to 6000 − 40 = 5960, below the sill and above the head.
        Assert.Contains(rows, b => Bars.MaxZ(b) < Sill && Bars.Near(Bars.MinX(b), 40) && Bars.Near(Bars.MaxX(b), 5960));
        Assert.Contains(rows, b => Bars.MinZ(b) > Head && Bars.Near(Bars.MinX(b), 40) && Bars.Near(Bars.MaxX(b), 5960));
        // Rows level with the window stop at its edge less the cover: left ones end at 2360 and
        // right ones start at 3640.
        Assert.Contains(rows, b => Bars.MinZ(b) > Sill && Bars.MaxZ(b) < Head && Bars.Near(Bars.MaxX(b), Left));
        Assert.Contains(rows, b => Bars.MinZ(b) > Sill && Bars.MaxZ(b) < Head && Bars.Near(Bars.MinX(b), Right));
        // Verticals over the window start at the head 2440, and those under it end at the sill
        // 860.
        Assert.Contains(verticals, b => Bars.MinX(b) > Left && Bars.Near(Bars.MinZ(b), Head));
        Assert.Contains(verticals, b => Bars.MinX(b) > Left && Bars.Near(Bars.MaxZ(b), Sill));
        // Both faces, FrontOffset 30 on -Y (in the picks' plane the first point is below the second,
        // which keeps the signs) and BackOffset 50 on +Y, plus half the catalogue diameter in from them.
        Assert.Equal(new[] { -63.1, 43.1 }, rows.Select(b => Math.Round(b[0].Y, 2)).Distinct().OrderBy(y => y));
        // Worked from the wall's Y of −100..100: 12 rows give −100 + 30 + 6.9 = −63.1 and 100 − 50
        // − 6.9 = 43.1. 10 verticals give −100 + 30 + 5.75 = −64.25 and 100 − 50 − 5.75 = 44.25.
        Assert.Equal(new[] { -64.25, 44.25 }, verticals.Select(b => Math.Round(b[0].Y, 2)).Distinct().OrderBy(y => y));
        // The highest bar Z in the model, used to find the groups on the top row.
        double top = groups.SelectMany(Bars.Of).Max(Bars.MaxZ);
        foreach (RebarGroup g in groups)
        {
            // Group names are N1..N5 from Settings, so the digit after N selects that group's
            // expected values.
            int i = int.Parse(g.Name.Substring(1));
            string mark = "";
            // GetUserProperty returns false when the property is absent, so this also asserts that
            // each group carries it.
            Assert.True(g.GetUserProperty(StringResources.GetStringFromCharCode(24628), ref mark));
            Assert.Equal("C" + i, mark);
            // Horizontal groups take 10i + 1 and the others 10i + 2, so group 3's horizontals have
            // class 31.
            Assert.Equal(10 * i + (Bars.IsHorizontal(g) ? 1 : 2), g.Class);
            Assert.Equal("P" + i, g.NumberingSeries.Prefix);
            Assert.Equal(100 * i + 1, g.NumberingSeries.StartNumber);
            Assert.Equal("B500B", g.Grade);
            // A horizontal group with any bar at the top Z must be 16, the other horizontals 12,
            // and every non-horizontal group 10.
            Assert.Equal(!Bars.IsHorizontal(g) ? "10" : Bars.Of(g).Any(b => b[0].Z == top) ? "16" : "12", g.Size);
        }
    }

    [Fact]
    public void Simplified_places_its_main_and_vertical_layers_on_both_faces()
    {
        Host.MakeWall();
        List<PluginBase.InputDefinition> input;
        Dictionary<string, object> values = Settings();
        values["CreateHorizontal"] = 0;   // the simplified plug-in places its main layer all the same
        PluginBase plugin = Host.Create(Host.Simplified, values, "1\n", out input);
        Host.RunSimplifiedSteps(plugin);

        List<RebarGroup> groups = Host.Groups();
        // Horizontal groups are 12 and the others 10, even with CreateHorizontal at 0.
        Assert.All(groups, g => Assert.Equal(Bars.IsHorizontal(g) ? "12" : "10", g.Size));
        List<Point[]> bars = groups.SelectMany(Bars.Of).ToList();
        Assert.All(bars, bar => Assert.False(Bars.Enters(bar, Left, Right, Sill, Head)));
        // At least one row level with the window ends at its left edge less the cover.
        Assert.Contains(bars, b => Bars.MinZ(b) > Sill && Bars.MaxZ(b) < Head && Bars.Near(Bars.MaxX(b), Left));
        foreach (bool horizontal in new[] { true, false })
        {
            List<Point[]> layer = groups.Where(g => Bars.IsHorizontal(g) == horizontal).SelectMany(Bars.Of).ToList();
            // The wall is centred on Y 0, so a bar on each side of 0 shows that both faces got
            // this layer.
            Assert.Contains(layer, b => b[0].Y > 0);
            Assert.Contains(layer, b => b[0].Y < 0);
        }
    }

    [Theory]
    [InlineData(Host.ElmeVo, "1\n0 0 3000\n", "1\n" + Host.CornerPicks)]
    [InlineData(Host.Simplified, "", "1\n")]
    public void Cancelled_pick_leaves_the_input_invalid_and_Run_inserts_nothing_while_the_licence_refuses(string name, string cancelled, string picks)
    {
        Host.MakeWall();
        List<PluginBase.InputDefinition> input;
        // The cancelled picks leave an empty input, an invalid builder and no rebar group in the
        // model.
        PluginBase plugin = Host.Create(name, Settings(), cancelled, out input);
        Assert.Empty(input);
        Assert.False(Host.Builder(plugin).IsValid);
        Assert.Empty(Host.Groups());

        plugin = Host.Create(name, Settings(), picks, out input);
        Assert.True(Host.Builder(plugin).IsValid);
        // Counts every model object, not just rebar groups, so that anything Run might insert is
        // noticed.
        int objects = Count();
        // Security.ObtainPermission always answers false. Run reports true here, yet the model
        // keeps the same number of objects.
        Assert.True(plugin.Run(input));
        Assert.Empty(Host.Groups());
        Assert.Equal(objects, Count());
    }

    /// <summary>
    /// The table (length, diameter, primary, secondary, tertiary) gives the first leg of the bent bars
    /// (shape 8) only when CB8 is set and metric mode (XS_RECTANGULAR_BEAMS_AS_PROFILES) is on; else
    /// the catalogue's 90 degree hook (120) less half the bar (6 metric, 6.9 actual, then taken at 45
    /// degrees) stays, as it does when the file is missing. A length or diameter not in the table
    /// takes the nearest one (here 470, then 13).
    /// </summary>
    [Theory]
    [InlineData(2, OneRow, "TRUE", 77.0)]
    [InlineData(1, OneRow, "TRUE", 55.0)]
    [InlineData(0, OneRow, "TRUE", 114.0)]
    [InlineData(2, OneRow, null, 79.973777)]
    [InlineData(2, null, "TRUE", 114.0)]
    [InlineData(2, "100 12 11 22 33\n470 8 44 44 44\n470 13 77 66 55\n1000 12 99 88 77\n", "TRUE", 77.0)]
    public void Spacing_table_named_in_parts_sets_the_bent_bar_legs(int cb8, string table, string metric, double leg)
    {
        bool present = table != null;
        // A 60-character folder name makes the path need more than one 75-character part.
        string dir = Path.Combine(Path.GetTempPath(), "elmevo-spacing-tables-" + new string('x', 60));
        string file = Path.Combine(dir, "table.txt");
        Directory.CreateDirectory(dir);
        // The folder exists by now, so File.Delete does not throw even when no file is there. It
        // removes any table left by an earlier case, which the table-null case relies on.
        File.Delete(file);
        if (present)
            File.WriteAllText(file, table);
        Dictionary<string, object> values = Settings();
        values["RestMainType"] = "8";
        values["CreateVertical"] = 0;
        // The CB8 value set here decides which table column, if any, gives the leg.
        values["CB8"] = cb8;
        int part = 1;
        // The parts go to userConfigFile1, 2, ... in order.
        foreach (string piece in StringChunking.Chunk(file, 75))
            values["userConfigFile" + part++] = piece;
        // part ends one past the number of parts, so this asserts at least two parts.
        Assert.True(part > 2);

        string old = Environment.GetEnvironmentVariable("XS_RECTANGULAR_BEAMS_AS_PROFILES");
        // A null value removes the variable for the run; the old value is put back in finally.
        Environment.SetEnvironmentVariable("XS_RECTANGULAR_BEAMS_AS_PROFILES", metric);
        try
        {
            Host.MakeWall();
            List<PluginBase.InputDefinition> input;
            PluginBase plugin = Host.Create(Host.ElmeVo, values, "1\n" + Host.CornerPicks, out input);
            // UserConfig is built exactly when the file exists.
            Assert.Equal(present, Host.Builder(plugin).UserConfig != null);
            Host.RunElmeVoSteps(plugin);
        }
        finally
        {
            Environment.SetEnvironmentVariable("XS_RECTANGULAR_BEAMS_AS_PROFILES", old);
        }

        // N1 holds the main bars, which are bent here, since verticals are off.
        List<RebarGroup> bent = Host.Groups().Where(g => g.Name == "N1").ToList();
        Assert.NotEmpty(bent);
        // With OneRow, CB8 2 takes the row's third number 77 and CB8 1 its fifth, 55. 114 is 120 −
        // 6, and 79.973777 is (120 − 6.9) × 0.7071 for 45 degrees.
        Assert.All(bent, g => Assert.Equal(leg, Bars.Length(Bars.Of(g)[0]), 5));
    }

    /// <summary>
    /// Columns as in the theory's summary: length, diameter, primary, secondary, tertiary.
    /// </summary>
    const string OneRow = "480 12 77 66 55\n";   // 480: CalculateRadius(12), the lookup length

    static int Count()
    {
        int n = 0;
        foreach (ModelObject o in new Model().GetModelObjectSelector().GetAllObjects())
            n++;
        return n;
    }
}

/// <summary>The single bars of the rebar groups in the model, each as its polygon's points (global).</summary>
static class Bars
{
    /// <summary>
    /// Rebuilds each bar from the group's first polygon, moved along StartPoint→EndPoint by the
    /// running sum of the spacings. Spacings 200 and 200 give offsets 0, 200 and 400, which is
    /// three bars.
    /// </summary>
    public static List<Point[]> Of(RebarGroup group)
    {
        var bars = new List<Point[]>();
        Point[] shape = ((Polygon)group.Polygons[0]).Points.Cast<Point>().ToArray();
        var step = new Vector(group.EndPoint.X - group.StartPoint.X, group.EndPoint.Y - group.StartPoint.Y, group.EndPoint.Z - group.StartPoint.Z);
        var offsets = new List<double> { 0 };
        if (group.SpacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS)
            foreach (double s in group.Spacings)
                offsets.Add(offsets[offsets.Count - 1] + s);
        else
            Assert.Equal(1.0, (double)group.Spacings[0]);   // one bar
        double length = step.GetLength();
        foreach (double offset in offsets)
        {
            // f is the fraction of the step: offset 200 on a 400-long step moves the bar halfway.
            // A zero-length step leaves every bar at the first place.
            double f = length > 0 ? offset / length : 0;
            bars.Add(shape.Select(p => new Point(p.X + f * step.X, p.Y + f * step.Y, p.Z + f * step.Z)).ToArray());
        }
        return bars;
    }

    public static bool IsHorizontal(RebarGroup group)
    {
        Point[] shape = Of(group)[0];
        // Horizontal means the ends lie within 1 of the same Z and the first leg moves more than 1
        // along X.
        return Math.Abs(shape[0].Z - shape[shape.Length - 1].Z) < 1 && Math.Abs(shape[0].X - shape[1].X) > 1;
    }

    /// <summary>True when a leg of the bar passes through the inside of the rectangle X x Z.</summary>
    public static bool Enters(Point[] bar, double x1, double x2, double z1, double z2)
    {
        // The leg's X and Z ranges are compared with the rectangle shrunk by 0.5 on each side. A
        // row ending exactly at X 2360 does not count as entering.
        for (int i = 1; i < bar.Length; i++)
            if (Math.Max(bar[i - 1].X, bar[i].X) > x1 + 0.5 && Math.Min(bar[i - 1].X, bar[i].X) < x2 - 0.5
                && Math.Max(bar[i - 1].Z, bar[i].Z) > z1 + 0.5 && Math.Min(bar[i - 1].Z, bar[i].Z) < z2 - 0.5)
                return true;
        return false;
    }

    /// <summary>
    /// Only the first leg, from point 0 to point 1.
    /// </summary>
    public static double Length(Point[] leg) { return new Vector(leg[1].X - leg[0].X, leg[1].Y - leg[0].Y, leg[1].Z - leg[0].Z).GetLength(); }
    public static double MinX(Point[] bar) { return bar.Min(p => p.X); }
    public static double MaxX(Point[] bar) { return bar.Max(p => p.X); }
    public static double MinZ(Point[] bar) { return bar.Min(p => p.Z); }
    public static double MaxZ(Point[] bar) { return bar.Max(p => p.Z); }
    /// <summary>
    /// Equal within 0.01, enough for positions rebuilt from spacings.
    /// </summary>
    public static bool Near(double a, double b) { return Math.Abs(a - b) < 0.01; }
}
