namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Data-slot keys named after features: fixed culture-invariant strings.
    /// </summary>
    public static class FeatureNameStrings
    {
        public const string LASTLOCAION = "LASTLOCAION";
    }
}
