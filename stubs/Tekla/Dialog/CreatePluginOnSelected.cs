// Stands in for the host's dialog library: CreatePluginOnSelected, a component a plug-in dialog
// holds as a field. In namespace Tekla.Structures.Dialog, the one the simplified dialog imports.
using System.ComponentModel;

namespace Tekla.Structures.Dialog
{
    public class CreatePluginOnSelected : Component
    {
    }
}
