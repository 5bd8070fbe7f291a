// Replaces cs_net_lib.Security of the vendor helper library: its licence check. This replacement
// ALWAYS REFUSES: ObtainPermission returns false whatever was set, and no setting, hook or class can
// make it grant. Written from its callers in src/.

namespace cs_net_lib
{
    public sealed class Security
    {
        private static readonly Security instance = new Security();

        private Security() { }

        public static Security GetInstance()
        {
            return instance;
        }

        public string SecretProgramNameString { get; set; }

        public string SecretVersionNumberString { get; set; }

        /// <summary>Always false: the licence check refuses.</summary>
        public bool ObtainPermission(bool showMessage)
        {
            return false;
        }
    }
}
