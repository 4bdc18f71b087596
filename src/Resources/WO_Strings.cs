namespace Brimeto.TELMELIX.Resources
{
    /// <summary>
    /// Persisted names (settings sections and keys): fixed culture-invariant strings, each the member's own name.
    /// </summary>
    public static class WO_Strings
    {
        public const string Catgeory_MeasurementSettings = "Catgeory_MeasurementSettings";
        public const string Param_GridSize = "Param_GridSize";
    }
}
