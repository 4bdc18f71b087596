namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Data keys that map tasks use to hand data to the map options workflow.
    /// </summary>
    public static class WorkflowArgKeys
    {
        /// <summary>
        /// The map shown by the map options workflow.
        /// </summary>
        public const string MAP = "MAP";

        /// <summary>
        /// The options of the map options workflow.
        /// </summary>
        public const string OPTIONS = "OPTIONS";
    }
}
