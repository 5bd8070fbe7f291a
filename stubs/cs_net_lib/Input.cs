// Replaces cs_net_lib.Input of the vendor helper library: parsing of the number lists typed in the
// dialogs. Written from its callers in src/.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace cs_net_lib
{
    public static class Input
    {
        /// <summary>
        /// Appends the numbers of a list such as "3*200 150" (= 200, 200, 200, 150) to list. Items are
        /// separated by spaces; "n*v" repeats v n times (n a whole number above 0). The decimal
        /// separator is '.' (callers turn ',' into '.' first). Tokens that do not parse are skipped.
        /// </summary>
        public static void ParseFloatList(string text, ref List<double> list)
        {
            if (list == null)
                list = new List<double>();
            if (text == null)
                return;

            string joined = Regex.Replace(text, @"\s*\*\s*", "*");
            foreach (string token in joined.Split(new char[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                int star = token.IndexOf('*');
                double value;
                if (star < 0)
                {
                    if (TryParse(token, out value))
                        list.Add(value);
                    continue;
                }

                int count;
                if (!int.TryParse(token.Substring(0, star), NumberStyles.None, CultureInfo.InvariantCulture, out count) || count <= 0)
                    continue;
                if (!TryParse(token.Substring(star + 1), out value))
                    continue;
                for (int i = 0; i < count; i++)
                    list.Add(value);
            }
        }

        private static bool TryParse(string s, out double value)
        {
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && !double.IsNaN(value) && !double.IsInfinity(value);
        }
    }
}
