// Stands in for the CAD host's API (Tekla.Structures.Model.UI): the host is a CAD program that is not
// on these machines and is not rebuilt. Picks are typed on the console: the prompt goes to
// Console.Out and one line is read from Console.In. End of input or bad input is a cancelled pick,
// which throws as the host does.
using System;
using System.Globalization;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class Picker
    {
        public enum PickObjectEnum { PICK_ONE_PART }

        /// <summary>Reads an object's id; returns that part of the model (positions in the current plane).</summary>
        public ModelObject PickObject(PickObjectEnum type, string prompt)
        {
            string line = Ask(prompt);
            int id;
            if (!int.TryParse(line.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id)) throw Cancelled();
            var part = Model.Read(id) as Part;
            if (part == null) throw Cancelled();
            return part;
        }

        /// <summary>Reads "x y z", a position in the current plane.</summary>
        public Point PickPoint(string prompt)
        {
            string[] words = Ask(prompt).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var xyz = new double[3];
            if (words.Length != 3) throw Cancelled();
            for (int i = 0; i < 3; i++)
                if (!double.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out xyz[i])) throw Cancelled();
            return new Point(xyz[0], xyz[1], xyz[2]);
        }

        private static string Ask(string prompt)
        {
            Console.Out.WriteLine(prompt);
            string line = Console.In.ReadLine();
            if (line == null) throw Cancelled();
            return line;
        }

        private static Exception Cancelled() { return new ApplicationException("User interrupt"); }
    }
}
