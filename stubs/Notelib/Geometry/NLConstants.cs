// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.

namespace Brimeto.Notelib
{
    /// <summary>
    /// Shared constants. A value that is not known is stored as MISSING_VALUE.
    /// </summary>
    public static class NLConstants
    {
        /// <summary>The sentinel of a value that is not known.</summary>
        public const double MISSING_VALUE = -9.99e27;

        /// <summary>Values at or below this limit count as missing.</summary>
        private const double MISSING_LIMIT = -9.99e7;

        public static bool IsMissingValue(double value)
        {
            return double.IsNaN(value) || value <= MISSING_LIMIT;
        }

        public static bool IsValuePresent(double value)
        {
            return !IsMissingValue(value);
        }

        public static bool AreAnyMissingValue(params double[] values)
        {
            if (values == null)
                return true;
            foreach (double value in values)
            {
                if (IsMissingValue(value))
                    return true;
            }
            return false;
        }
    }
}
