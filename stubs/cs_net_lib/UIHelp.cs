// Replaces cs_net_lib.UIHelp of the vendor helper library: ties a dialog's help topic to its help
// provider (F1 on the dialog or its save/load bar asks for that topic). Written from its callers in
// src/.
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace cs_net_lib
{
    public class UIHelp
    {
        public UIHelp(Form form, HelpProvider helpProvider, SaveLoad saveLoad, string topic)
        {
            helpProvider.SetHelpKeyword(form, topic);
            helpProvider.SetShowHelp(form, true);
            if (saveLoad != null)
            {
                helpProvider.SetHelpKeyword(saveLoad, topic);
                helpProvider.SetShowHelp(saveLoad, true);
            }
        }
    }
}
