namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Data-slot keys of the data export: fixed culture-invariant strings.
    /// </summary>
    public static class DTID_DataTypes
    {
        public const string StyleGuideManager = "StyleGuideManager";
    }
}
