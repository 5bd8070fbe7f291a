// Stands in for the CAD host's API (Tekla.Structures): the host is a CAD program that is not on these
// machines and is not rebuilt. Advanced options are read from environment variables of that name.
using System;

namespace Tekla.Structures
{
    public static class TeklaStructuresSettings
    {
        /// <summary>The environment variable's text; false (value untouched) when it is not set.</summary>
        public static bool GetAdvancedOption(string variableName, ref string value)
        {
            string text = Environment.GetEnvironmentVariable(variableName);
            if (text == null) return false;
            value = text;
            return true;
        }
    }
}
