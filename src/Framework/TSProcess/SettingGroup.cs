namespace Brimeto.TELMELIX.Framework.TSProcess
{
    /// <summary>
    /// Persisted section names of the total-station process: fixed culture-invariant strings.
    /// </summary>
    public static class SettingGroup
    {
        public const string TS_SETUP_GROUP = "TS_SETUP_GROUP";
    }
}
