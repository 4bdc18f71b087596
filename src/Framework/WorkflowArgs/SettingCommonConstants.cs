namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Persisted section names shared by settings: fixed culture-invariant strings.
    /// </summary>
    public static class SettingCommonConstants
    {
        public const string ControlPointArgsSection = "ControlPointArgsSection";
    }
}
