namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Data-slot keys of the workflow actions: fixed culture-invariant strings.
    /// </summary>
    public static class ActionKeys
    {
        public const string KEY_ALLOW_CANCEL = "KEY_ALLOW_CANCEL";
    }
}
