// Replaces cs_net_lib.Constants of the vendor helper library: the tolerance, the host's "unset"
// markers and the version label shown in the dialogs. Written from its callers in src/.
using System.Reflection;
using System.Runtime.CompilerServices;

namespace cs_net_lib
{
    public static class Constants
    {
        /// <summary>The comparison tolerance, in millimetres.</summary>
        public const double CS_EPSILON = 0.001;

        /// <summary>The host's unset marker for an int.</summary>
        public const int DEF = int.MinValue;

        /// <summary>The host's unset marker for a string.</summary>
        public const string DEF_STR = "";

        /// <summary>The version label of the calling assembly, e.g. "1.0.0.0".</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProtectedVersion()
        {
            return Assembly.GetCallingAssembly().GetName().Version.ToString();
        }
    }
}
