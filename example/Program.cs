// The host's part, and no more: the CAD host that loads these plug-ins is not on these machines, so this
// program makes a wall in the stand-in model, opens a plug-in's dialog, and runs a plug-in with the
// values that its dialog applied, printing what the model then holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

static class Program
{
    /// <summary>
    /// Arguments are the mode, the plug-in name, then up to six numbers in this order; numbers
    /// after the sixth are ignored.
    /// </summary>
    const string Usage = "usage: dialog|run NAME [length height thickness [windowWidth windowHeight sill]]\n" +
        "NAME: ElmeVo or CS_Rebars_in_wall_Simplified_Net_m057";

    [STAThread]
    static int Main(string[] args)
    {
        // Default sizes in the order the numbers are read: wall length 6000, height 3000,
        // thickness 200, then a window 1200 wide and 1500 high with a 900 sill.
        var size = new List<double> { 6000, 3000, 200, 1200, 1500, 900 };
        if (args.Length < 2 || (args[0] != "dialog" && args[0] != "run"))
        {
            Console.Error.WriteLine(Usage);
            return 2;
        }
        // Argument i fills size[i - 2]. InvariantCulture makes "200.5" parse the same in any
        // locale, and a non-number throws. With only some of the window numbers given, the rest
        // keep their defaults.
        for (int i = 2; i < args.Length && i < 8; i++)
            size[i - 2] = double.Parse(args[i], CultureInfo.InvariantCulture);
        // Five arguments means exactly three numbers, so the window width becomes 0 and MakeWall
        // returns before cutting.
        if (args.Length == 5)
            size[3] = 0;   // length, height and thickness alone: no window

        string name = args[1];
        // Referencing a type from the plug-ins' assembly makes sure that assembly is loaded before
        // the plug-in is looked up by name.
        GC.KeepAlive(typeof(ElmeVo.ElmeVoPlugin));   // the host has the plug-ins' assembly loaded
        Type pluginType = PluginHost.PluginType(name);
        if (pluginType == null)
        {
            Console.Error.WriteLine("No plug-in is named " + name + ".\n" + Usage);
            return 2;
        }

        MakeWall(size[0], size[1], size[2], size[3], size[4], size[5]);
        PrintModel();

        // The host keeps each plug-in's applied values with the model.
        string appliedFile = Path.Combine(new Model().GetInfo().ModelPath, name + ".applied");
        // Lines read from the file override the starting values as strings. Each line is split at
        // its first '=', so a value may itself contain '='. Lines with no '=' or with an empty key
        // (eq 0) are skipped.
        Dictionary<string, object> applied = PluginHost.AppliedValues(name);
        if (File.Exists(appliedFile))
            foreach (string line in File.ReadAllLines(appliedFile))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) applied[line.Substring(0, eq)] = line.Substring(eq + 1);
            }

        // The form type is named by the UI attribute's Description and looked up in the plug-in's
        // own assembly. Application.Run blocks until the form closes, and only then are the values
        // written back as invariant-culture key=value lines.
        if (args[0] == "dialog")
        {
            var ui = (PluginUserInterfaceAttribute)Attribute.GetCustomAttribute(pluginType, typeof(PluginUserInterfaceAttribute));
            var form = (Form)Activator.CreateInstance(pluginType.Assembly.GetType(ui.Description));
            Application.Run(form);
            var lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in applied)
                lines.Add(pair.Key + "=" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            File.WriteAllLines(appliedFile, lines);
            Console.WriteLine(lines.Count + " applied values kept in " + appliedFile);
            return 0;
        }

        // The plug-in builds its input list and Run receives that same list. The model is printed
        // again so it can be compared with the first listing.
        PluginBase plugin = PluginHost.CreatePlugin(name);
        List<PluginBase.InputDefinition> input = plugin.DefineInput();
        Console.WriteLine("Input: " + input.Count + " pick(s)");
        plugin.Run(input);
        PrintModel();
        return 0;
    }

    /// <summary>A wall along global X with its foot at Z 0, and a window centred along it.</summary>
    static void MakeWall(double length, double height, double thickness, double windowWidth, double windowHeight, double sill)
    {
        var wall = new Beam();
        wall.StartPoint = new Point(0, 0, height / 2);
        wall.EndPoint = new Point(length, 0, height / 2);
        // The beam axis runs at mid-height and the profile is "thickness*height", for example
        // "200*3000", so the wall spans Z 0 to 3000.
        wall.Profile.ProfileString = thickness.ToString(CultureInfo.InvariantCulture) + "*" + height.ToString(CultureInfo.InvariantCulture);
        wall.Class = "1";
        wall.Name = "WALL";
        wall.Insert();
        if (windowWidth <= 0)
            return;
        var cut = new Beam();
        // With the defaults, the cut runs along X from 2400 to 3600 at Z 900 + 750 = 1650, so the
        // opening spans Z 900 to 2400.
        cut.StartPoint = new Point((length - windowWidth) / 2, 0, sill + windowHeight / 2);
        cut.EndPoint = new Point((length + windowWidth) / 2, 0, sill + windowHeight / 2);
        // The cut is twice the wall thickness so that it passes fully through the wall.
        cut.Profile.ProfileString = (2 * thickness).ToString(CultureInfo.InvariantCulture) + "*" + windowHeight.ToString(CultureInfo.InvariantCulture);
        cut.Insert();
        var window = new BooleanPart();
        window.Father = wall;
        window.OperativePart = cut;
        window.Insert();
        // The boolean part is inserted while the cut still exists, and the cut is deleted only
        // after that.
        cut.Delete();
    }

    static void PrintModel()
    {
        int groups = 0;
        Console.WriteLine("The model holds:");
        // Beams and rebar groups print their geometry, and any other object prints only its ID and
        // type name.
        foreach (ModelObject o in new Model().GetModelObjectSelector().GetAllObjects())
        {
            var beam = o as Beam;
            var rebar = o as RebarGroup;
            if (beam != null)
                Console.WriteLine("  {0} Beam {1} {2} -> {3} profile {4}", o.Identifier.ID, beam.Name, beam.StartPoint, beam.EndPoint, beam.Profile.ProfileString);
            else if (rebar != null)
            {
                groups++;
                Console.WriteLine("  {0} RebarGroup {1} size {2} grade {3} class {4} from {5} to {6}", o.Identifier.ID, rebar.Name, rebar.Size, rebar.Grade, rebar.Class, rebar.StartPoint, rebar.EndPoint);
                foreach (Polygon polygon in rebar.Polygons)
                {
                    Console.Write("     ");
                    foreach (Point p in polygon.Points) Console.Write(" " + p);
                    Console.WriteLine();
                }
            }
            else
                Console.WriteLine("  {0} {1}", o.Identifier.ID, o.GetType().Name);
        }
        // The count includes only RebarGroup objects, so other reinforcement types still lead to
        // this line.
        if (groups == 0)
            Console.WriteLine("  no rebar groups");
    }
}
