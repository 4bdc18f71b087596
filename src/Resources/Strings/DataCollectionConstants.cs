namespace Brimeto.TELMELIX.Resources.Strings
{
    /// <summary>
    /// Persisted names and data-slot keys of the shot data: fixed culture-invariant strings, each the member's own name.
    /// </summary>
    public static class DataCollectionConstants
    {
        public const string CancelEvent = "CancelEvent";
        public const string IS_RESECTION = "IS_RESECTION";
        public const string SHOT_HA = "SHOT_HA";
        public const string SHOT_SD = "SHOT_SD";
        public const string SHOT_SETTINGS = "SHOT_SETTINGS";
        public const string SHOT_VA = "SHOT_VA";
        public const string ShotData = "ShotData";
    }
}
