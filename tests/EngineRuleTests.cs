// The rules the jobs rest on, through the project's own code: dialog values go in as the host applies
// them, and the builder's settings or the bars in the model come out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Xunit;
using static Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum;

public class EngineRuleTests
{
    /// <summary>The simplified plug-in's builder after its wall pick (settings read, defaults applied, catalogue loaded).</summary>
    static WallRebarBuilder Builder(Dictionary<string, object> values)
    {
        Host.MakeWall(false);
        List<PluginBase.InputDefinition> input;
        return Host.Builder(Host.Create(Host.Simplified, values, "1\n", out input));
    }

    static List<RebarGroup> RunElmeVo(Dictionary<string, object> values, string picks = Host.CornerPicks)
    {
        Host.MakeWall();
        List<PluginBase.InputDefinition> input;
        Host.RunElmeVoSteps(Host.Create(Host.ElmeVo, values, "1\n" + picks, out input));
        return Host.Groups();
    }

    // RebarSpacing.Validate: the rest rows' bar type when the dialog leaves it empty. The last two
    // cases fail on the old slip that tested the bottom diameters (_BottomSizes) instead of _BottomShapes.
    [Theory]
    [InlineData("", "", "", "", 1)]
    [InlineData("", "4", "", "", 4)]
    [InlineData("", "", "5 6", "", 5)]
    [InlineData("2 3", "", "", "12", 3)]
    [InlineData("2", "", "5", "", 1)]
    public void Empty_rest_type_comes_from_the_only_row_list_given(string top, string rest, string bottom, string bottomDia, int type)
    {
        WallRebarBuilder b = Builder(new Dictionary<string, object> { ["TopMainType"] = top, ["RestMainType"] = rest, ["BotMainType"] = bottom, ["BotMainDia"] = bottomDia });
        Assert.Equal(type, b.MainRebars.RestShape);
    }

    [Fact]
    public void Dialog_lists_are_parsed_filtered_and_ordered()
    {
        WallRebarBuilder b = Builder(new Dictionary<string, object>
        {
            ["TopMainType"] = "0.4 1 12.6 12", ["TopMainDia"] = "15.6 15.4 12,4", ["TopMainSpa"] = "", ["BotMainSpa"] = "50 100",
        });
        RebarSpacing s = b.MainRebars;
        Assert.Equal(new[] { 1, 12 }, new[] { s.NextTopShape, s.NextTopShape });   // types 1..12 only
        Assert.Equal(new[] { 16.0, 12.0 }, new[] { s.NextTopSize, s.NextTopSize }); // catalogue sizes only
        Assert.Equal(12.0, s.RestSize);                                               // rest size: last top size
        Assert.Equal(16.0, s.MaxBarSize);
        Assert.Empty(s.LeadingSpacings);                                                    // nothing typed
        Assert.Equal(new[] { 0.0, 100, 50 }, s.TrailingSpacings);                           // reversed
    }

    [Theory]
    [InlineData(0, 7, null, null, SPACING_TYPE_EXACT_NUMBER, "7")]
    [InlineData(0, null, null, null, SPACING_TYPE_EXACT_NUMBER, "20")]
    [InlineData(1, null, 150.0, null, SPACING_TYPE_TARGET_SPACE, "150")]
    [InlineData(1, null, null, null, SPACING_TYPE_TARGET_SPACE, "100")]
    [InlineData(null, null, null, "3*200 150", SPACING_TYPE_EXACT_SPACINGS, "200 200 200 150")]
    public void Spacing_method_picks_count_distance_or_list_with_defaults(object method, object count, object distance, object list, BaseRebarGroup.RebarGroupSpacingTypeEnum type, string spacings)
    {
        var values = new Dictionary<string, object> { ["MetMainSpa"] = method, ["RestMainSpaI"] = count, ["RestMainSpaD"] = distance, ["RestMainSpaL"] = list };
        RebarSpacing s = Builder(values.Where(v => v.Value != null).ToDictionary(v => v.Key, v => v.Value)).MainRebars;
        Assert.Equal(type, s.SpacingType);
        Assert.Equal(spacings, string.Join(" ", s.PrimarySpacings));
    }

    [Fact]
    public void Unset_settings_give_the_default_bars()
    {
        Host.MakeWall();
        List<PluginBase.InputDefinition> input;
        Host.RunSimplifiedSteps(Host.Create(Host.Simplified, new Dictionary<string, object> { ["CreateMainHoriz"] = 1, ["CreateVertical"] = 1 }, "1\n", out input));

        List<RebarGroup> groups = Host.Groups();
        Assert.NotEmpty(groups);
        foreach (RebarGroup g in groups)
        {
            Assert.Equal(new object[] { "A400", "B500B", "8", 1 }, new object[] { g.Name, g.Grade, g.Size, g.NumberingSeries.StartNumber });
            Assert.Equal(Bars.IsHorizontal(g) ? 501 : 601, g.Class);
        }
        List<Point[]> rows = groups.Where(Bars.IsHorizontal).SelectMany(Bars.Of).ToList();
        Assert.All(rows, r => Assert.Equal(new[] { 25.0, 5975, 70.5 }, new[] { Bars.MinX(r), Bars.MaxX(r), Math.Abs(r[0].Y) }));
        Assert.Equal(new[] { 2870.5, 2970.5 }, rows.Select(r => r[0].Z).Distinct().OrderBy(z => z));
    }

    [Theory]
    [InlineData(null, null, 25.0)]
    [InlineData(0, 30.0, 30.0)]
    [InlineData(1, 30.0, 13.8)]
    [InlineData(2, 30.0, 43.8)]
    [InlineData(3, 30.0, 67.8)]
    [InlineData(4, 30.0, 71.76)]
    [InlineData(5, 30.0, 12.0)]
    public void CalculateLength_builds_on_the_catalogue_bar(object type, object value, double length)
    {
        var values = new Dictionary<string, object>();
        if (type != null) { values["DefOffsetFroType"] = type; values["DefOffsetFroValue"] = value; }
        Assert.Equal(length, Builder(values).CalculateLength(12), 6);
    }

    [Theory]
    [InlineData(null, null, null, null, null, null, 12, 480.0)]
    [InlineData(null, null, null, null, null, null, 3, 150.0)]
    [InlineData(40.0, 100.0, 2.0, 10.0, 5.0, 1.0, 16, 640.0 / 132 + 10)]
    [InlineData(-1.0, -1.0, -1.0, -5.0, 5.0, 20.0, 3, 115.0)]
    public void CalculateRadius_uses_the_coefficients_and_minimums(object x1, object x2, object x3, object x4, object y1, object y2, double diameter, double radius)
    {
        var values = new Dictionary<string, object> { ["X1"] = x1, ["X2"] = x2, ["X3"] = x3, ["X4"] = x4, ["Y1"] = y1, ["Y2"] = y2 };
        WallRebarBuilder b = Builder(values.Where(v => v.Value != null).ToDictionary(v => v.Key, v => v.Value));
        Assert.Equal(radius, b.CalculateRadius(diameter), 6);
    }

    [Theory]
    [InlineData("12", null, 13.8)]
    [InlineData("12", "TRUE", 12.0)]
    [InlineData("13mm", null, 13.0)]
    [InlineData("3/4*", null, 0.75)]
    public void LookupDiameter_takes_the_catalogue_or_the_size_text(string size, string metric, double diameter)
    {
        string old = Environment.GetEnvironmentVariable("XS_RECTANGULAR_BEAMS_AS_PROFILES");
        Environment.SetEnvironmentVariable("XS_RECTANGULAR_BEAMS_AS_PROFILES", metric);
        try { Assert.Equal(diameter, Builder(new Dictionary<string, object>()).LookupDiameter(size, "B500B"), 6); }
        finally { Environment.SetEnvironmentVariable("XS_RECTANGULAR_BEAMS_AS_PROFILES", old); }
    }

    // CoverThicknesDHT 0 Standard, 1 Inner, 2 Outer: which end rows of the bent-bar layer are pulled
    // in by CoverThicknesDH (60 past the 20 they keep without it).
    [Theory]
    [InlineData(0, 60.0, 2980.0, 80.0)]
    [InlineData(1, 60.0, 2980.0, 20.0)]
    [InlineData(2, 60.0, 2920.0, 80.0)]
    [InlineData(1, -60.0, 2920.0, 80.0)]
    public void Cover_mode_chooses_the_end_rows_kept_off_the_wall_edge(int mode, double cover, double top, double bottom)
    {
        Dictionary<string, object> values = PluginJobTests.Settings();
        values["RestMainType"] = "8";
        values["CreateVertical"] = 0;
        values["CoverThicknesDHT"] = mode;
        values["CoverThicknesDH"] = cover;
        List<Point[]> bars = RunElmeVo(values).SelectMany(Bars.Of).ToList();
        Assert.Equal(top, bars.Max(Bars.MaxZ), 6);
        Assert.Equal(bottom, bars.Min(Bars.MinZ), 6);
    }

    // The window is enlarged by DefOffsetValue (type 0) or the bar's catalogue diameter (type 1);
    // with window handling off (WindowHorizontal != 0) rows through it are left out.
    [Theory]
    [InlineData(0, 0, 2360.0)]
    [InlineData(1, 0, 2386.2)]
    [InlineData(0, 1, double.NaN)]
    public void Rows_beside_the_window_stop_at_its_enlarged_edge(int offsetType, int windows, double end)
    {
        Dictionary<string, object> values = PluginJobTests.Settings();
        values["CreateVertical"] = 0;
        values["DefOffsetType"] = offsetType;
        values["WindowHorizontal"] = windows;
        List<Point[]> beside = RunElmeVo(values).SelectMany(Bars.Of).Where(b => b[0].Z > 900 && b[0].Z < 2400).ToList();
        if (double.IsNaN(end))
            Assert.Empty(beside);
        else
            Assert.Equal(new[] { end }, beside.Where(b => Bars.MaxX(b) < 3000).Select(b => Math.Round(Bars.MaxX(b), 6)).Distinct());
    }

    // WindowEndMainH on the rows ending at the window: 1 hooks the top bar round to the other face,
    // 2 laps it with a U bar of group 2, 3 closes the top and bottom bars into one loop.
    [Theory]
    [InlineData(0, "N4 N5", 2)]
    [InlineData(1, "N4 N5", 4)]
    [InlineData(2, "N2 N4 N5", 4)]
    [InlineData(3, "N4", 4)]
    public void Window_end_flag_shapes_the_bars_at_the_window(int flag, string names, int points)
    {
        Dictionary<string, object> values = PluginJobTests.Settings();
        values["CreateVertical"] = 0;
        values["CountAbove"] = 0;
        values["CountBelow"] = 0;
        values["WindowEndMainH"] = flag;
        List<RebarGroup> left = RunElmeVo(values).Where(g => Bars.Of(g).All(b => Bars.MaxX(b) < 2400)).ToList();
        Assert.Equal(names, string.Join(" ", left.Select(g => g.Name).Distinct().OrderBy(n => n)));
        Assert.Equal(points, left.Max(g => Bars.Of(g)[0].Length));
        Assert.All(left, g => Assert.True(Bars.Of(g).All(b => Bars.MaxX(b) < 2360.01)));
    }

    // WallStartAboveH / WallStartAboveV 2 laps the first CountTopH / CountTopV rows at the wall edge;
    // an unset count must reach ConnectionSettings.ApplyDefaults as the host's unset marker
    // (EndDetail.Count) and become 3, for the horizontal and the vertical wall ends alike.
    [Theory]
    [InlineData("H", null, 3)]
    [InlineData("H", 1, 1)]
    [InlineData("V", null, 3)]
    public void Wall_end_flag_reaches_the_counted_rows(string layer, object count, int laps)
    {
        Dictionary<string, object> values = PluginJobTests.Settings();
        values[layer == "H" ? "CreateVertical" : "CreateHorizontal"] = 0;
        values["WallStartAbove" + layer] = 2;
        values.Remove("CountTop" + layer);
        if (count != null)
            values["CountTop" + layer] = count;
        List<RebarGroup> groups = RunElmeVo(values);
        Assert.Equal(laps, groups.Where(g => g.Name == "N2").Sum(g => Bars.Of(g).Count));
    }

    // A zero rest spacing: the boundary search drops it as the line builder does, so the run ends
    // (it stepped by 0 for ever) and the other layers keep their bars.
    [Fact]
    public void Zero_rest_spacing_of_a_trimmed_layer_ends_the_boundary_search()
    {
        Dictionary<string, object> values = PluginJobTests.Settings();
        values["RestVertSpaD"] = 0.0;
        List<RebarGroup> groups = null;
        var run = new Thread(() => groups = RunElmeVo(values)) { IsBackground = true };
        run.Start();
        Assert.True(run.Join(30000));
        Assert.Contains(groups, g => g.Size == "12");
    }

    // End offsets longer than the layer: the shortening's user error stops the run with its message
    // before any bar is inserted, rather than leaving the layer out without a word.
    [Fact]
    public void End_offsets_past_the_layer_stop_the_run_with_the_user_error()
    {
        Dictionary<string, object> values = PluginJobTests.Settings();
        values["MainStartOffset"] = 2000.0;
        values["MainEndOffset"] = 2000.0;
        Exception error = Assert.Throws<Exception>(() => RunElmeVo(values));
        Assert.Equal(StringResources.GetString(24633), error.Message);
        Assert.Empty(Host.Groups());
    }

    // The first two picks at one point leave the layout no bars, the main one included, which
    // SectionBuilder allows: its contour step ends no plane it could not begin, and the run ends empty.
    [Fact]
    public void First_two_picks_at_one_point_end_the_run_without_bars()
    {
        Assert.Empty(RunElmeVo(PluginJobTests.Settings(), "0 0 1500\n0 0 1500\n6000 0 0\n"));
    }

    [Fact]
    public void Picks_at_head_and_sill_give_the_above_and_below_layers_their_own_bars()
    {
        Dictionary<string, object> values = PluginJobTests.Settings();
        values["CreateVertical"] = 0;
        List<RebarGroup> groups = RunElmeVo(values, "0 0 2400\n0 0 900\n6000 0 900\n");
        foreach (string size in new[] { "10", "12", "8" })   // Above, Main, Below
        {
            List<double> z = groups.Where(g => g.Size == size).SelectMany(Bars.Of).Select(b => b[0].Z).ToList();
            Assert.NotEmpty(z);
            Assert.All(z, h => Assert.InRange(h, size == "8" ? 0 : size == "12" ? 900 : 2400, size == "8" ? 900 : size == "12" ? 2400 : 3000));
        }
    }
}
