/*
 * Shared numeric constants and helpers, where an absent number is marked by a huge negative
 * sentinel rather than NaN.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Base
{
    public static class Constants
    {
        public static double MISSING_VALUE = -9.99e27;

        public static double MISSING_LIMIT = -9.99e7;

        public static string MISSING_STRING = "";

        public static int MAX_DATA_TEXT_LEN = 20;

        public static double PI2 = 2.0 * Math.PI;
        public static double PI = Math.PI;
        public static double PI_HALF = 0.5 * Math.PI;

        public static double DBL_MAX = double.MaxValue;
        public static double DBL_MIN = 2.2250738585072014e-308;

        public static int SIGN(double x)
        {
            return x < 0 ? -1 : 1;
        }

        public static bool IsMissingValue(double dValue)
        {
            // Compares against the looser limit rather than the sentinel, so -9.99e27 and anything
            // below -9.99e7 both count as missing.
            return dValue < MISSING_LIMIT;
        }
    }
}
