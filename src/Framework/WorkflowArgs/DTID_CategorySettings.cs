namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Persisted section names of the data export: fixed culture-invariant strings.
    /// </summary>
    public static class DTID_CategorySettings
    {
        public const string Export = "Export";
    }
}
