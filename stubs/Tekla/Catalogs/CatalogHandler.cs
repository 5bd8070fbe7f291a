// Stands in for the CAD host's API (Tekla.Structures.Catalogs): the host is a CAD program that is not
// on these machines and is not rebuilt. The rebar catalogue is read from RebarCatalog.txt next to
// the Stubs assembly: tab-separated, a header line naming the columns, one bar per line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Tekla.Structures.Catalogs
{
    public class RebarItem
    {
        public string Grade = "";
        public string Size = "";
        public string Usage = "";
        public double NominalDiameter;
        public double ActualDiameter;
        public double BendRadius;
        public double HookLength90Degrees;
        public double HookLength135Degrees;
    }

    public class RebarItemEnumerator : System.Collections.IEnumerator, System.Collections.IEnumerable
    {
        private readonly List<RebarItem> items;
        private int index = -1;

        internal RebarItemEnumerator(List<RebarItem> items) { this.items = items; }

        public RebarItem Current { get { return index >= 0 && index < items.Count ? items[index] : null; } }
        object System.Collections.IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { index++; return index < items.Count; }
        public void Reset() { index = -1; }
        public int GetSize() { return items.Count; }
        public System.Collections.IEnumerator GetEnumerator() { return this; }
    }

    public class CatalogHandler
    {
        /// <summary>
        /// Unlike the Tekla API, which reads the running model's catalogue, this stub rereads the
        /// text file on each call; a missing or empty file throws.
        /// </summary>
        public RebarItemEnumerator GetRebarItems()
        {
            string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(CatalogHandler).Assembly.CodeBase).LocalPath), "RebarCatalog.txt");
            var items = new List<RebarItem>();
            string[] lines = File.ReadAllLines(file);
            string[] header = lines[0].Split('\t');
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0) continue;
                string[] cells = lines[i].Split('\t');
                var item = new RebarItem();
                // Unknown columns are skipped, and a short row leaves the rest of the item at its
                // defaults; a bad number in a numeric column throws.
                for (int c = 0; c < header.Length && c < cells.Length; c++)
                {
                    string v = cells[c].Trim();
                    switch (header[c].Trim())
                    {
                        case "Grade": item.Grade = v; break;
                        case "Size": item.Size = v; break;
                        case "Usage": item.Usage = v; break;
                        case "NominalDiameter": item.NominalDiameter = Number(v); break;
                        case "ActualDiameter": item.ActualDiameter = Number(v); break;
                        case "BendRadius": item.BendRadius = Number(v); break;
                        case "HookLength90Degrees": item.HookLength90Degrees = Number(v); break;
                        case "HookLength135Degrees": item.HookLength135Degrees = Number(v); break;
                    }
                }
                items.Add(item);
            }
            return new RebarItemEnumerator(items);
        }

        private static double Number(string text) { return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture); }
    }
}
