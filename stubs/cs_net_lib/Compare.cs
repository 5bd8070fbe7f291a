// Replaces cs_net_lib.Compare of the vendor helper library: comparisons of millimetre values with
// one small tolerance (Constants.CS_EPSILON). Written from its callers in src/.

namespace cs_net_lib
{
    public static class Compare
    {
        /// <summary>a and b differ by at most the tolerance.</summary>
        public static bool EQ(double a, double b)
        {
            return System.Math.Abs(a - b) <= Constants.CS_EPSILON;
        }

        /// <summary>a is greater than b by more than the tolerance.</summary>
        public static bool GT(double a, double b)
        {
            return a - b > Constants.CS_EPSILON;
        }

        /// <summary>a is less than b by more than the tolerance.</summary>
        public static bool LT(double a, double b)
        {
            return b - a > Constants.CS_EPSILON;
        }

        public static bool GE(double a, double b)
        {
            return !LT(a, b);
        }

        public static bool LE(double a, double b)
        {
            return !GT(a, b);
        }

        /// <summary>a is not zero within the tolerance.</summary>
        public static bool NZ(double a)
        {
            return !EQ(a, 0.0);
        }
    }
}
