namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Data keys that tasks use to hand data to the sub-workflows they start.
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

        /// <summary>
        /// The point types offered by the select point workflow (as SelectPointListItemWorkflowArgs).
        /// </summary>
        public const string POINT_TYPES = "PointTypes";

        /// <summary>
        /// The point chosen in the select point workflow (as SelectPointListItemWorkflowArgs).
        /// </summary>
        public const string INPUT_POINT = "SELECT_POINT";
    }
}
