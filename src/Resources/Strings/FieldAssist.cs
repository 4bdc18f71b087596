namespace Brimeto.TELMELIX.Resources.Strings
{
    /// <summary>
    /// Ids of the system-settings names (a section name): fixed culture-invariant strings, each the
    /// member's own name.
    /// </summary>
    public static class FieldAssist
    {
        public const string MISCELLANEOUSSYSTEMSETTINGSSECTION_STR = "MISCELLANEOUSSYSTEMSETTINGSSECTION_STR";
    }
}
