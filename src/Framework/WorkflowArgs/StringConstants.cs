namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Data-slot keys: fixed culture-invariant strings.
    /// </summary>
    public static class StringConstants
    {
        public const string AVAILABLE_COORDINATE_SYSTEM = "AVAILABLE_COORDINATE_SYSTEM";
    }
}
