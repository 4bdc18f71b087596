using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Values of a double setting of the GPS zone.
    /// </summary>
    public static class DoubleZoneInfo
    {
        /// <summary>
        /// The value of a setting that holds no value (the missing value).
        /// </summary>
        public const double NoValue = NLConstants.MISSING_VALUE;
    }
}
