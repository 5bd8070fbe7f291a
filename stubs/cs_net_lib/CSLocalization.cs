// Replaces cs_net_lib.CSLocalization of the vendor helper library: the dialogs' translation helper.
// No translations are shipped: GetText gives the key back and Localize leaves the texts as they are.
// Written from its callers in src/.
using System.Windows.Forms;

namespace cs_net_lib
{
    public class CSLocalization
    {
        /// <summary>name selects the translation set (there are none here).</summary>
        public CSLocalization(string name)
        {
        }

        public string GetText(string key)
        {
            return key;
        }

        public void Localize(Form form)
        {
        }
    }
}
