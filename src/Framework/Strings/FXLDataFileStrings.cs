namespace Brimeto.TELMELIX.Framework.Strings
{
    /// <summary>
    /// Default names stored in feature code library data.
    /// </summary>
    public static class FXLDataFileStrings
    {
        /// <summary>
        /// Default field line style name.
        /// </summary>
        public static readonly string str_LineOfFeature = "str_LineOfFeature";

        /// <summary>
        /// Default plan line style name.
        /// </summary>
        public static readonly string str_SymbologyTypeName = "str_SymbologyTypeName";
    }
}
