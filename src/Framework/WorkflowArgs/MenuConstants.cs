namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Persisted section and param names of the measure-height settings: fixed culture-invariant strings.
    /// </summary>
    public static class MenuConstants
    {
        public const string MEASUREHEIGHT_SETTINGS = "MEASUREHEIGHT_SETTINGS";
        public const string Measure_Ground_Elev = "Measure_Ground_Elev";
        public const string Measure_Pole_Height = "Measure_Pole_Height";
    }
}
