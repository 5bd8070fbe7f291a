// The host's part for the tests: a wall in the stand-in model, a plug-in made from applied values
// with its picks typed on the console, and the steps that the plug-ins' Run takes behind the licence
// check (the licence stand-in refuses, so Run itself never reaches them).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using cs_net_lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    public const string ElmeVo = "ElmeVo";
    public const string Simplified = "CS_Rebars_in_wall_Simplified_Net_m057";
    /// <summary>The ElmeVo picks after the wall: top-left, bottom-left and bottom-right corners.</summary>
    public const string CornerPicks = "0 0 3000\n0 0 0\n6000 0 0\n";

    /// <summary>
    /// Empties the model and makes a wall along global X, 6000 long, 3000 high (foot at Z 0) and
    /// 200 thick (Y -100..100), with a window 1200 wide and 1500 high, sill 900, centred along it.
    /// </summary>
    public static Beam MakeWall(bool window = true)
    {
        Model.Clear();
        var wall = new Beam { StartPoint = new Point(0, 0, 1500), EndPoint = new Point(6000, 0, 1500) };
        wall.Profile.ProfileString = "200*3000";
        wall.Insert();
        if (window)
        {
            var cut = new Beam { StartPoint = new Point(2400, 0, 1650), EndPoint = new Point(3600, 0, 1650) };
            cut.Profile.ProfileString = "400*1500";
            cut.Insert();
            new BooleanPart { Father = wall, OperativePart = cut }.Insert();
            cut.Delete();
        }
        return wall;
    }

    /// <summary>Applies the values as the dialog would, creates the plug-in as the host does and runs DefineInput on the typed picks.</summary>
    public static PluginBase Create(string name, IDictionary<string, object> values, string picks, out List<PluginBase.InputDefinition> input)
    {
        GC.KeepAlive(typeof(ElmeVo.ElmeVoPlugin));   // the host has the plug-ins' assembly loaded
        Dictionary<string, object> applied = PluginHost.AppliedValues(name);
        applied.Clear();
        foreach (KeyValuePair<string, object> pair in values)
            applied[pair.Key] = pair.Value;
        PluginBase plugin = PluginHost.CreatePlugin(name);
        TextReader console = Console.In;
        Console.SetIn(new StringReader(picks));
        try { input = plugin.DefineInput(); }
        finally { Console.SetIn(console); }
        return plugin;
    }

    public static WallRebarBuilder Builder(PluginBase plugin)
    {
        foreach (FieldInfo field in plugin.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            if (field.FieldType == typeof(WallRebarBuilder))
                return (WallRebarBuilder)field.GetValue(plugin);
        return null;
    }

    /// <summary>ElmeVoPlugin.Run after its licence check.</summary>
    public static void RunElmeVoSteps(PluginBase plugin)
    {
        WallRebarBuilder builder = Builder(plugin);
        RebarSegment.InstanceCount = 0;
        var plane = new SetPlane(builder.TeklaModel);
        plane.Add(new Point[] { builder.FirstPoint, builder.SecondPoint, builder.ThirdPoint });
        plane.Begin(builder.SelectedPart.GetCoordinateSystem());
        builder.SecondPoint.Z = builder.FirstPoint.Z;
        builder.ThirdPoint.Z = builder.FirstPoint.Z;
        plane.End();
        Point down = Projection.PointToLine(builder.ThirdPoint, new Line(builder.FirstPoint, builder.SecondPoint));
        Vector x = Geo.GetVectorLineSegment(builder.FirstPoint, builder.SecondPoint);
        Vector y = Geo.GetVectorLineSegment(builder.ThirdPoint, down);
        var plane1 = new SetPlane(builder.TeklaModel);
        plane1.Add(new Point[] { builder.FirstPoint, builder.SecondPoint, builder.ThirdPoint });
        plane1.Begin(new Point(builder.SecondPoint), x, y);
        builder.SelectedPart.Select();
        plugin.GetType().GetMethod("ClampPointsToWall", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
        plane1.End();
        y = Geo.GetVectorLineSegment(builder.FirstPoint, builder.SecondPoint);
        down = Projection.PointToLine(builder.ThirdPoint, new Line(builder.FirstPoint, builder.SecondPoint));
        x = Geo.GetVectorLineSegment(builder.ThirdPoint, down);
        plane1.Begin(builder.SecondPoint, x, y);
        try { Cut(builder); }
        finally { plane1.End(); plane1.End(); }
    }

    /// <summary>CSRebarsInWallSimpleNetM057Plugin.Run after its licence check.</summary>
    public static void RunSimplifiedSteps(PluginBase plugin)
    {
        WallRebarBuilder builder = Builder(plugin);
        RebarSegment.InstanceCount = 0;
        var plane = new SetPlane(builder.TeklaModel);
        plane.Begin(builder.SelectedPart.GetCoordinateSystem());
        Point origin = builder.SelectedPart.GetSolid().MinimumPoint;
        origin.Z = 0;
        plane.Begin(origin, new Vector(1, 0, 0), new Vector(0, 1, 0));
        Solid solid = builder.SelectedPart.GetSolid();
        builder.FirstPoint = new Point(0, solid.MaximumPoint.Y, 0);
        builder.SecondPoint = new Point(0, 0, 0);
        builder.ThirdPoint = new Point(solid.MaximumPoint.X, 0, 0);
        try { Cut(builder); }
        finally { plane.End(); plane.End(); }
    }

    static void Cut(WallRebarBuilder builder)
    {
        var layout = new RebarLayout(builder);
        layout.BuildLayout();
        new SectionBuilder(layout, builder).RunCuts();
    }

    /// <summary>The rebar groups that the model holds, positions global.</summary>
    public static List<RebarGroup> Groups()
    {
        var groups = new List<RebarGroup>();
        foreach (ModelObject o in new Model().GetModelObjectSelector().GetAllObjects())
            if (o is RebarGroup)
                groups.Add((RebarGroup)o);
        return groups;
    }
}
